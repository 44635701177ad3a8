/*
 * Checks for a Rockey4ND hardware key and records which kind was found in
 * GlobalCommon.HardLockType: 1 or 2 for the two recognised marker strings, and 0 otherwise.
 * IsExists calls the key's Rockey method three times in order (find, open, then read), passing the
 * handle and buffer from one call to the next. It then decodes the bytes read as ASCII and
 * compares them with the markers.
 */
using System;
using System.Text;
using Rockey4NDControl;

namespace velleTo
{
    public class HardLock
    {
        /// <summary>
        /// Replaced with a new instance on each IsExists call.
        /// </summary>
        static Rockey4ND ry4;

        public static Boolean IsExists()
        {
            ry4 = new Rockey4ND();

            string str_return = "";
            ushort ry_retnum = 0;
            uint handle = 0;
            uint lp2 = 0;
            ushort Pvalue1 = 0, Pvalue2 = 0;
            ushort p1 = 0, p2 = 0;
            byte[] dat = new byte[1000];
            int i = 0;

            uint[] dlp = new uint[32];
            try
            {
                Pvalue1 = 27671;
                Pvalue2 = 44944;
                p1 = p2 = 0;
                // Function 1 fills handle, which the open and read calls below reuse; ry_retnum is
                // not checked after any of the three calls.
                ry4.Rockey(1, ref ry_retnum, ref handle, ref lp2, ref Pvalue1, ref Pvalue2,
                                   ref p1, ref p2, dat);
                                
                dlp[i] = handle;
                //  Rockey3 API 说明3
                //  RY_OPEN函数 说明
                //  函数功能：根据输入的序列号查找加密锁，如果发现指定的锁，则打开加密锁，返回加密锁的句柄。
                //  参数说明：
                //  function =3。
                //  *ry_retnum 值比较容易理解。Rockey3返回函数调用的执行结果。
                //  如果执行不成功 *ry_retnum 为相应的错误值，如果执行成功返回０。
                //  *handle：返回成功被打开的加密锁句柄。
                //  *lp1 ：返加成功被打开的加密锁的LPT1口的值。
                //  P1, P2：指定要打开的加密锁的序列号。
                //  P3,P4：用来传递进行开锁操作(使用P1和P2写加密锁)指定的口令。
                //  buffer：加密锁的用户区数据［输出值］。
                ry4.Rockey(3, ref ry_retnum, ref handle, ref lp2, ref Pvalue1, ref Pvalue2, ref p1, ref p2, dat);
                                
                //  Rockey3 API 说明5
                //  RY_READ函数 说明
                //  函数功能：Rockey3从指定地址读数据
                //  参数说明：
                //  function =5。
                //  * 返回结果参数、P1~P8、Buffer、分析参数请参见RY_FIND函数说明，不同之处为：Buffer为读到的数据值。
                //  Address：读数据的指定的加密锁内部地址。
                //  Length：要读出的数据字节数。
                //  * Rockey3系统使用地址为0，1的内存块。
                //  为防止用户误操作破坏系统数据，因此规定：用RY_READ，
                //  RY_WRITE函数不能读，写这两块内存。
                Pvalue1 = 0;
                // Pvalue2 is set to 24, the same number of bytes decoded from the buffer below.
                Pvalue2 = 24;
                ry4.Rockey(5, ref ry_retnum, ref handle, ref lp2, ref Pvalue1, ref Pvalue2, ref p1, ref p2, dat);
                // buf refers to the same array as dat; nothing is copied.
                byte[] buf = dat;
                System.Text.ASCIIEncoding asciiEncoding = new System.Text.ASCIIEncoding();
                str_return = asciiEncoding.GetString(buf, 0, 24);
                // Trailing NUL bytes are stripped so that a marker shorter than 24 bytes can
                // compare equal.
                str_return = str_return.TrimEnd(new char[] { '\0' });

                if (str_return == "MCS_DRAVEVIO:A")
                {
                    GlobalCommon.HardLockType = 1;
                    return true;
                }
                else if (str_return == "MCS_DRAVEVIO:B")
                {
                    GlobalCommon.HardLockType = 2;
                    return true;
                }
                else
                {
                    GlobalCommon.HardLockType = 0;
                    return false;
                }

            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // Only COMException is caught here; any other exception reaches the caller with
                // HardLockType unchanged.
                GlobalCommon.HardLockType = 0;
                return false;
            }
        }
    }
}
