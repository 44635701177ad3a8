/*
 * Holds one meter reading: a meter ID, a cached Meter object, a tick string, a read time and many
 * decimal measurement fields. The constructor that takes a meter ID builds the Meter and gets a
 * DataTable from Records.GetSchema. Assigning Data, or calling BindData, copies the first row's
 * columns into the fields through CATConvert. The MeterID and meter properties stay in step:
 * setting the ID drops the cached Meter, and setting the Meter copies its ID. ReadTime has no
 * setter, so only BindData changes it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ITCAT.CATCommon;

namespace velleTo
{
	/// <summary>
	/// Fields change only through the property setters or BindData. Nothing in this class writes a
	/// reading back to a table or database.
	/// </summary>
	public class StorageRecord
	{
		/// <summary>
		/// Zero is treated as "no meter": the meter getter returns null instead of building a Meter
		/// for it.
		/// </summary>
		private int _MeterID;
        /// <summary>
        /// Cache for the meter property. Null means the next read of meter rebuilds it from
        /// _MeterID.
        /// </summary>
        private Meter _Meter;
		private string _RecordTick;
		/// <summary>
		/// Has no public setter, so it stays at DateTime.MinValue until BindData reads the ReadTime
		/// column.
		/// </summary>
		private DateTime _ReadTime;
		private decimal _I1;
		private decimal _I2;
		private decimal _I3;
		private decimal _NI;
		private decimal _U12;
		private decimal _U23;
		private decimal _U31;
		private decimal _U1;
		private decimal _U2;
		private decimal _U3;
		private decimal _F;
		private decimal _Demand;
		private decimal _KWh_Plus;
		private decimal _KWh_Minus;
		private decimal _KVarh_Plus;
		private decimal _KVarh_Minus;
		private decimal _KVAh;
		private decimal _KW;
		private decimal _KW1;
		private decimal _KW2;
		private decimal _KW3;
		private decimal _KVar;
		private decimal _KVar1;
		private decimal _KVar2;
		private decimal _KVar3;
		private decimal _KVA;
		private decimal _KVA1;
		private decimal _KVA2;
		private decimal _KVA3;
		private decimal _PF;
		private decimal _PF1;
		private decimal _PF2;
		private decimal _PF3;
		private decimal _ThdI1;
		private decimal _ThdI2;
		private decimal _ThdI3;
		private decimal _ThdIn;
		private decimal _ThdU12;
		private decimal _ThdU23;
		private decimal _ThdU31;
		private decimal _ThdV1;
		private decimal _ThdV2;
		private decimal _ThdV3;
		private decimal _CTRatio;
		private decimal _VTRatio;
		private decimal _KwhBefore;
		private decimal _KwhAfter;
		private decimal _KwhDiff;
		private decimal _VLN;
		private decimal _VLL;
		private decimal _Isys;
		private decimal _Reserve01;
		private decimal _Reserve02;
		private decimal _Reserve03;
		private decimal _Reserve04;
		private decimal _Reserve05;
		private decimal _Reserve06;
		private decimal _Reserve07;
		private decimal _Reserve08;
        private bool _IsAccess;//是否调用了Access数据库查询现场数据。在串口采集方式下是非Access查询。
        /// <summary>
        /// Table whose first row the parameterless BindData and the Data setter read. It stays null
        /// after the parameterless constructor until Data is assigned.
        /// </summary>
        private DataTable _Data;

        #region Construct

        /// <summary>
        /// Leaves _MeterID at 0 and _Data null. The meter property then returns null, and
        /// BindData() fails until a table is assigned through Data.
        /// </summary>
        public StorageRecord()
        {
        }

        /// <summary>
        /// Builds the Meter straight away rather than waiting for the lazy getter. If the table
        /// from GetSchema has no rows, a later BindData() throws when it indexes Rows[0].
        /// </summary>
        public StorageRecord(int pMeterID)
        {
            _MeterID = pMeterID;
            this._Meter = new Meter(pMeterID);
            _Data = new Records().GetSchema(pMeterID);

        }

        #endregion

        #region Property

        /// <summary>
        /// Meter类型对象
        /// </summary>
        public Meter meter
        {
            // Loads lazily. With no cached Meter and an ID of 0 it returns null and caches
            // nothing. Otherwise it constructs the Meter once and reuses it. For example, after
            // MeterID = 5 the first read builds new Meter(5), and later reads return that same
            // object.
            get
            {
                if (_Meter == null)
                {
                    if (_MeterID == 0)
                    {
                        return null;
                    }
                    _Meter = new Meter(this._MeterID);
                }
                return _Meter;
            }
            // The value must not be null, because its MeterID is read right away to keep _MeterID
            // consistent with the cached object.
            set
            {
                this._Meter = value;
                this._MeterID = this._Meter.MeterID;
            }
        }
        /// <summary>
        /// 对应的MeterID
        /// </summary>
		public int MeterID
		{
			get{ return _MeterID;}
			// Drops the cached Meter even when the new ID equals the old one, so the next meter
			// read always builds a fresh Meter.
			set
            {
                _MeterID = value;
                // Without this reset, meter would keep returning the object for the previous ID.
                _Meter = null;
            }
		}
		public string RecordTick
		{
			get{ return _RecordTick;}
			set{ _RecordTick = value;}
		}
        public DateTime ReadTime
		{
            get { return _ReadTime; }
		}
		public decimal I1
		{
			get{ return _I1;}
			set{ _I1 = value;}
		}
		public decimal I2
		{
			get{ return _I2;}
			set{ _I2 = value;}
		}
		public decimal I3
		{
			get{ return _I3;}
			set{ _I3 = value;}
		}
		public decimal NI
		{
			get{ return _NI;}
			set{ _NI = value;}
		}
		public decimal U12
		{
			get{ return _U12;}
			set{ _U12 = value;}
		}
		public decimal U23
		{
			get{ return _U23;}
			set{ _U23 = value;}
		}
		public decimal U31
		{
			get{ return _U31;}
			set{ _U31 = value;}
		}
		public decimal U1
		{
			get{ return _U1;}
			set{ _U1 = value;}
		}
		public decimal U2
		{
			get{ return _U2;}
			set{ _U2 = value;}
		}
		public decimal U3
		{
			get{ return _U3;}
			set{ _U3 = value;}
		}
		public decimal F
		{
			get{ return _F;}
			set{ _F = value;}
		}
		public decimal Demand
		{
			get{ return _Demand;}
			set{ _Demand = value;}
		}
		public decimal KWh_Plus
		{
			get{ return _KWh_Plus;}
			set{ _KWh_Plus = value;}
		}
		public decimal KWh_Minus
		{
			get{ return _KWh_Minus;}
			set{ _KWh_Minus = value;}
		}
		public decimal KVarh_Plus
		{
			get{ return _KVarh_Plus;}
			set{ _KVarh_Plus = value;}
		}
		public decimal KVarh_Minus
		{
			get{ return _KVarh_Minus;}
			set{ _KVarh_Minus = value;}
		}
		public decimal KVAh
		{
			get{ return _KVAh;}
			set{ _KVAh = value;}
		}
		public decimal KW
		{
			get{ return _KW;}
			set{ _KW = value;}
		}
		public decimal KW1
		{
			get{ return _KW1;}
			set{ _KW1 = value;}
		}
		public decimal KW2
		{
			get{ return _KW2;}
			set{ _KW2 = value;}
		}
		public decimal KW3
		{
			get{ return _KW3;}
			set{ _KW3 = value;}
		}
		public decimal KVar
		{
			get{ return _KVar;}
			set{ _KVar = value;}
		}
		public decimal KVar1
		{
			get{ return _KVar1;}
			set{ _KVar1 = value;}
		}
		public decimal KVar2
		{
			get{ return _KVar2;}
			set{ _KVar2 = value;}
		}
		public decimal KVar3
		{
			get{ return _KVar3;}
			set{ _KVar3 = value;}
		}
		public decimal KVA
		{
			get{ return _KVA;}
			set{ _KVA = value;}
		}
		public decimal KVA1
		{
			get{ return _KVA1;}
			set{ _KVA1 = value;}
		}
		public decimal KVA2
		{
			get{ return _KVA2;}
			set{ _KVA2 = value;}
		}
		public decimal KVA3
		{
			get{ return _KVA3;}
			set{ _KVA3 = value;}
		}
		public decimal PF
		{
			get{ return _PF;}
			set{ _PF = value;}
		}
		public decimal PF1
		{
			get{ return _PF1;}
			set{ _PF1 = value;}
		}
		public decimal PF2
		{
			get{ return _PF2;}
			set{ _PF2 = value;}
		}
		public decimal PF3
		{
			get{ return _PF3;}
			set{ _PF3 = value;}
		}
		public decimal ThdI1
		{
			get{ return _ThdI1;}
			set{ _ThdI1 = value;}
		}
		public decimal ThdI2
		{
			get{ return _ThdI2;}
			set{ _ThdI2 = value;}
		}
		public decimal ThdI3
		{
			get{ return _ThdI3;}
			set{ _ThdI3 = value;}
		}
		public decimal ThdIn
		{
			get{ return _ThdIn;}
			set{ _ThdIn = value;}
		}
		public decimal ThdU12
		{
			get{ return _ThdU12;}
			set{ _ThdU12 = value;}
		}
		public decimal ThdU23
		{
			get{ return _ThdU23;}
			set{ _ThdU23 = value;}
		}
		public decimal ThdU31
		{
			get{ return _ThdU31;}
			set{ _ThdU31 = value;}
		}
		public decimal ThdV1
		{
			get{ return _ThdV1;}
			set{ _ThdV1 = value;}
		}
		public decimal ThdV2
		{
			get{ return _ThdV2;}
			set{ _ThdV2 = value;}
		}
		public decimal ThdV3
		{
			get{ return _ThdV3;}
			set{ _ThdV3 = value;}
		}
		/// <summary>
		/// The ratio values, like all the others, are stored exactly as bound or set. Nothing in
		/// this class applies them to the current or voltage fields.
		/// </summary>
		public decimal CTRatio
		{
			get{ return _CTRatio;}
			set{ _CTRatio = value;}
		}
		public decimal VTRatio
		{
			get{ return _VTRatio;}
			set{ _VTRatio = value;}
		}
		/// <summary>
		/// KwhBefore, KwhAfter and KwhDiff are bound from separate columns. This class never
		/// derives KwhDiff from the other two, so they agree only if the source row does.
		/// </summary>
		public decimal KwhBefore
		{
			get{ return _KwhBefore;}
			set{ _KwhBefore = value;}
		}
		public decimal KwhAfter
		{
			get{ return _KwhAfter;}
			set{ _KwhAfter = value;}
		}
		public decimal KwhDiff
		{
			get{ return _KwhDiff;}
			set{ _KwhDiff = value;}
		}
		public decimal VLN
		{
			get{ return _VLN;}
			set{ _VLN = value;}
		}
		public decimal VLL
		{
			get{ return _VLL;}
			set{ _VLL = value;}
		}
		public decimal Isys
		{
			get{ return _Isys;}
			set{ _Isys = value;}
		}
		/// <summary>
		/// The eight Reserve properties bind from the columns Reserve01 through Reserve08 in the
		/// same way as the measured values.
		/// </summary>
		public decimal Reserve01
		{
			get{ return _Reserve01;}
			set{ _Reserve01 = value;}
		}
		public decimal Reserve02
		{
			get{ return _Reserve02;}
			set{ _Reserve02 = value;}
		}
		public decimal Reserve03
		{
			get{ return _Reserve03;}
			set{ _Reserve03 = value;}
		}
		public decimal Reserve04
		{
			get{ return _Reserve04;}
			set{ _Reserve04 = value;}
		}
		public decimal Reserve05
		{
			get{ return _Reserve05;}
			set{ _Reserve05 = value;}
		}
		public decimal Reserve06
		{
			get{ return _Reserve06;}
			set{ _Reserve06 = value;}
		}
		public decimal Reserve07
		{
			get{ return _Reserve07;}
			set{ _Reserve07 = value;}
		}
		public decimal Reserve08
		{
			get{ return _Reserve08;}
			set{ _Reserve08 = value;}
		}
        /// <summary>
        /// A plain flag. BindData does not read or set it, so it keeps whatever a caller last
        /// assigned.
        /// </summary>
        public bool IsAccess
        {
            get { return _IsAccess; }
            set { _IsAccess = value; }
        }


        public System.Data.DataTable Data
        {
            get
            {
                return this._Data;
            }
            // The field is replaced before the row is bound. A null table, or one with no rows,
            // therefore throws after _Data already refers to the new value.
            set
            {
                this._Data = value;
                //绑定行
                this.BindData(this._Data.Rows[0]);
            }
        }

        #endregion

        /// <summary>
        /// Reads every listed column by name, so the row's table must contain all of them. A
        /// missing column makes the DataRow indexer throw ArgumentException partway through, after
        /// the earlier fields have already been overwritten.
        /// </summary>
        public void BindData(DataRow pRow)
        {
            // Writes the field directly rather than going through the MeterID setter. A Meter
            // cached before binding is kept, even if this row carries a different MeterID.
            _MeterID = CATConvert.ToInt(pRow["MeterID"]);
            // RecordTick is kept as a string. It is not parsed or compared with ReadTime here.
            _RecordTick = CATConvert.ToString(pRow["RecordTick"]);
            // This is the only place ReadTime receives a value.
            _ReadTime = CATConvert.ToDateTime(pRow["ReadTime"]);
            // The remaining fields are all converted with CATConvert.ToDecimal, one column each,
            // in the same order as the field declarations.
            _I1 = CATConvert.ToDecimal(pRow["I1"]);
            _I2 = CATConvert.ToDecimal(pRow["I2"]);
            _I3 = CATConvert.ToDecimal(pRow["I3"]);
            _NI = CATConvert.ToDecimal(pRow["NI"]);
            _U12 = CATConvert.ToDecimal(pRow["U12"]);
            _U23 = CATConvert.ToDecimal(pRow["U23"]);
            _U31 = CATConvert.ToDecimal(pRow["U31"]);
            _U1 = CATConvert.ToDecimal(pRow["U1"]);
            _U2 = CATConvert.ToDecimal(pRow["U2"]);
            _U3 = CATConvert.ToDecimal(pRow["U3"]);
            _F = CATConvert.ToDecimal(pRow["F"]);
            _Demand = CATConvert.ToDecimal(pRow["Demand"]);
            _KWh_Plus = CATConvert.ToDecimal(pRow["KWh_Plus"]);
            _KWh_Minus = CATConvert.ToDecimal(pRow["KWh_Minus"]);
            _KVarh_Plus = CATConvert.ToDecimal(pRow["KVarh_Plus"]);
            _KVarh_Minus = CATConvert.ToDecimal(pRow["KVarh_Minus"]);
            _KVAh = CATConvert.ToDecimal(pRow["KVAh"]);
            _KW = CATConvert.ToDecimal(pRow["KW"]);
            _KW1 = CATConvert.ToDecimal(pRow["KW1"]);
            _KW2 = CATConvert.ToDecimal(pRow["KW2"]);
            _KW3 = CATConvert.ToDecimal(pRow["KW3"]);
            _KVar = CATConvert.ToDecimal(pRow["KVar"]);
            _KVar1 = CATConvert.ToDecimal(pRow["KVar1"]);
            _KVar2 = CATConvert.ToDecimal(pRow["KVar2"]);
            _KVar3 = CATConvert.ToDecimal(pRow["KVar3"]);
            _KVA = CATConvert.ToDecimal(pRow["KVA"]);
            _KVA1 = CATConvert.ToDecimal(pRow["KVA1"]);
            _KVA2 = CATConvert.ToDecimal(pRow["KVA2"]);
            _KVA3 = CATConvert.ToDecimal(pRow["KVA3"]);
            _PF = CATConvert.ToDecimal(pRow["PF"]);
            _PF1 = CATConvert.ToDecimal(pRow["PF1"]);
            _PF2 = CATConvert.ToDecimal(pRow["PF2"]);
            _PF3 = CATConvert.ToDecimal(pRow["PF3"]);
            _ThdI1 = CATConvert.ToDecimal(pRow["ThdI1"]);
            _ThdI2 = CATConvert.ToDecimal(pRow["ThdI2"]);
            _ThdI3 = CATConvert.ToDecimal(pRow["ThdI3"]);
            _ThdIn = CATConvert.ToDecimal(pRow["ThdIn"]);
            _ThdU12 = CATConvert.ToDecimal(pRow["ThdU12"]);
            _ThdU23 = CATConvert.ToDecimal(pRow["ThdU23"]);
            _ThdU31 = CATConvert.ToDecimal(pRow["ThdU31"]);
            _ThdV1 = CATConvert.ToDecimal(pRow["ThdV1"]);
            _ThdV2 = CATConvert.ToDecimal(pRow["ThdV2"]);
            _ThdV3 = CATConvert.ToDecimal(pRow["ThdV3"]);
            _CTRatio = CATConvert.ToDecimal(pRow["CTRatio"]);
            _VTRatio = CATConvert.ToDecimal(pRow["VTRatio"]);
            _KwhBefore = CATConvert.ToDecimal(pRow["KwhBefore"]);
            _KwhAfter = CATConvert.ToDecimal(pRow["KwhAfter"]);
            _KwhDiff = CATConvert.ToDecimal(pRow["KwhDiff"]);
            _VLN = CATConvert.ToDecimal(pRow["VLN"]);
            _VLL = CATConvert.ToDecimal(pRow["VLL"]);
            _Isys = CATConvert.ToDecimal(pRow["Isys"]);
            _Reserve01 = CATConvert.ToDecimal(pRow["Reserve01"]);
            _Reserve02 = CATConvert.ToDecimal(pRow["Reserve02"]);
            _Reserve03 = CATConvert.ToDecimal(pRow["Reserve03"]);
            _Reserve04 = CATConvert.ToDecimal(pRow["Reserve04"]);
            _Reserve05 = CATConvert.ToDecimal(pRow["Reserve05"]);
            _Reserve06 = CATConvert.ToDecimal(pRow["Reserve06"]);
            _Reserve07 = CATConvert.ToDecimal(pRow["Reserve07"]);
            _Reserve08 = CATConvert.ToDecimal(pRow["Reserve08"]);
        }

        /// <summary>
        /// Binds the first row of _Data, so _Data must already be set and hold at least one row.
        /// Any other rows are ignored.
        /// </summary>
        public void BindData()
        {
            BindData(this._Data.Rows[0]);
        }
	}
}
