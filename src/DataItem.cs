/*
 * Holds one meter reading as the raw blocks collected per cycle, plus the meter's IDs and read
 * time, and flattens those blocks into a single value array. The caller fills RawData (sized to
 * the cycle count by the three-argument constructor) and then calls ProcessData, which
 * concatenates the used part of each block into Data. Data stays as it was until a full copy
 * succeeds.
 */
using System;

namespace velleTo
{
    /// <summary>
    /// เก็บข้อมูลที่ระบบได้จาก Meter ยังไม่ผ่าน Process
    /// </summary>
    internal class DataItem
	{
		#region private attributes

        /// <summary>
        /// Flattened values built by ProcessData, or assigned directly through the Data property;
        /// null until one of those happens.
        /// </summary>
        private int[] _Data;
        /// <summary>
        /// One block per cycle; only the first Count entries of each block's Data are treated as
        /// meaningful.
        /// </summary>
        private RawItem[] _RawData;
        private DateTime _ReadTime;
        private int _MeterID;
        private int _MeterTypeID;

		#endregion
		public DataItem()
		{
		}

        /// <summary>
        /// Allocates pCycle empty block slots for the caller to fill; Data and ReadTime keep their
        /// defaults until set.
        /// </summary>
        public DataItem(int pMeterID, int pMeterTypeID, int pCycle)
        {
            _MeterID = pMeterID;
            _MeterTypeID = pMeterTypeID;
            _RawData = new RawItem[pCycle];
        }

        #region Constructor and public Properties

        public int[] Data
        {
            get
            {
                return _Data;
            }

            set
            {
                _Data = value;
            }
        }

        public RawItem[] RawData
        {
            get
            {
                return _RawData;
            }

            set
            {
                _RawData = value;
            }
        }

        public DateTime ReadTime
        {
            get
            {
                return _ReadTime;
            }

            set
            {
                _ReadTime = value;
            }
        }

        public int MeterID
        {
            get
            {
                return _MeterID;
            }

            set
            {
                _MeterID = value;
            }
        }

        public int MeterTypeID
        {
            get
            {
                return _MeterTypeID;
            }

            set
            {
                _MeterTypeID = value;
            }
        }

        #endregion

        #region Public Method


         /// <summary>
         /// Makes two passes over the blocks: the first sums the used counts to size the result
         /// exactly, and the second copies the values in block order. It returns false on an empty
         /// block array or on any exception.
         /// </summary>
         public bool ProcessData()
         {
                 int _count = 0;
                 // RawData must be assigned before calling, because this check sits outside the
                 // try.
                 if(_RawData.Length <= 0)
                         return false;
                 try
                 {
                         //นับขนาด array คร่าว ๆ
                         for(int i=0; i < _RawData.Length; i++)
                         {
                                 // For example, blocks with Count 3 and 2 give a total of 5.
                                 _count += _RawData[i].Count;
                         }
                         //เซ็ต คร่าว ๆ
                         int[] data = new int[_count];
                 
                         // The total is reused here as the write cursor into the new array.
                         _count = 0;
                         //เซ็ต ค่าจริง
                         for(int j=0; j < _RawData.Length; j++)
                         {
                                 for(int k=0; k < _RawData[j].Count; k++)
                                 {
                                         // Continuing the example, block 0 fills indexes 0 to 2
                                         // and block 1 fills indexes 3 and 4.
                                         data[_count++] = _RawData[j].Data[k];
                                 }
                 
                         }
                         // Replaced only when every block was copied, so a failure keeps the old values.
                         _Data = data;
                 }
                 catch
                 {
                         // Every exception is swallowed and reported only through the false
                         // return.
                         return false;
                 }
                 return true;
         }
         #endregion

	}
}
