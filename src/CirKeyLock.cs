using System;
using System.Management;
using ITCAT.CATCommon;
namespace velleTo
{
    /// <summary>
    /// Summary description for CirKeyLock.
    /// </summary>
    public class CirKeyLock
    {
        public CirKeyLock()
        {
        }

        /// <summary>
        /// Generates and retrieves a Lock Code based on the first 16 characters of the local 
        /// computers MAC or Volume Serial and CPU Id.
        /// </summary>
        /// <returns>Lock Code (string)</returns>
        public string GenLockCode()
        {
            // The MAC digits come first, then the CPU id. When no adapter is IP-enabled the MAC
            // part is empty, so the CPU id alone must exceed 16 characters to be used here.
            string strLockCode = GetMACAddress() + GetCPUId();
            if(strLockCode.Length > 16)
            {
                strLockCode = strLockCode.Substring(0,16);
            }
            else
            {
                // This fallback runs when MAC plus CPU id is 16 characters or fewer. The volume
                // serial of drive C takes the place of the MAC.
                strLockCode = GetVolumeSerial(null) + GetCPUId();
                if(strLockCode.Length > 16)
                {
                    strLockCode = strLockCode.Substring(0,16);
                }
                else
                {
                    strLockCode = strLockCode.PadRight(48);
                }
            }
            // Upper-casing makes hex letters from WMI yield the same text whatever case they
            // arrive in.
            return strLockCode.ToUpper();
        }

        /// <summary>
        /// Generates the Unlock Code based on the Lock Code provided FROM the Unlock Code Generator Utility.
        /// </summary>
        /// <param name="lockCode">Valid Lock Code</param>
        /// <returns>Unlock Code string</returns>
        public string GenUnLockCode(string lockCode)
        {
            try
            {
                string[] arrLockCode = null;
                // The lock code is read as hexadecimal. Any failure in conversion, parsing or the
                // helpers is reported as the FormatException below, without the inner exception.
                string LockCode = BaseConverter.Convert(NumberBases.Hex, NumberBases.Decimal, lockCode);	
                ulong UnlockCode = Convert.ToUInt64(LockCode);
                UnlockCode = 7788823899999999 - UnlockCode;
                // The format pads to at least 16 digits so the fixed offsets in stringToArr stay
                // in range. For example, 123 becomes "0000000000000123".
                arrLockCode = stringToArr(UnlockCode.ToString("0000000000000000"));
                // Each step swaps group index and index+1, then re-splits the joined string at the
                // fixed widths, so digits move across group boundaries instead of whole groups
                // rotating. For example, "1234567890123456" becomes "3467801952345612".
                arrLockCode = swapToNext(arrLockCode,0);
                return arrToString(arrLockCode);
            }
            catch(Exception) 
            {
                throw new FormatException("Invalid lockCode format.");
            }
        }
		
        #region Helper Functions
		
        /// <summary>
        /// Recursive function ot swap adjacent elements of a string Array for GenUnlockCode()
        /// </summary>
        /// <param name="arrLockCode">string Array of UnLock Code</param>
        /// <param name="index">swap position INDEX</param>
        /// <returns>Swapped element array</returns>
        private string[] swapToNext(string[] arrLockCode,int index)
        {
            // With six groups this stops after five swaps. The length stays 16 because characters
            // are only reordered.
            if (index == arrLockCode.Length-1)
            {
                return arrLockCode;
            }
            else
            {
                string tmp = arrLockCode[index];
                arrLockCode[index] = arrLockCode[index+1];
                arrLockCode[index+1] = tmp;

                // Re-splitting after every swap is part of the result. Swapping the original
                // groups without it gives different unlock codes.
                string aStr = arrToString(arrLockCode);
                arrLockCode = stringToArr(aStr);
                return swapToNext(arrLockCode,index+1);
            }
        }
        /// <summary>
        /// Converts string array to unLock code string
        /// </summary>
        /// <param name="arrLockCode">string Array of UnLock Code</param>
        /// <returns></returns>
        private string arrToString(string[] arrLockCode)
        {
            string tmpstring = "";
            for(int k=0;k<arrLockCode.Length;k++)
            {
                tmpstring += arrLockCode[k];
            }
            return tmpstring;
        }
        /// <summary>
        /// Splits a 16-digit unLock code into 6 parts
        /// </summary>
        /// <param name="lockCode">16-digit decimal code</param>
        /// <returns></returns>
        private string[] stringToArr(string lockCode)
        {
            // The widths 2, 3, 4, 2, 2 and 3 cover exactly 16 characters. A shorter input throws
            // ArgumentOutOfRangeException, and anything past 16 is dropped.
            return new string[] {
                                    lockCode.Substring(0,2),
                                    lockCode.Substring(2,3),
                                    lockCode.Substring(5,4),
                                    lockCode.Substring(9,2),
                                    lockCode.Substring(11,2),
                                    lockCode.Substring(13,3)
                                };
        }
        /// <summary>
        /// Retrieves the Volume Serial of the local machine
        /// </summary>
        /// <param name="strDriveLetter">The letter of the drive you want to check.</param>
        /// <returns>Volume Serial of local machine.</returns>
        public string GetVolumeSerial(string strDriveLetter)
        {
            // Null or empty means drive C.
            if(strDriveLetter == "" || strDriveLetter == null)
            {
                strDriveLetter = "C";
            }
            ManagementObject disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""");
            disk.Get();
            return disk["VolumeSerialNumber"].ToString();
        }

        /// <summary>
        /// Retrieves the MAC Address of the local machine
        /// </summary>
        /// <returns>Mac Address string</returns>
        public string GetMACAddress()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string MACAddress = String.Empty;
            foreach(ManagementObject mo in moc)
            {
                // Only the first IP-enabled adapter in enumeration order counts, but every object
                // is still disposed. Removing the colons below leaves 12 hex digits for a usual
                // MAC.
                if(MACAddress == String.Empty)	// only return MAC Address from first card
                {
                    if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }

            MACAddress = MACAddress.Replace(":","");
            return MACAddress;
        }

        /// <summary>
        /// Gets CpuID from PC
        /// </summary>
        /// <returns>CPUId string</returns>
        public string GetCPUId()
        {
            string cpuInfo = string.Empty;

            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach(ManagementObject mo in moc)
            {
                // Only the first processor with a non-empty id is used. A null ProcessorId makes
                // ToString throw.
                if(cpuInfo == "")
                {
                    //Get only the first CPU's ID
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            return cpuInfo;
        }
    
        #endregion

    }
}
