/*
 * Maps one row of the records table, keyed by a meter id and a RecordTick string, to a set of
 * fields and properties with matching names, and adds static helpers for tables named record_ plus
 * a year and month. Rows come in through open or openExist: each runs a SELECT on the key and
 * passes the single match to BindData, which fills every field. add, update and delete build SQL
 * text from the current field values and run it either through DbMgr or through a Connection the
 * caller passes in. The meter property loads a Meter from MeterID on first use and caches it, and
 * changing MeterID or binding a new row clears that cache. Static methods zero the stored values
 * of all rows for one meter, and check for, list or drop the record_ tables.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Text.RegularExpressions;

using ITCAT.CATCommon;

namespace velleTo
{
    /// <summary>
    /// 周期值处理类
    /// </summary>
    public class Records
    {
        /// <summary>
        /// First half of the row key. Every SELECT, UPDATE and DELETE here filters on it together
        /// with _RecordTick. Zero also means "no meter": in that case the meter getter returns null
        /// instead of loading one.
        /// </summary>
        private int _MeterID;
        /// <summary>
        /// Cache for the meter property. Null means nothing has been loaded yet. The MeterID setter
        /// and BindData reset it to null, so a cached Meter never outlives a change of id.
        /// </summary>
        private Meter _Meter;
        /// <summary>
        /// Second half of the row key, kept as a string and always passed through
        /// DbMgr.formatDbString when it goes into SQL. GetSchema fills this column with a tick
        /// count for the rows it creates.
        /// </summary>
        private string _RecordTick;
        /// <summary>
        /// Assigned only by BindData. add and update never write this field back. They ask the
        /// database for its current date instead, so this holds the time as last read, not what the
        /// next write will store.
        /// </summary>
        private DateTime _ReadTime;
        /// <summary>
        /// _ReadMinute through _ReadYear are stored as plain integers. Nothing in this class
        /// derives them from _ReadTime, so callers must keep them consistent with each other and
        /// with the record.
        /// </summary>
        private int _ReadMinute;
        private int _ReadQuater;
        private int _ReadHour;
        private int _Read6Hour;
        private int _ReadDay;
        private int _ReadWeek;
        private int _ReadMonth;
        private int _ReadYear;
        /// <summary>
        /// _I1 through _Reserve08 are decimal column values that BindData, add and update copy one
        /// for one. Their order here follows the column order of the INSERT, which helps keep the
        /// three lists aligned when a column is added.
        /// </summary>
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
        /// <summary>
        /// _CTRatio and _VTRatio are stored like the other decimals, but ClearCurrentValue leaves
        /// them unchanged.
        /// </summary>
        private decimal _CTRatio;
        private decimal _VTRatio;
        /// <summary>
        /// Held as three independent values. No code here computes _KwhDiff from _KwhBefore and
        /// _KwhAfter, and ClearCurrentValue does not reset any of the three.
        /// </summary>
        private decimal _KwhBefore;
        private decimal _KwhAfter;
        private decimal _KwhDiff;
        /// <summary>
        /// The eight reserve columns round-trip through BindData, add and update like every other
        /// decimal, and ClearCurrentValue zeroes them.
        /// </summary>
        private decimal _Reserve01;
        private decimal _Reserve02;
        private decimal _Reserve03;
        private decimal _Reserve04;
        private decimal _Reserve05;
        private decimal _Reserve06;
        private decimal _Reserve07;
        private decimal _Reserve08;

        /// <summary>
        /// Leaves every field at its default, so MeterID is 0 and meter returns null until an id is
        /// set or a row is bound. This is the starting point for building a new row for add, or for
        /// probing with openExist.
        /// </summary>
        public Records()
        {
        }
        /// <summary>
        /// Loads the row at once through open. Construction therefore throws CATException when the
        /// key matches no row or more than one. Use the empty constructor with openExist when a
        /// missing row is expected.
        /// </summary>
        public Records(int pMeterID, string pRecordTick)
        {
            open(pMeterID, pRecordTick);
        }
        /// <summary>
        /// Returns the Meter for this record, building it on first read from _MeterID and reusing
        /// it until the id changes.
        /// </summary>
        public Meter meter
        {
            get
            {
                // A cached instance is returned as it is; only an empty cache leads to a load.
                if (_Meter == null)
                {
                    // Id 0 is the unset state, so no Meter is built and null is returned. The null
                    // is not cached, so setting an id later still causes a load.
                    if (_MeterID == 0)
                    {
                        return null;
                    }

                    // Builds the Meter from the stored id. Any exception from the Meter
                    // constructor surfaces here, on the first read of the property, not when the
                    // id was set.
                    _Meter = new Meter(_MeterID);
                }
                return _Meter;
            }
            set
            {
                // The assigned value must not be null, because its MeterID is read on the next
                // line. Copying the id means update and delete then target rows under the assigned
                // meter's id.
                _Meter = value;
                _MeterID = _Meter.MeterID;
            }
        }
        /// <summary>
        /// 获取或设置MeterID的值
        /// </summary>
        public Int32 MeterID
        {
            get
            {
                return _MeterID;
            }
            set
            {
                // Dropping the cached Meter makes the next read of meter load the one for the new
                // id. update and delete will now use this id in their WHERE clause, not the id of
                // the row first loaded.
                _MeterID = value;
                _Meter = null;
            }
        }

        /// <summary>
        /// 获取或设置RecordTick的值
        /// </summary>
        public String RecordTick
        {
            get
            {
                return _RecordTick;
            }
            set
            {
                // Nothing is cached for this key. As with MeterID, update and delete use this
                // value in their WHERE clause, so changing it retargets them to a different row.
                _RecordTick = value;
            }
        }


        /// <summary>
        /// 获取ReadTime的值
        /// </summary>
        public DateTime ReadTime
        {
            get
            {
                // There is no setter. The value changes only when BindData reads the row's
                // ReadTime column.
                return _ReadTime;
            }
        }
        /// <summary>
        /// 获取或设置ReadMinute的值
        /// </summary>
        public Int32 ReadMinute
        {
            get
            {
                return _ReadMinute;
            }
            set
            {
                _ReadMinute = value;
            }
        }

        /// <summary>
        /// 获取或设置ReadQuater的值
        /// </summary>
        public Int32 ReadQuater
        {
            get
            {
                return _ReadQuater;
            }
            set
            {
                _ReadQuater = value;
            }
        }

        /// <summary>
        /// 获取或设置ReadHour的值
        /// </summary>
        public Int32 ReadHour
        {
            get
            {
                return _ReadHour;
            }
            set
            {
                _ReadHour = value;
            }
        }

        /// <summary>
        /// 获取或设置Read6Hour的值
        /// </summary>
        public Int32 Read6Hour
        {
            get
            {
                return _Read6Hour;
            }
            set
            {
                _Read6Hour = value;
            }
        }

        /// <summary>
        /// 获取或设置ReadDay的值
        /// </summary>
        public Int32 ReadDay
        {
            get
            {
                return _ReadDay;
            }
            set
            {
                _ReadDay = value;
            }
        }

        /// <summary>
        /// 获取或设置ReadWeek的值
        /// </summary>
        public Int32 ReadWeek
        {
            get
            {
                return _ReadWeek;
            }
            set
            {
                _ReadWeek = value;
            }
        }

        /// <summary>
        /// 获取或设置ReadMonth的值
        /// </summary>
        public Int32 ReadMonth
        {
            get
            {
                return _ReadMonth;
            }
            set
            {
                _ReadMonth = value;
            }
        }

        /// <summary>
        /// 获取或设置ReadYear的值
        /// </summary>
        public Int32 ReadYear
        {
            get
            {
                return _ReadYear;
            }
            set
            {
                _ReadYear = value;
            }
        }

        /// <summary>
        /// 获取或设置I1的值
        /// </summary>
        public Decimal I1
        {
            get
            {
                return _I1;
            }
            set
            {
                _I1 = value;
            }
        }

        /// <summary>
        /// 获取或设置I2的值
        /// </summary>
        public Decimal I2
        {
            get
            {
                return _I2;
            }
            set
            {
                _I2 = value;
            }
        }

        /// <summary>
        /// 获取或设置I3的值
        /// </summary>
        public Decimal I3
        {
            get
            {
                return _I3;
            }
            set
            {
                _I3 = value;
            }
        }

        /// <summary>
        /// 获取或设置NI的值
        /// </summary>
        public Decimal NI
        {
            get
            {
                return _NI;
            }
            set
            {
                _NI = value;
            }
        }

        /// <summary>
        /// 获取或设置U12的值
        /// </summary>
        public Decimal U12
        {
            get
            {
                return _U12;
            }
            set
            {
                _U12 = value;
            }
        }

        /// <summary>
        /// 获取或设置U23的值
        /// </summary>
        public Decimal U23
        {
            get
            {
                return _U23;
            }
            set
            {
                _U23 = value;
            }
        }

        /// <summary>
        /// 获取或设置U31的值
        /// </summary>
        public Decimal U31
        {
            get
            {
                return _U31;
            }
            set
            {
                _U31 = value;
            }
        }

        /// <summary>
        /// 获取或设置U1的值
        /// </summary>
        public Decimal U1
        {
            get
            {
                return _U1;
            }
            set
            {
                _U1 = value;
            }
        }

        /// <summary>
        /// 获取或设置U2的值
        /// </summary>
        public Decimal U2
        {
            get
            {
                return _U2;
            }
            set
            {
                _U2 = value;
            }
        }

        /// <summary>
        /// 获取或设置U3的值
        /// </summary>
        public Decimal U3
        {
            get
            {
                return _U3;
            }
            set
            {
                _U3 = value;
            }
        }

        /// <summary>
        /// 获取或设置F的值
        /// </summary>
        public Decimal F
        {
            get
            {
                return _F;
            }
            set
            {
                _F = value;
            }
        }

        /// <summary>
        /// 获取或设置Demand的值
        /// </summary>
        public Decimal Demand
        {
            get
            {
                return _Demand;
            }
            set
            {
                _Demand = value;
            }
        }

        /// <summary>
        /// 获取或设置KWh_Plus的值
        /// </summary>
        public Decimal KWh_Plus
        {
            get
            {
                return _KWh_Plus;
            }
            set
            {
                _KWh_Plus = value;
            }
        }

        /// <summary>
        /// 获取或设置KWh_Minus的值
        /// </summary>
        public Decimal KWh_Minus
        {
            get
            {
                return _KWh_Minus;
            }
            set
            {
                _KWh_Minus = value;
            }
        }

        /// <summary>
        /// 获取或设置KVarh_Plus的值
        /// </summary>
        public Decimal KVarh_Plus
        {
            get
            {
                return _KVarh_Plus;
            }
            set
            {
                _KVarh_Plus = value;
            }
        }

        /// <summary>
        /// 获取或设置KVarh_Minus的值
        /// </summary>
        public Decimal KVarh_Minus
        {
            get
            {
                return _KVarh_Minus;
            }
            set
            {
                _KVarh_Minus = value;
            }
        }

        /// <summary>
        /// 获取或设置KVAh的值
        /// </summary>
        public Decimal KVAh
        {
            get
            {
                return _KVAh;
            }
            set
            {
                _KVAh = value;
            }
        }

        /// <summary>
        /// 获取或设置KW的值
        /// </summary>
        public Decimal KW
        {
            get
            {
                return _KW;
            }
            set
            {
                _KW = value;
            }
        }

        /// <summary>
        /// 获取或设置KW1的值
        /// </summary>
        public Decimal KW1
        {
            get
            {
                return _KW1;
            }
            set
            {
                _KW1 = value;
            }
        }

        /// <summary>
        /// 获取或设置KW2的值
        /// </summary>
        public Decimal KW2
        {
            get
            {
                return _KW2;
            }
            set
            {
                _KW2 = value;
            }
        }

        /// <summary>
        /// 获取或设置KW3的值
        /// </summary>
        public Decimal KW3
        {
            get
            {
                return _KW3;
            }
            set
            {
                _KW3 = value;
            }
        }

        /// <summary>
        /// 获取或设置KVar的值
        /// </summary>
        public Decimal KVar
        {
            get
            {
                return _KVar;
            }
            set
            {
                _KVar = value;
            }
        }

        /// <summary>
        /// 获取或设置KVar1的值
        /// </summary>
        public Decimal KVar1
        {
            get
            {
                return _KVar1;
            }
            set
            {
                _KVar1 = value;
            }
        }

        /// <summary>
        /// 获取或设置KVar2的值
        /// </summary>
        public Decimal KVar2
        {
            get
            {
                return _KVar2;
            }
            set
            {
                _KVar2 = value;
            }
        }

        /// <summary>
        /// 获取或设置KVar3的值
        /// </summary>
        public Decimal KVar3
        {
            get
            {
                return _KVar3;
            }
            set
            {
                _KVar3 = value;
            }
        }

        /// <summary>
        /// 获取或设置KVA的值
        /// </summary>
        public Decimal KVA
        {
            get
            {
                return _KVA;
            }
            set
            {
                _KVA = value;
            }
        }

        /// <summary>
        /// 获取或设置KVA1的值
        /// </summary>
        public Decimal KVA1
        {
            get
            {
                return _KVA1;
            }
            set
            {
                _KVA1 = value;
            }
        }

        /// <summary>
        /// 获取或设置KVA2的值
        /// </summary>
        public Decimal KVA2
        {
            get
            {
                return _KVA2;
            }
            set
            {
                _KVA2 = value;
            }
        }

        /// <summary>
        /// 获取或设置KVA3的值
        /// </summary>
        public Decimal KVA3
        {
            get
            {
                return _KVA3;
            }
            set
            {
                _KVA3 = value;
            }
        }

        /// <summary>
        /// 获取或设置PF的值
        /// </summary>
        public Decimal PF
        {
            get
            {
                return _PF;
            }
            set
            {
                _PF = value;
            }
        }

        /// <summary>
        /// 获取或设置PF1的值
        /// </summary>
        public Decimal PF1
        {
            get
            {
                return _PF1;
            }
            set
            {
                _PF1 = value;
            }
        }

        /// <summary>
        /// 获取或设置PF2的值
        /// </summary>
        public Decimal PF2
        {
            get
            {
                return _PF2;
            }
            set
            {
                _PF2 = value;
            }
        }

        /// <summary>
        /// 获取或设置PF3的值
        /// </summary>
        public Decimal PF3
        {
            get
            {
                return _PF3;
            }
            set
            {
                _PF3 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdI1的值
        /// </summary>
        public Decimal ThdI1
        {
            get
            {
                return _ThdI1;
            }
            set
            {
                _ThdI1 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdI2的值
        /// </summary>
        public Decimal ThdI2
        {
            get
            {
                return _ThdI2;
            }
            set
            {
                _ThdI2 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdI3的值
        /// </summary>
        public Decimal ThdI3
        {
            get
            {
                return _ThdI3;
            }
            set
            {
                _ThdI3 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdIn的值
        /// </summary>
        public Decimal ThdIn
        {
            get
            {
                return _ThdIn;
            }
            set
            {
                _ThdIn = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdU12的值
        /// </summary>
        public Decimal ThdU12
        {
            get
            {
                return _ThdU12;
            }
            set
            {
                _ThdU12 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdU23的值
        /// </summary>
        public Decimal ThdU23
        {
            get
            {
                return _ThdU23;
            }
            set
            {
                _ThdU23 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdU31的值
        /// </summary>
        public Decimal ThdU31
        {
            get
            {
                return _ThdU31;
            }
            set
            {
                _ThdU31 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdV1的值
        /// </summary>
        public Decimal ThdV1
        {
            get
            {
                return _ThdV1;
            }
            set
            {
                _ThdV1 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdV2的值
        /// </summary>
        public Decimal ThdV2
        {
            get
            {
                return _ThdV2;
            }
            set
            {
                _ThdV2 = value;
            }
        }

        /// <summary>
        /// 获取或设置ThdV3的值
        /// </summary>
        public Decimal ThdV3
        {
            get
            {
                return _ThdV3;
            }
            set
            {
                _ThdV3 = value;
            }
        }

        /// <summary>
        /// 获取或设置CTRatio的值
        /// </summary>
        public Decimal CTRatio
        {
            get
            {
                return _CTRatio;
            }
            set
            {
                _CTRatio = value;
            }
        }

        /// <summary>
        /// 获取或设置VTRatio的值
        /// </summary>
        public Decimal VTRatio
        {
            get
            {
                return _VTRatio;
            }
            set
            {
                _VTRatio = value;
            }
        }

        /// <summary>
        /// 获取或设置KwhBefore的值
        /// </summary>
        public Decimal KwhBefore
        {
            get
            {
                return _KwhBefore;
            }
            set
            {
                _KwhBefore = value;
            }
        }

        /// <summary>
        /// 获取或设置KwhAfter的值
        /// </summary>
        public Decimal KwhAfter
        {
            get
            {
                return _KwhAfter;
            }
            set
            {
                _KwhAfter = value;
            }
        }

        /// <summary>
        /// 获取或设置KwhDiff的值
        /// </summary>
        public Decimal KwhDiff
        {
            get
            {
                return _KwhDiff;
            }
            set
            {
                _KwhDiff = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve01的值
        /// </summary>
        public Decimal Reserve01
        {
            get
            {
                return _Reserve01;
            }
            set
            {
                _Reserve01 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve02的值
        /// </summary>
        public Decimal Reserve02
        {
            get
            {
                return _Reserve02;
            }
            set
            {
                _Reserve02 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve03的值
        /// </summary>
        public Decimal Reserve03
        {
            get
            {
                return _Reserve03;
            }
            set
            {
                _Reserve03 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve04的值
        /// </summary>
        public Decimal Reserve04
        {
            get
            {
                return _Reserve04;
            }
            set
            {
                _Reserve04 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve05的值
        /// </summary>
        public Decimal Reserve05
        {
            get
            {
                return _Reserve05;
            }
            set
            {
                _Reserve05 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve06的值
        /// </summary>
        public Decimal Reserve06
        {
            get
            {
                return _Reserve06;
            }
            set
            {
                _Reserve06 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve07的值
        /// </summary>
        public Decimal Reserve07
        {
            get
            {
                return _Reserve07;
            }
            set
            {
                _Reserve07 = value;
            }
        }

        /// <summary>
        /// 获取或设置Reserve08的值
        /// </summary>
        public Decimal Reserve08
        {
            get
            {
                return _Reserve08;
            }
            set
            {
                _Reserve08 = value;
            }
        }

        /// <summary>
        /// 绑定DataRow至数据类
        /// </summary>
        public void BindData(DataRow pRow)
        {
            // The cached Meter is cleared, as the MeterID setter does, so meter follows the new id.
            _MeterID = CATConvert.ToInt(pRow["MeterID"]);
            _Meter = null;
            // Each column is read by name. The DataRow indexer throws when a column is missing, so
            // the row must carry the full records layout, as the SELECT * queries in this class
            // return. All conversions go through CATConvert.
            _RecordTick = CATConvert.ToString(pRow["RecordTick"]);
            // This is the only place in the class where _ReadTime is assigned.
            _ReadTime = CATConvert.ToDateTime(pRow["ReadTime"]);
            _ReadMinute = CATConvert.ToInt(pRow["ReadMinute"]);
            _ReadQuater = CATConvert.ToInt(pRow["ReadQuater"]);
            _ReadHour = CATConvert.ToInt(pRow["ReadHour"]);
            _Read6Hour = CATConvert.ToInt(pRow["Read6Hour"]);
            _ReadDay = CATConvert.ToInt(pRow["ReadDay"]);
            _ReadWeek = CATConvert.ToInt(pRow["ReadWeek"]);
            _ReadMonth = CATConvert.ToInt(pRow["ReadMonth"]);
            _ReadYear = CATConvert.ToInt(pRow["ReadYear"]);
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
        /// 打开表中的一行，并且用数据绑定此类
        /// </summary>
        /// <param name="pMeterID">MeterID的值</param>
        /// <param name="pRecordTick">RecordTick的值</param>
        public void open(Int32 pMeterID, String pRecordTick)
        {

            // The key is written into the SQL text: the id as its integer string, and the tick as
            // whatever DbMgr.formatDbString returns for it. For example, id 5 becomes "MeterID =
            // 5" in the filter.
            string sql = " SELECT * FROM records WHERE MeterID = " + pMeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(pRecordTick);

            // Runs on the DbMgr default path. The Connection overload below differs only in this
            // call.
            DataTable dt = DbMgr.exeQuery(sql);
            // Exactly one row is required. Zero rows and duplicate keys are both treated as not
            // found. In either case the fields keep their previous values, because BindData is
            // never reached.
            if (dt.Rows.Count == 1)
            {
                // BindData overwrites every field and clears the cached Meter, so nothing from an
                // earlier row survives.
                BindData(dt.Rows[0]);
            }
            else
            {
                // The message repeats the key as formatted for SQL, which makes it easy to rerun
                // the same query by hand.
                throw new CATException("Not found MeterID = " + pMeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(pRecordTick));
            }
        }
        /// <summary>
        /// 打开表中的一行，并且用数据绑定此类
        /// </summary>
        /// <param name="pMeterID">MeterID的值</param>
        /// <param name="pRecordTick">RecordTick的值</param>
        public void open(Int32 pMeterID, String pRecordTick, Connection pConn)
        {

            // Same query text as the DbMgr overload. Keep both in step if the key columns change.
            string sql = " SELECT * FROM records WHERE MeterID = " + pMeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(pRecordTick);

            // Executes on the connection passed by the caller rather than through DbMgr.
            DataTable dt = pConn.exeQuery(sql);
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
            }
            else
            {
                // Same rule as the other overload: anything other than a single match throws.
                throw new CATException("Not found MeterID = " + pMeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(pRecordTick));
            }
        }
        /// <summary>
        /// 打开表中的一行，并且用数据绑定此类
        /// </summary>
        /// <param name="pMeterID">MeterID的值</param>
        /// <param name="pRecordTick">RecordTick的值</param>
        public bool openExist(Int32 pMeterID, String pRecordTick)
        {

            // Same lookup as open, but it reports the result as a flag instead of throwing.
            string sql = " SELECT * FROM records WHERE MeterID = " + pMeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(pRecordTick);

            DataTable dt = DbMgr.exeQuery(sql);
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
                // True only when exactly one row matched and has been bound.
                return true;
            }
            // No match, or several, ends here. No field is touched, so the object still holds
            // whatever it held before the call.
            return false;
        }
        /// <summary>
        /// 打开表中的一行，并且用数据绑定此类
        /// </summary>
        /// <param name="pMeterID">MeterID的值</param>
        /// <param name="pRecordTick">RecordTick的值</param>
        public bool openExist(Int32 pMeterID, String pRecordTick, Connection pConn)
        {

            // Same lookup, run on the caller's Connection.
            string sql = " SELECT * FROM records WHERE MeterID = " + pMeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(pRecordTick);

            // Only the executor differs from the DbMgr version.
            DataTable dt = pConn.exeQuery(sql);
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
                return true;
            }
            // As in the other overload, a miss leaves the fields unchanged.
            return false;
        }
        /// <summary>
        /// 插入一行
        /// </summary>
        public int add()
        {
            string sql;

            int ret = 0;
            // The column list and the value list run in the same order, so a column added to one
            // must go in at the same position in the other. ReadTime comes from
            // DbMgr.formatDbGetDate, not from _ReadTime, so the stored time is the database's
            // current date when the insert runs. Decimals are formatted by DbMgr.formatDbDecimal,
            // integers by ToString.
            sql = "INSERT INTO records(MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater, ReadHour, Read6Hour, ReadDay, ReadWeek, ReadMonth, ReadYear, I1, I2, I3, NI, U12, U23, U31, U1, U2, U3, F, Demand, KWh_Plus, KWh_Minus, KVarh_Plus, KVarh_Minus, KVAh, KW, KW1, KW2, KW3, KVar, KVar1, KVar2, KVar3, KVA, KVA1, KVA2, KVA3, PF, PF1, PF2, PF3, ThdI1, ThdI2, ThdI3, ThdIn, ThdU12, ThdU23, ThdU31, ThdV1, ThdV2, ThdV3, CTRatio, VTRatio, KwhBefore, KwhAfter, KwhDiff, Reserve01, Reserve02, Reserve03, Reserve04, Reserve05, Reserve06, Reserve07, Reserve08) VALUES(" + _MeterID.ToString() + ", " + DbMgr.formatDbString(_RecordTick) + ", " + DbMgr.formatDbGetDate() + ", " + _ReadMinute.ToString() + ", " + _ReadQuater.ToString() + ", " + _ReadHour.ToString() + ", " + _Read6Hour.ToString() + ", " + _ReadDay.ToString() + ", " + _ReadWeek.ToString() + ", " + _ReadMonth.ToString() + ", " + _ReadYear.ToString() + ", " + DbMgr.formatDbDecimal(_I1) + ", " + DbMgr.formatDbDecimal(_I2) + ", " + DbMgr.formatDbDecimal(_I3) + ", " + DbMgr.formatDbDecimal(_NI) + ", " + DbMgr.formatDbDecimal(_U12) + ", " + DbMgr.formatDbDecimal(_U23) + ", " + DbMgr.formatDbDecimal(_U31) + ", " + DbMgr.formatDbDecimal(_U1) + ", " + DbMgr.formatDbDecimal(_U2) + ", " + DbMgr.formatDbDecimal(_U3) + ", " + DbMgr.formatDbDecimal(_F) + ", " + DbMgr.formatDbDecimal(_Demand) + ", " + DbMgr.formatDbDecimal(_KWh_Plus) + ", " + DbMgr.formatDbDecimal(_KWh_Minus) + ", " + DbMgr.formatDbDecimal(_KVarh_Plus) + ", " + DbMgr.formatDbDecimal(_KVarh_Minus) + ", " + DbMgr.formatDbDecimal(_KVAh) + ", " + DbMgr.formatDbDecimal(_KW) + ", " + DbMgr.formatDbDecimal(_KW1) + ", " + DbMgr.formatDbDecimal(_KW2) + ", " + DbMgr.formatDbDecimal(_KW3) + ", " + DbMgr.formatDbDecimal(_KVar) + ", " + DbMgr.formatDbDecimal(_KVar1) + ", " + DbMgr.formatDbDecimal(_KVar2) + ", " + DbMgr.formatDbDecimal(_KVar3) + ", " + DbMgr.formatDbDecimal(_KVA) + ", " + DbMgr.formatDbDecimal(_KVA1) + ", " + DbMgr.formatDbDecimal(_KVA2) + ", " + DbMgr.formatDbDecimal(_KVA3) + ", " + DbMgr.formatDbDecimal(_PF) + ", " + DbMgr.formatDbDecimal(_PF1) + ", " + DbMgr.formatDbDecimal(_PF2) + ", " + DbMgr.formatDbDecimal(_PF3) + ", " + DbMgr.formatDbDecimal(_ThdI1) + ", " + DbMgr.formatDbDecimal(_ThdI2) + ", " + DbMgr.formatDbDecimal(_ThdI3) + ", " + DbMgr.formatDbDecimal(_ThdIn) + ", " + DbMgr.formatDbDecimal(_ThdU12) + ", " + DbMgr.formatDbDecimal(_ThdU23) + ", " + DbMgr.formatDbDecimal(_ThdU31) + ", " + DbMgr.formatDbDecimal(_ThdV1) + ", " + DbMgr.formatDbDecimal(_ThdV2) + ", " + DbMgr.formatDbDecimal(_ThdV3) + ", " + DbMgr.formatDbDecimal(_CTRatio) + ", " + DbMgr.formatDbDecimal(_VTRatio) + ", " + DbMgr.formatDbDecimal(_KwhBefore) + ", " + DbMgr.formatDbDecimal(_KwhAfter) + ", " + DbMgr.formatDbDecimal(_KwhDiff) + ", " + DbMgr.formatDbDecimal(_Reserve01) + ", " + DbMgr.formatDbDecimal(_Reserve02) + ", " + DbMgr.formatDbDecimal(_Reserve03) + ", " + DbMgr.formatDbDecimal(_Reserve04) + ", " + DbMgr.formatDbDecimal(_Reserve05) + ", " + DbMgr.formatDbDecimal(_Reserve06) + ", " + DbMgr.formatDbDecimal(_Reserve07) + ", " + DbMgr.formatDbDecimal(_Reserve08) + ")";

            // The result of exeNonQuery is passed back unchanged. Nothing here checks it or
            // catches errors, so an insert on an existing key or a failed insert reaches the
            // caller however exeNonQuery reports it.
            ret = DbMgr.exeNonQuery(sql);

            return ret;
        }


        public int add(Connection pConn)
        {
            string sql;

            int ret = 0;
            // Same statement as the DbMgr overload. Keep both copies identical when columns are
            // added or removed.
            sql = "INSERT INTO records(MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater, ReadHour, Read6Hour, ReadDay, ReadWeek, ReadMonth, ReadYear, I1, I2, I3, NI, U12, U23, U31, U1, U2, U3, F, Demand, KWh_Plus, KWh_Minus, KVarh_Plus, KVarh_Minus, KVAh, KW, KW1, KW2, KW3, KVar, KVar1, KVar2, KVar3, KVA, KVA1, KVA2, KVA3, PF, PF1, PF2, PF3, ThdI1, ThdI2, ThdI3, ThdIn, ThdU12, ThdU23, ThdU31, ThdV1, ThdV2, ThdV3, CTRatio, VTRatio, KwhBefore, KwhAfter, KwhDiff, Reserve01, Reserve02, Reserve03, Reserve04, Reserve05, Reserve06, Reserve07, Reserve08) VALUES(" + _MeterID.ToString() + ", " + DbMgr.formatDbString(_RecordTick) + ", " + DbMgr.formatDbGetDate() + ", " + _ReadMinute.ToString() + ", " + _ReadQuater.ToString() + ", " + _ReadHour.ToString() + ", " + _Read6Hour.ToString() + ", " + _ReadDay.ToString() + ", " + _ReadWeek.ToString() + ", " + _ReadMonth.ToString() + ", " + _ReadYear.ToString() + ", " + DbMgr.formatDbDecimal(_I1) + ", " + DbMgr.formatDbDecimal(_I2) + ", " + DbMgr.formatDbDecimal(_I3) + ", " + DbMgr.formatDbDecimal(_NI) + ", " + DbMgr.formatDbDecimal(_U12) + ", " + DbMgr.formatDbDecimal(_U23) + ", " + DbMgr.formatDbDecimal(_U31) + ", " + DbMgr.formatDbDecimal(_U1) + ", " + DbMgr.formatDbDecimal(_U2) + ", " + DbMgr.formatDbDecimal(_U3) + ", " + DbMgr.formatDbDecimal(_F) + ", " + DbMgr.formatDbDecimal(_Demand) + ", " + DbMgr.formatDbDecimal(_KWh_Plus) + ", " + DbMgr.formatDbDecimal(_KWh_Minus) + ", " + DbMgr.formatDbDecimal(_KVarh_Plus) + ", " + DbMgr.formatDbDecimal(_KVarh_Minus) + ", " + DbMgr.formatDbDecimal(_KVAh) + ", " + DbMgr.formatDbDecimal(_KW) + ", " + DbMgr.formatDbDecimal(_KW1) + ", " + DbMgr.formatDbDecimal(_KW2) + ", " + DbMgr.formatDbDecimal(_KW3) + ", " + DbMgr.formatDbDecimal(_KVar) + ", " + DbMgr.formatDbDecimal(_KVar1) + ", " + DbMgr.formatDbDecimal(_KVar2) + ", " + DbMgr.formatDbDecimal(_KVar3) + ", " + DbMgr.formatDbDecimal(_KVA) + ", " + DbMgr.formatDbDecimal(_KVA1) + ", " + DbMgr.formatDbDecimal(_KVA2) + ", " + DbMgr.formatDbDecimal(_KVA3) + ", " + DbMgr.formatDbDecimal(_PF) + ", " + DbMgr.formatDbDecimal(_PF1) + ", " + DbMgr.formatDbDecimal(_PF2) + ", " + DbMgr.formatDbDecimal(_PF3) + ", " + DbMgr.formatDbDecimal(_ThdI1) + ", " + DbMgr.formatDbDecimal(_ThdI2) + ", " + DbMgr.formatDbDecimal(_ThdI3) + ", " + DbMgr.formatDbDecimal(_ThdIn) + ", " + DbMgr.formatDbDecimal(_ThdU12) + ", " + DbMgr.formatDbDecimal(_ThdU23) + ", " + DbMgr.formatDbDecimal(_ThdU31) + ", " + DbMgr.formatDbDecimal(_ThdV1) + ", " + DbMgr.formatDbDecimal(_ThdV2) + ", " + DbMgr.formatDbDecimal(_ThdV3) + ", " + DbMgr.formatDbDecimal(_CTRatio) + ", " + DbMgr.formatDbDecimal(_VTRatio) + ", " + DbMgr.formatDbDecimal(_KwhBefore) + ", " + DbMgr.formatDbDecimal(_KwhAfter) + ", " + DbMgr.formatDbDecimal(_KwhDiff) + ", " + DbMgr.formatDbDecimal(_Reserve01) + ", " + DbMgr.formatDbDecimal(_Reserve02) + ", " + DbMgr.formatDbDecimal(_Reserve03) + ", " + DbMgr.formatDbDecimal(_Reserve04) + ", " + DbMgr.formatDbDecimal(_Reserve05) + ", " + DbMgr.formatDbDecimal(_Reserve06) + ", " + DbMgr.formatDbDecimal(_Reserve07) + ", " + DbMgr.formatDbDecimal(_Reserve08) + ")";

            // Executes the insert on the caller's connection.
            ret = pConn.exeNonQuery(sql);

            return ret;
        }

        /// <summary>
        /// 更新一行
        /// </summary>
        public int update()
        {
            string sql;

            int ret = 0;
            // Rewrites every column, including both key columns with their own current values, so
            // this method cannot change a row's key. The WHERE clause uses the current _MeterID
            // and _RecordTick. ReadTime is again set to the database's current date, not to
            // _ReadTime.
            sql = " UPDATE records SET  MeterID = " + _MeterID.ToString() + " ,RecordTick = " + DbMgr.formatDbString(_RecordTick) + " ,ReadTime = " + DbMgr.formatDbGetDate() + " ,ReadMinute = " + _ReadMinute.ToString() + " ,ReadQuater = " + _ReadQuater.ToString() + " ,ReadHour = " + _ReadHour.ToString() + " ,Read6Hour = " + _Read6Hour.ToString() + " ,ReadDay = " + _ReadDay.ToString() + " ,ReadWeek = " + _ReadWeek.ToString() + " ,ReadMonth = " + _ReadMonth.ToString() + " ,ReadYear = " + _ReadYear.ToString() + " ,I1 = " + DbMgr.formatDbDecimal(_I1) + " ,I2 = " + DbMgr.formatDbDecimal(_I2) + " ,I3 = " + DbMgr.formatDbDecimal(_I3) + " ,NI = " + DbMgr.formatDbDecimal(_NI) + " ,U12 = " + DbMgr.formatDbDecimal(_U12) + " ,U23 = " + DbMgr.formatDbDecimal(_U23) + " ,U31 = " + DbMgr.formatDbDecimal(_U31) + " ,U1 = " + DbMgr.formatDbDecimal(_U1) + " ,U2 = " + DbMgr.formatDbDecimal(_U2) + " ,U3 = " + DbMgr.formatDbDecimal(_U3) + " ,F = " + DbMgr.formatDbDecimal(_F) + " ,Demand = " + DbMgr.formatDbDecimal(_Demand) + " ,KWh_Plus = " + DbMgr.formatDbDecimal(_KWh_Plus) + " ,KWh_Minus = " + DbMgr.formatDbDecimal(_KWh_Minus) + " ,KVarh_Plus = " + DbMgr.formatDbDecimal(_KVarh_Plus) + " ,KVarh_Minus = " + DbMgr.formatDbDecimal(_KVarh_Minus) + " ,KVAh = " + DbMgr.formatDbDecimal(_KVAh) + " ,KW = " + DbMgr.formatDbDecimal(_KW) + " ,KW1 = " + DbMgr.formatDbDecimal(_KW1) + " ,KW2 = " + DbMgr.formatDbDecimal(_KW2) + " ,KW3 = " + DbMgr.formatDbDecimal(_KW3) + " ,KVar = " + DbMgr.formatDbDecimal(_KVar) + " ,KVar1 = " + DbMgr.formatDbDecimal(_KVar1) + " ,KVar2 = " + DbMgr.formatDbDecimal(_KVar2) + " ,KVar3 = " + DbMgr.formatDbDecimal(_KVar3) + " ,KVA = " + DbMgr.formatDbDecimal(_KVA) + " ,KVA1 = " + DbMgr.formatDbDecimal(_KVA1) + " ,KVA2 = " + DbMgr.formatDbDecimal(_KVA2) + " ,KVA3 = " + DbMgr.formatDbDecimal(_KVA3) + " ,PF = " + DbMgr.formatDbDecimal(_PF) + " ,PF1 = " + DbMgr.formatDbDecimal(_PF1) + " ,PF2 = " + DbMgr.formatDbDecimal(_PF2) + " ,PF3 = " + DbMgr.formatDbDecimal(_PF3) + " ,ThdI1 = " + DbMgr.formatDbDecimal(_ThdI1) + " ,ThdI2 = " + DbMgr.formatDbDecimal(_ThdI2) + " ,ThdI3 = " + DbMgr.formatDbDecimal(_ThdI3) + " ,ThdIn = " + DbMgr.formatDbDecimal(_ThdIn) + " ,ThdU12 = " + DbMgr.formatDbDecimal(_ThdU12) + " ,ThdU23 = " + DbMgr.formatDbDecimal(_ThdU23) + " ,ThdU31 = " + DbMgr.formatDbDecimal(_ThdU31) + " ,ThdV1 = " + DbMgr.formatDbDecimal(_ThdV1) + " ,ThdV2 = " + DbMgr.formatDbDecimal(_ThdV2) + " ,ThdV3 = " + DbMgr.formatDbDecimal(_ThdV3) + " ,CTRatio = " + DbMgr.formatDbDecimal(_CTRatio) + " ,VTRatio = " + DbMgr.formatDbDecimal(_VTRatio) + " ,KwhBefore = " + DbMgr.formatDbDecimal(_KwhBefore) + " ,KwhAfter = " + DbMgr.formatDbDecimal(_KwhAfter) + " ,KwhDiff = " + DbMgr.formatDbDecimal(_KwhDiff) + " ,Reserve01 = " + DbMgr.formatDbDecimal(_Reserve01) + " ,Reserve02 = " + DbMgr.formatDbDecimal(_Reserve02) + " ,Reserve03 = " + DbMgr.formatDbDecimal(_Reserve03) + " ,Reserve04 = " + DbMgr.formatDbDecimal(_Reserve04) + " ,Reserve05 = " + DbMgr.formatDbDecimal(_Reserve05) + " ,Reserve06 = " + DbMgr.formatDbDecimal(_Reserve06) + " ,Reserve07 = " + DbMgr.formatDbDecimal(_Reserve07) + " ,Reserve08 = " + DbMgr.formatDbDecimal(_Reserve08) + " WHERE MeterID = " + _MeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(_RecordTick);

            // Returns whatever exeNonQuery returns. A key with no matching row raises nothing
            // here.
            ret = DbMgr.exeNonQuery(sql);
            return ret;
        }

        public int update(Connection pConn)
        {
            string sql;

            int ret = 0;
            // Same statement as the DbMgr overload, run on the caller's connection below.
            sql = " UPDATE records SET  MeterID = " + _MeterID.ToString() + " ,RecordTick = " + DbMgr.formatDbString(_RecordTick) + " ,ReadTime = " + DbMgr.formatDbGetDate() + " ,ReadMinute = " + _ReadMinute.ToString() + " ,ReadQuater = " + _ReadQuater.ToString() + " ,ReadHour = " + _ReadHour.ToString() + " ,Read6Hour = " + _Read6Hour.ToString() + " ,ReadDay = " + _ReadDay.ToString() + " ,ReadWeek = " + _ReadWeek.ToString() + " ,ReadMonth = " + _ReadMonth.ToString() + " ,ReadYear = " + _ReadYear.ToString() + " ,I1 = " + DbMgr.formatDbDecimal(_I1) + " ,I2 = " + DbMgr.formatDbDecimal(_I2) + " ,I3 = " + DbMgr.formatDbDecimal(_I3) + " ,NI = " + DbMgr.formatDbDecimal(_NI) + " ,U12 = " + DbMgr.formatDbDecimal(_U12) + " ,U23 = " + DbMgr.formatDbDecimal(_U23) + " ,U31 = " + DbMgr.formatDbDecimal(_U31) + " ,U1 = " + DbMgr.formatDbDecimal(_U1) + " ,U2 = " + DbMgr.formatDbDecimal(_U2) + " ,U3 = " + DbMgr.formatDbDecimal(_U3) + " ,F = " + DbMgr.formatDbDecimal(_F) + " ,Demand = " + DbMgr.formatDbDecimal(_Demand) + " ,KWh_Plus = " + DbMgr.formatDbDecimal(_KWh_Plus) + " ,KWh_Minus = " + DbMgr.formatDbDecimal(_KWh_Minus) + " ,KVarh_Plus = " + DbMgr.formatDbDecimal(_KVarh_Plus) + " ,KVarh_Minus = " + DbMgr.formatDbDecimal(_KVarh_Minus) + " ,KVAh = " + DbMgr.formatDbDecimal(_KVAh) + " ,KW = " + DbMgr.formatDbDecimal(_KW) + " ,KW1 = " + DbMgr.formatDbDecimal(_KW1) + " ,KW2 = " + DbMgr.formatDbDecimal(_KW2) + " ,KW3 = " + DbMgr.formatDbDecimal(_KW3) + " ,KVar = " + DbMgr.formatDbDecimal(_KVar) + " ,KVar1 = " + DbMgr.formatDbDecimal(_KVar1) + " ,KVar2 = " + DbMgr.formatDbDecimal(_KVar2) + " ,KVar3 = " + DbMgr.formatDbDecimal(_KVar3) + " ,KVA = " + DbMgr.formatDbDecimal(_KVA) + " ,KVA1 = " + DbMgr.formatDbDecimal(_KVA1) + " ,KVA2 = " + DbMgr.formatDbDecimal(_KVA2) + " ,KVA3 = " + DbMgr.formatDbDecimal(_KVA3) + " ,PF = " + DbMgr.formatDbDecimal(_PF) + " ,PF1 = " + DbMgr.formatDbDecimal(_PF1) + " ,PF2 = " + DbMgr.formatDbDecimal(_PF2) + " ,PF3 = " + DbMgr.formatDbDecimal(_PF3) + " ,ThdI1 = " + DbMgr.formatDbDecimal(_ThdI1) + " ,ThdI2 = " + DbMgr.formatDbDecimal(_ThdI2) + " ,ThdI3 = " + DbMgr.formatDbDecimal(_ThdI3) + " ,ThdIn = " + DbMgr.formatDbDecimal(_ThdIn) + " ,ThdU12 = " + DbMgr.formatDbDecimal(_ThdU12) + " ,ThdU23 = " + DbMgr.formatDbDecimal(_ThdU23) + " ,ThdU31 = " + DbMgr.formatDbDecimal(_ThdU31) + " ,ThdV1 = " + DbMgr.formatDbDecimal(_ThdV1) + " ,ThdV2 = " + DbMgr.formatDbDecimal(_ThdV2) + " ,ThdV3 = " + DbMgr.formatDbDecimal(_ThdV3) + " ,CTRatio = " + DbMgr.formatDbDecimal(_CTRatio) + " ,VTRatio = " + DbMgr.formatDbDecimal(_VTRatio) + " ,KwhBefore = " + DbMgr.formatDbDecimal(_KwhBefore) + " ,KwhAfter = " + DbMgr.formatDbDecimal(_KwhAfter) + " ,KwhDiff = " + DbMgr.formatDbDecimal(_KwhDiff) + " ,Reserve01 = " + DbMgr.formatDbDecimal(_Reserve01) + " ,Reserve02 = " + DbMgr.formatDbDecimal(_Reserve02) + " ,Reserve03 = " + DbMgr.formatDbDecimal(_Reserve03) + " ,Reserve04 = " + DbMgr.formatDbDecimal(_Reserve04) + " ,Reserve05 = " + DbMgr.formatDbDecimal(_Reserve05) + " ,Reserve06 = " + DbMgr.formatDbDecimal(_Reserve06) + " ,Reserve07 = " + DbMgr.formatDbDecimal(_Reserve07) + " ,Reserve08 = " + DbMgr.formatDbDecimal(_Reserve08) + " WHERE MeterID = " + _MeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(_RecordTick);

            // Executes on the given connection, and its result is returned unchanged.
            ret = pConn.exeNonQuery(sql);
            return ret;
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        public int delete()
        {
            string sql;

            int ret = 0;
            // Deletes by the current key fields only. The object keeps its values afterwards, so a
            // later add would write the same values back, with a fresh ReadTime.
            sql = " DELETE FROM records WHERE MeterID = " + _MeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(_RecordTick);

            // Returns the exeNonQuery result; a missing row is not an error here.
            ret = DbMgr.exeNonQuery(sql);
            return ret;
        }

        /// <summary>
        /// 删除一行
        /// </summary>
        public int delete(Connection pConn)
        {
            string sql;

            int ret = 0;
            // Same DELETE as the DbMgr overload.
            sql = " DELETE FROM records WHERE MeterID = " + _MeterID.ToString() + " AND RecordTick = " + DbMgr.formatDbString(_RecordTick);

            // Executes on the caller's connection.
            ret = pConn.exeNonQuery(sql);
            return ret;
        }

        /// <summary>
        /// 查询某个表，是否有该分表下的指定MeterID数据记录
        /// </summary>
        public bool IsExists(int MeterID)
        {
            // The result is true when at least one row exists for the meter.
            string sql = " SELECT * FROM records WHERE MeterID= " + MeterID.ToString();
            // Fetches every column of every matching row only to count them. The method reads no
            // field of this instance, and inside the body its parameter hides the MeterID
            // property.
            DataTable dt = DbMgr.exeQuery(sql);
            if (dt.Rows.Count >= 1)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Resets the stored values of every records row for the given meter in a single UPDATE,
        /// without loading any object. Record instances already in memory keep their old values
        /// until they are reloaded.
        /// </summary>
        public static void ClearCurrentValue(Int32 MeterID)
        {
            string sql;

            // MeterID is set to its own value, ReadTime to the database date, and each listed
            // column to 0. RecordTick, the ReadMinute to ReadYear columns, CTRatio, VTRatio,
            // KwhBefore, KwhAfter and KwhDiff are not in the list and keep their values. Every row
            // with this MeterID is changed, whatever its RecordTick.
            sql = " UPDATE records SET  MeterID = " + MeterID.ToString() + " ,ReadTime = " + DbMgr.formatDbGetDate() + " ,I1 = 0 ,I2 = 0 ,I3 = 0 ,NI = 0 ,U12 = 0 ,U23 = 0 ,U31 = 0 ,U1 = 0 ,U2 = 0 ,U3 = 0 ,F = 0 ,KW = 0 ,KVar = 0 ,KVA = 0 ,PF = 0 ,Demand = 0 ,KW1 = 0 ,KW2 = 0 ,KW3 = 0 ,KVar1 = 0 ,KVar2 = 0 ,KVar3 = 0 ,KVA1 = 0 ,KVA2 = 0 ,KVA3 = 0 ,PF1 = 0 ,PF2 = 0 ,PF3 = 0 ,ThdI1 = 0 ,ThdI2 = 0 ,ThdI3 = 0 ,ThdIn = 0 ,ThdU12 = 0 ,ThdU23 = 0 ,ThdU31 = 0 ,ThdV1 = 0 ,ThdV2 = 0 ,ThdV3 = 0 ,Reserve01 = 0 ,Reserve02 = 0 ,Reserve03 = 0 ,Reserve04 = 0 ,Reserve05 = 0 ,Reserve06 = 0 ,Reserve07 = 0 ,Reserve08 = 0 ,KWh_Plus = 0 ,KVarh_Plus = 0 ,KVAh = 0 ,KWh_Minus = 0 ,KVarh_Minus = 0 WHERE MeterID = " + MeterID.ToString();

            // The affected-row count is discarded, and any exception goes to the caller.
            DbMgr.exeNonQuery(sql);
        }

        /// <summary>
        /// 返回表结构
        /// </summary>
        public DataTable GetSchema(int MeterID)
        {
            // The result is used for its column layout. The filter on MeterID 0 means it carries
            // the Records columns plus only those rows stored under id 0. The method's parameter
            // plays no part in the query.
            string sql = "SELECT *  FROM Records WHERE MeterID = 0 ORDER BY MeterID ";
            DataTable dt = DbMgr.exeQuery(sql);
            // NewRow returns a row with the table's columns set to their defaults. Only the two
            // key columns are filled below; every other column keeps its default.
            DataRow dr = dt.NewRow();
            dr["MeterID"] = MeterID;
            // The tick is the current local time's DateTime.Ticks written as a decimal string. Two
            // calls within the same tick produce the same key.
            dr["RecordTick"] = DateTime.Now.Ticks.ToString();
            // The row is added to the in-memory DataTable only; nothing is written to the
            // database.
            dt.Rows.Add(dr);
            return dt;
        }

        /// <summary>
        /// 是否存在表
        /// </summary>
        /// <param name="pDate"></param>
        public static bool IsTableExists(DateTime pDate)
        {
            try
            {
                // The name is "record_" followed by a four-digit year and a two-digit month, so a
                // July date gives a name ending in "07". The en-US culture pins the calendar and
                // digits, so the name does not depend on the thread's current culture.
                string tableName = "record_" + pDate.ToString("yyyyMM", new CultureInfo("en-US"));

                string sql;
                DataTable dtt;
                // The check depends on DbMgr.DBProvider. MySQL uses SHOW TABLES; every other
                // provider queries INFORMATION_SCHEMA.TABLES.
                if (DbMgr.DBProvider == enumDBProviderType.MySqlProvider)
                {
                    // The name is used as a LIKE pattern, and in that pattern "_" matches any
                    // single character. Any row returned counts as the table existing.
                    sql = "show tables like " + DbMgr.formatDbString(tableName);

                    dtt = DbMgr.exeQuery(sql);

                    if (dtt.Rows.Count >= 1)
                    {
                        // The DataTable is disposed on each path before the method returns.
                        dtt.Dispose();
                        return true;
                    }
                    else
                    {
                        dtt.Dispose();
                        return false;
                    }
                }
                else
                {
                    // COUNT(*) returns a single row, so the answer lies in that row's value, not
                    // in the row count. A count above zero means at least one table name matched
                    // the pattern.
                    sql = "SELECT     COUNT(*) AS countTable " +
                            " FROM         INFORMATION_SCHEMA.TABLES " +
                            " WHERE     (TABLE_NAME LIKE " + DbMgr.formatDbString(tableName) + ")";
                    dtt = DbMgr.exeQuery(sql);
                    // An empty result is treated as "no table", just as a count of zero is.
                    if (dtt.Rows.Count >= 1)
                    {
                        // The count is read from the first cell by position and converted through
                        // CATConvert.
                        if (CATConvert.ToInt(dtt.Rows[0][0]) > 0)
                        {
                            dtt.Dispose();
                            return true;
                        }
                        else
                        {
                            dtt.Dispose();
                            return false;
                        }
                    }
                    else
                    {
                        dtt.Dispose();
                        return false;
                    }
                }
            }
            catch
            {
                // Any exception, whether from the connection, the query or the conversion, is
                // reported as false. A failed check therefore looks the same as a missing table.
                return false;
            }
        }
        /// <summary>
        /// 查询Table
        /// </summary>
        public static DataTable GetTableExists()
        {
            try
            {
                string sql;
                // Both branches return one column of table names, but under different headers.
                // MySQL's SHOW TABLES names its column after the database, while the other branch
                // uses TABLE_NAME. Callers should read the column by position.
                if (DbMgr.DBProvider == enumDBProviderType.MySqlProvider)
                {
                    // The "_" is escaped, so the live "records" table is not listed, as in the
                    // other branch.
                    sql = "show tables like 'record\\_%'";
                    // The result goes straight back to the caller, who then owns it.
                    return DbMgr.exeQuery(sql);
                }
                else
                {
                    // An unescaped "_" in LIKE matches any character, so 'record_%' would also
                    // match "records". The explicit <> 'records' test leaves it out.
                    sql = "SELECT     TABLE_NAME " +
                            " FROM         INFORMATION_SCHEMA.TABLES " +
                            " WHERE     (TABLE_NAME LIKE 'record_%') and TABLE_NAME <> 'records'";

                    return DbMgr.exeQuery(sql);
                }
            }
            catch
            {
                // Any failure returns null rather than an empty table, so callers must check for
                // null before reading rows.
                return null;
            }
        }
        /// <summary>
        /// 删除表
        /// </summary>
        public static void DropTable(ListView tableList)
        {
            // The empty catch below swallows every error. The first DROP that throws ends the
            // loop, so later checked tables are not dropped, and the caller gets no signal either
            // way.
            try
            {
                string sql;
                // Walks every item in the list, but only acts on the checked ones.
                foreach (ListViewItem lvi in tableList.Items)
                {
                    // The text goes into the DROP statement without quoting, so only names made
                    // entirely of word characters (letters, digits, underscore) are used. Items
                    // whose text has spaces, dots or quotes are skipped silently.
                    if (lvi.Checked == true && Regex.IsMatch(lvi.Text, @"^\w+$"))
                    {
                        // Drops whichever table the text names, not only record_ tables. What ends
                        // up in the list decides what is dropped.
                        sql = "DROP TABLE " + lvi.Text;

                        // The DROP is sent through exeQuery, and its returned table is ignored.
                        DbMgr.exeQuery(sql);
                    }
                }
            }
            catch
            { }
        }
    }
}
