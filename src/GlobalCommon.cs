/*
 * Polls every active meter over serial Modbus RTU loops on a background thread, decodes the
 * holding registers into values, and keeps a current, maximum and minimum record per meter in
 * static dictionaries keyed by MeterID. StartReadData loads meter types, meters and alarms, opens
 * one master per loop and starts ReadData; StopReadData clears the run flag, waits for that thread
 * to exit and then disposes the masters. ReadData reads each meter's register blocks through
 * ReadCoil and hands the result to SaveData. SaveData fills the current record and, if enabled,
 * upserts a live row in the records table. It then runs AlarmProcess and, while HardLockType is
 * positive, appends a row per record interval to a monthly record_ table that it creates on
 * demand. In simulation mode SaveDataSimulate replaces the serial path with generated values, and
 * alarm transitions are raised through OnAlarm on short-lived threads.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using Modbus.Device;
using System.IO.Ports;
using ITCAT.CATCommon;
using System.Data;
using System.Threading;
using System.Windows.Forms;
using System.Configuration;
using System.Runtime.Remoting.Messaging;
using System.Net.Sockets;
using System.ServiceProcess;
using System.Media;
using System.Drawing;
using System.Globalization;
using System.Management;

namespace velleTo
{
    /// <summary>
    /// Static hub for the polling engine. StartReadData must run before ReadData, SaveData or
    /// AlarmProcess, because those index the per-meter dictionaries by MeterID and throw for a
    /// meter that was not loaded there.
    /// </summary>
    public class GlobalCommon
    {
        #region delegate event
        /// <summary>
        /// Signature of OnAlarm subscribers; AlarmAlert always passes null as the sender and wraps
        /// a MessageAlarm in AlarmArgs.
        /// </summary>
        public delegate void AlarmHandler(object myObject, AlarmArgs myArgs);
        #endregion

        #region event

        /// <summary>
        /// Backing delegate for OnAlarm. AlarmAlert invokes it directly, so it must be non-null by
        /// then; StartReadData subscribes the empty GlobalCommon_OnAlarm to make sure it is.
        /// </summary>
        private static AlarmHandler _onAlarm;
        /// <summary>
        /// Explicit accessors let AlarmAlert invoke the field itself.
        /// MethodImplOptions.Synchronized on static accessors takes a lock on the GlobalCommon
        /// type, so concurrent subscribe and unsubscribe calls are serialized.
        /// </summary>
        public static event AlarmHandler OnAlarm
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { _onAlarm += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _onAlarm -= value; }
        }

        #endregion

        /// <summary>
        /// Request kinds numbered in steps of 100.
        /// </summary>
        public enum MSG_TYPE
        {
            REQ_DATA = 100,
            REQ_STATUS = 200,
            REQ_LOGIN = 300,
            REQ_GRAPH = 400,
            REQ_HARMONIC = 500,
        };

        #region attributes
        /// <summary>
        /// True until ReadData finishes its first full pass over all meters. While it is true,
        /// SaveData skips max/min tracking and SaveDataSimulate writes no live row; at the end of
        /// that pass ReadData seeds _MaxRecords and _MinRecords by copying the current records and
        /// then clears it.
        /// </summary>
        public static bool _FirstTime = true;
        private static string _EventSource = "MCS_DRAVEVIO";
        private static string _EventLog = "MCS_DRAVEVIO";

        private static Queue<DataItem> _OnQueue = null;
        /// <summary>
        /// Run flag for the polling thread. StartReadData sets it and StopReadData clears it;
        /// ReadData checks it after each meter and before each pass, so a stop takes effect once
        /// the meter being read is finished.
        /// </summary>
        private static Boolean _IsAlive;
        /// <summary>
        /// Tolerance in percent passed to IsErrorData; set to 80 whenever StartReadData opens the
        /// serial loops (not in simulation).
        /// </summary>
        private static int _PercentError;
        /// <summary>
        /// Last monthly table name used, "record_" plus a four-digit year and two-digit month in
        /// en-US form; recomputed just before each monthly insert by SaveData, SaveDataSimulate and
        /// InsertNullRecord.
        /// </summary>
        private static String _TableName;
        private static DateTime _CurrentDate;
        private static Thread _thReadData;

        /// <summary>
        /// Per-meter reference value array for IsErrorData; null until SaveData's first interval
        /// write for that meter stores that sample's array.
        /// </summary>
        private static Dictionary<int, decimal[]> _OutlierReference = new Dictionary<int, decimal[]>();
        /// <summary>
        /// Consecutive out-of-tolerance count per meter, compared with 3 in SaveData.
        /// </summary>
        private static Dictionary<int, int> _OutlierCount = new Dictionary<int, int>();
        /// <summary>
        /// Time of the last row written to the monthly table per meter, with DateTime.MinValue
        /// meaning none yet. Data rows and InsertNullRecord's null rows both advance it, so they
        /// share one interval clock.
        /// </summary>
        private static Dictionary<int, DateTime> _LastRecordTime = new Dictionary<int, DateTime>();
        private static Dictionary<int, StringBuilder> _CurData = new Dictionary<int, StringBuilder>();
        private static Dictionary<int, StringBuilder> _CurHarmonic = new Dictionary<int, StringBuilder>();
        /// <summary>
        /// Per-meter Meter objects holding IsAccess and KwhNow. KwhNow is the energy baseline from
        /// the previous interval row: it becomes KwhBefore and is then replaced by the current
        /// KWh_Plus.
        /// </summary>
        private static Dictionary<int, Meter> _StatusMeter = new Dictionary<int, Meter>();
        /// <summary>
        /// MeterTypeID to MeterType with value types and read sequences already loaded; ReadData
        /// and SaveData cast entries out of it without reloading.
        /// </summary>
        private static Hashtable _HMeterType;

        /// <summary>
        /// Fixed en-US culture so table names use Gregorian year digits and energy values are
        /// written with a dot decimal separator whatever the machine locale is.
        /// </summary>
        static CultureInfo _cul = new CultureInfo("en-US");

        #endregion

        #region property
        /// <summary>
        /// SaveData writes interval rows to the monthly table only when this is greater than zero;
        /// the live row and alarm checks do not depend on it.
        /// </summary>
        public static int HardLockType = 0;
        public static bool IsLock = false;
        /// <summary>
        /// In demo mode a new monthly table is not created once the countTable registry counter is
        /// at least 1; the sample is then dropped before _LastRecordTime moves, so the check
        /// repeats on later samples.
        /// </summary>
        public static bool IsDemo = false;
        public static int iCountDEMO = 0;
        /// <summary>
        /// Selects SaveDataSimulate instead of serial reads. It must be set before StartReadData,
        /// which opens no ports when it is true.
        /// </summary>
        public static bool IsSimulate = false;
        /// <summary>
        /// Set from the UpdateCurrentRecord app setting in StartReadData; enables the live upsert
        /// into the records table.
        /// </summary>
        private static bool IsUpdateCurrentRecord = false;

        /// <summary>
        /// Per-meter StorageRecord whose Data table holds a single row with one column per value
        /// mapping. SaveData, AlarmProcess and SaveDataSimulate all read and write Rows[0] by
        /// column name.
        /// </summary>
        public static Dictionary<int, StorageRecord> _CurRecords = new Dictionary<int, StorageRecord>();
        /// <summary>
        /// Running maximum and minimum per meter and column, first copied from _CurRecords after
        /// the first full pass and afterwards only widened by SaveData.
        /// </summary>
        public static Dictionary<int, StorageRecord> _MaxRecords = new Dictionary<int, StorageRecord>();
        public static Dictionary<int, StorageRecord> _MinRecords = new Dictionary<int, StorageRecord>();
        /// <summary>
        /// Alarms keyed by AlarmID. AlarmProcess walks all of them for every sample and acts only
        /// on those whose MeterID matches the sample's meter.
        /// </summary>
        public static Dictionary<int, Alarm> _Alarms = new Dictionary<int, Alarm>();
        /// <summary>
        /// One Modbus RTU master per loop, keyed by LoopID. A loop whose port failed to open has no
        /// entry.
        /// </summary>
        public static Dictionary<int, ModbusSerialMaster> _Bus = new Dictionary<int, ModbusSerialMaster>();
        #endregion

        #region method
        /// <summary>
        /// Resets all per-meter state, opens the serial loops and starts the polling thread. Any
        /// exception ends the setup early and is shown in a message box. A duplicate MeterID or
        /// AlarmID makes Dictionary.Add throw, so the polling thread is never started.
        /// </summary>
        public static void StartReadData()
        {
            try
            {
                _OnQueue = new Queue<DataItem>();
                _IsAlive = true;
                _CurrentDate = DateTime.Now;
                // Only the exact string "1" turns the live upsert on; a missing key reads as null
                // and leaves it off.
                if (ConfigurationSettings.AppSettings["UpdateCurrentRecord"] == "1")
                {
                    IsUpdateCurrentRecord = true;
                }
                else
                {
                    IsUpdateCurrentRecord = false;
                }


                // Makes _onAlarm non-null before AlarmAlert can invoke it. Each call to
                // StartReadData adds the handler once more.
                OnAlarm += GlobalCommon_OnAlarm;
                _HMeterType = new Hashtable();
                MeterTypeList mtl = new MeterTypeList();
                // Each meter type's value types and read sequences are loaded once here.
                // Hashtable.Add throws on a repeated MeterTypeID, which aborts the whole start.
                mtl.open();
                for (int i = 0; i < mtl.Count; i++)
                {
                    MeterType mt = mtl[i];
                    mt.LoadValueType();
                    mt.LoadReadSeq();
                    _HMeterType.Add(mt.MeterTypeID, mt);
                }
                // Clearing first lets the Add calls below succeed when StartReadData runs again
                // after StopReadData. Each dictionary then gets exactly one entry per active
                // meter, and lookups for any other MeterID throw KeyNotFoundException.
                _OutlierReference.Clear();
                _OutlierCount.Clear();
                _LastRecordTime.Clear();
                _CurData.Clear();
                _CurHarmonic.Clear();
                _StatusMeter.Clear();
                _CurRecords.Clear();
                _MaxRecords.Clear();
                _MinRecords.Clear();
                _Alarms.Clear();

                // Each active meter gets fresh state: no outlier reference, count 0, no last
                // record time, and new current, max and min records.
                DataTable dt = new MeterList().openAllActive();

                int iMeterID = 0;
                foreach (DataRow dr in dt.Rows)
                {
                    iMeterID = DbMgr.convertInt(dr["MeterID"]);
                    _OutlierReference.Add(iMeterID, null);
                    _OutlierCount.Add(iMeterID, 0);
                    _LastRecordTime.Add(iMeterID, DateTime.MinValue);
                    _CurData.Add(iMeterID, new StringBuilder());
                    _CurHarmonic.Add(iMeterID, new StringBuilder());
                    _StatusMeter.Add(iMeterID, new Meter(iMeterID));
                    _CurRecords.Add(iMeterID, new StorageRecord(iMeterID));
                    _MaxRecords.Add(iMeterID, new StorageRecord(iMeterID));
                    _MinRecords.Add(iMeterID, new StorageRecord(iMeterID));
                    // At this point _LastRecordTime is MinValue, so this always writes a row of
                    // NULLs that marks the restart in the monthly table.
                    InsertNullRecord(iMeterID);
                }
                // Alarm definitions are loaded once; changes in the database reach AlarmProcess
                // only after StartReadData runs again.
                AlarmList al = new AlarmList();
                foreach (DataRow dr in al.open().Rows)
                {
                    _Alarms.Add(CATConvert.ToInt(dr["AlarmID"]), new Alarm(CATConvert.ToInt(dr["AlarmID"])));
                }

                String PortName;
                int speed;
                Parity para;
                int dbits;
                StopBits sbits;
                SerialPort sp;
                ModbusSerialMaster master;

                // In simulation no port is opened, _Bus keeps whatever it held before and
                // _PercentError keeps its previous value.
                if (!IsSimulate)
                {
                    do
                    {
                        _PercentError = 80;
                        _Bus.Clear();
                        LoopList hw = new LoopList();

                        // One row per enabled loop. Parity and StopBits are cast straight from the
                        // stored integers to the System.IO.Ports enums, for example 0 gives
                        // Parity.None and 1 gives StopBits.One.
                        foreach (DataRow dr2 in hw.openByMeterEnable().Rows)
                        {
                            PortName = dr2["ComPortName"].ToString();
                            speed = DbMgr.convertInt(dr2["BaudRate"]);
                            para = (Parity)DbMgr.convertInt(dr2["Parity"]);
                            dbits = DbMgr.convertInt(dr2["DataBits"]);
                            sbits = (StopBits)DbMgr.convertInt(dr2["StopBit"]);

                            sp = new SerialPort(PortName);
                            sp.BaudRate = speed;
                            sp.DataBits = dbits;
                            sp.Parity = para;
                            sp.StopBits = sbits;
                            // The 200 ms timeouts bound how long a silent meter holds the polling
                            // thread for each request; TryToConnectSerial uses 1000 ms.
                            sp.WriteTimeout = 200;
                            sp.ReadTimeout = 200;
                            try
                            {
                                if (sp.IsOpen)
                                {
                                    sp.Close();
                                }
                                sp.Open();
                                // The RTU master takes over the opened port and retries a failed
                                // request once.
                                master = ModbusSerialMaster.CreateRtu(sp);
                                master.Transport.Retries = 1;
                                // A loop that fails to open gets no entry, so ReadCoil's
                                // _Bus[LoopID] throws KeyNotFoundException for its meters;
                                // ReadCoil's catch turns that into an IsAccess = 'N' update for
                                // each read.
                                _Bus.Add(CATConvert.ToInt(dr2["LoopID"]), master);
                            }
                            catch (System.IO.IOException ex)
                            {
                                // Open errors show a modal box on the calling thread, and the loop
                                // moves on to the next port row.
                                System.Windows.Forms.MessageBox.Show(ex.Message, "MCS_DRAVEVIO");
                            }
                            catch (Exception ex)
                            {
                                System.Windows.Forms.MessageBox.Show(ex.Message, "MCS_DRAVEVIO");
                            }
                        }
                    } while (_IsAlive && _Bus == null);
                }

                if (_IsAlive)
                {
                    _thReadData = new Thread(new ThreadStart(ReadData));
                    _thReadData.Start();
                }
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
        }

        /// <summary>
        /// Polling loop run on _thReadData. The meter list is read once when the thread starts and
        /// ordered by SeqNo, so meters added or deactivated later are not seen until StartReadData
        /// runs again. Each pass reads every meter and then sleeps 100 ms. An exception anywhere
        /// abandons the rest of that pass, waits one second and starts a new pass from the first
        /// meter.
        /// </summary>
        private static void ReadData()
        {
            DateTime CurrentDate = DateTime.Now;
            StringBuilder sb;
            ushort[] Buff = new ushort[0];
            byte Address;
            DataItem mDataitem = null;
            sb = new StringBuilder("SELECT * FROM meter WHERE IsActive='Y' ORDER BY SeqNo");
            DataTable dt = DbMgr.exeQuery(sb.ToString());
            while (_IsAlive)
            {
                try
                {
                    DateTime TimeStart = DateTime.Now;
                    _CurrentDate = DateTime.Now;

                    if (!IsSimulate)
                    {
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            int MTypeID = CATConvert.ToInt(dr["MeterTypeID"]);
                            // byte.Parse throws for an address outside 0–255 or a non-numeric one,
                            // which ends the pass in the outer catch.
                            Address = byte.Parse(dr["Address"].ToString());
                            // A MeterTypeID missing from _HMeterType yields null, and the next
                            // line then throws, ending the pass.
                            MeterType mt = (MeterType)_HMeterType[MTypeID];
                            int LoopID = CATConvert.ToInt(dr["LoopID"]);

                            // The DataItem gets one RawData slot per read sequence of the meter
                            // type.
                            mDataitem = new DataItem(DbMgr.convertInt(dr["MeterID"]), mt.MeterTypeID, mt.ReadSeqCount);
                            int j;
                            // One holding-register read per read sequence. A failed read returns
                            // null and is stored as a RawItem with that buffer, so the item still
                            // goes to SaveData, where a false ProcessData result takes the null
                            // path.
                            for (j = 0; j < mt.ReadSeqCount; j++)
                            {
                                ReadSeq rs = mt.getReadSeq(j);
                                Buff = ReadCoil(mDataitem, LoopID, Address, rs.StartAddress, rs.Quantity);
                                RawItem ri = new RawItem(rs.StartAddress, Buff);
                                mDataitem.RawData[j] = ri;
                            }

                            if (j == mt.ReadSeqCount)
                            {
                                // ReadTime is taken after the last block is read and later feeds
                                // RecordTick and the time-bucket columns.
                                mDataitem.ReadTime = DateTime.Now;
                                SaveData(mDataitem);
                            }

                            // Short pause between meters on the shared buses.
                            Thread.Sleep(2);
                            // Stop check between meters; the thread exits without finishing the
                            // pass or running the first-pass seeding.
                            if (!_IsAlive)
                            {
                                return;
                            }
                        }
                    }
                    else
                    {
                        // One simulated meter per second, so a pass takes roughly one second per
                        // active meter.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            SaveDataSimulate(DbMgr.convertInt(dr["MeterID"]));
                            Thread.Sleep(1000);
                            if (!_IsAlive)
                            {
                                return;
                            }
                        }
                    }

                    if (_FirstTime)
                    {
                        // After the first complete pass, every column of each current record is
                        // copied into its max and min records. From then on SaveData only moves
                        // them when a new value is strictly higher or lower.
                        foreach (StorageRecord sr in _CurRecords.Values)
                        {
                            foreach (DataColumn cl in _CurRecords[sr.MeterID].Data.Columns)
                            {
                                _MaxRecords[sr.MeterID].Data.Rows[0][cl.ColumnName] = _CurRecords[sr.MeterID].Data.Rows[0][cl.ColumnName];
                            }
                            foreach (DataColumn cl2 in _CurRecords[sr.MeterID].Data.Columns)
                            {
                                _MinRecords[sr.MeterID].Data.Rows[0][cl2.ColumnName] = _CurRecords[sr.MeterID].Data.Rows[0][cl2.ColumnName];

                            }
                        }
                        _FirstTime = false;
                    }
                }
                catch (Exception e)
                {
                    Thread.Sleep(TimeSpan.FromSeconds(1));
                    continue;
                }
                Thread.Sleep(TimeSpan.FromMilliseconds(100));
            }
        }

        /// <summary>
        /// Decodes one polled sample into the meter's current record and the database. The steps
        /// run in order: reject an unusable sample with a null row, mark the meter reachable,
        /// decode each value type, update max/min, optionally upsert the live row, run alarms, then
        /// at most once per interval write the monthly row and the new KwhNow baseline. Any
        /// exception is swallowed after a one-second sleep on the polling thread, skipping the
        /// steps after it.
        /// </summary>
        private static void SaveData(DataItem item)
        {
            TimeSpan compare = new TimeSpan(0, 3, 0);
            StringBuilder sb, sbCol, sbColDup, sbVal, sbValDup;
            MeterType mt;
            Dictionary<int, MeterType> hMeterType = new Dictionary<int, MeterType>();
            int i;
            decimal[] arType;
            decimal oneValue = 0;
            int[] Raw;
            // Interval between monthly rows from the RecordTime registry value: 0 gives 59 s, 1
            // gives 4 min 59 s, 2 gives 14 min 59 s, and any other value keeps 1 min 59 s. The
            // registry is read up to three times per sample, and the 0 case writes "0" back.
            TimeSpan WaitMin = new TimeSpan(0, 1, 59);
            TimeSpan WaitSec = new TimeSpan(0, 0, 5);
            if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "RecordTime")) == 0)
            {
                RegistryMgr.SetRegistry("MCS_DRAVEVIO", "RecordTime", "0");
                WaitMin = new TimeSpan(0, 0, 59);
            }
            else if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "RecordTime")) == 1)
            {
                WaitMin = new TimeSpan(0, 4, 59);
            }
            else if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "RecordTime")) == 2)
            {
                WaitMin = new TimeSpan(0, 14, 59);
            }
            MeterTypeList mtl = new MeterTypeList();
            DataTable dt = mtl.open();
            foreach (DataRow dr in dt.Rows)
            {
                hMeterType.Add(CATConvert.ToInt(dr["MeterTypeID"]), new MeterType(CATConvert.ToInt(dr["MeterTypeID"])));
            }
            dt.Dispose();
            try
            {
                mt = (MeterType)_HMeterType[item.MeterTypeID];
                // When ProcessData fails, every column of the current record is set to DBNull and
                // a null row may go to the monthly table (only if five minutes passed since the
                // last row). Alarms, max/min and the live row are skipped for that sample.
                if (!item.ProcessData())
                {
                    SetCurrentNull(item);
                    InsertNullRecord(item.MeterID);
                    return;
                }


                // Only the first good sample after an outage touches the database; the in-memory
                // flag stops later samples from repeating the UPDATE.
                if (!_StatusMeter[item.MeterID].IsAccess)
                {
                    sb = new StringBuilder("UPDATE meter SET IsAccess = 'Y' WHERE IsAccess = 'N' AND MeterID = " + item.MeterID);
                    DbMgr.exeNonQuery(sb.ToString());
                    _StatusMeter[item.MeterID].IsAccess = true;
                }

                Raw = item.Data;
                // arType is indexed by value-type position i, so the type's ValueTypeCount must
                // not exceed Raw.Length or the store throws IndexOutOfRangeException and the
                // sample is lost.
                arType = new decimal[Raw.Length];

                // sbCol collects "col=value" pairs for the UPDATE, while sbColDup and sbValDup
                // hold parallel column and value lists for the INSERTs. Each entry starts with ",
                // " so they can follow the fixed column lists.
                sbCol = new StringBuilder();
                sbColDup = new StringBuilder();
                sbVal = new StringBuilder();
                sbValDup = new StringBuilder();
                StringBuilder sbNow = new StringBuilder();


                for (i = 0; i < mt.ValueTypeCount; i++)
                {
                    ValueType vt = mt[i];
                    if (vt.IsCalculation)
                    {
                        if (vt.ValueTypeMapping == "VLN")
                        {
                            // Average of the three phase voltages, for example 230, 231 and 232
                            // give 231.
                            oneValue = (_CurRecords[item.MeterID].U1 + _CurRecords[item.MeterID].U2 + _CurRecords[item.MeterID].U3) / 3;

                            _CurRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                            sbColDup.Append(", " + vt.ValueTypeMapping);
                            sbValDup.Append(", " + _CurRecords[item.MeterID].VLN);
                            sbCol.Append(", " + vt.ValueTypeMapping + "=" + oneValue);
                        }
                        if (vt.ValueTypeMapping == "VLL")
                        {
                            oneValue = (_CurRecords[item.MeterID].U12 + _CurRecords[item.MeterID].U23 + _CurRecords[item.MeterID].U31) / 3;

                            _CurRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                            sbColDup.Append(", " + vt.ValueTypeMapping);
                            sbValDup.Append(", " + _CurRecords[item.MeterID].VLL);
                            sbCol.Append(", " + vt.ValueTypeMapping + "=" + oneValue);
                        }
                        if (vt.ValueTypeMapping == "Isys")
                        {
                            oneValue = (_CurRecords[item.MeterID].I1 + _CurRecords[item.MeterID].I2 + _CurRecords[item.MeterID].I3) / 3;
                            _CurRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                            sbColDup.Append(", " + vt.ValueTypeMapping);
                            sbValDup.Append(", " + _CurRecords[item.MeterID].Isys);
                            sbCol.Append(", " + vt.ValueTypeMapping + "=" + oneValue);
                        }

                        // In this branch a stored minimum of exactly 0 counts as unset and takes
                        // the new value, for example min 0 and sample 229 give 229.
                        if (!_FirstTime)
                        {
                            if (CATConvert.ToDecimal(_MaxRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping]) < oneValue)
                            {
                                _MaxRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                                _MaxRecords[item.MeterID].BindData();
                            }

                            if (CATConvert.ToDecimal(_MinRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping]) == 0)
                            {
                                _MinRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                                _MinRecords[item.MeterID].BindData();
                            }

                            if (CATConvert.ToDecimal(_MinRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping]) > oneValue)
                            {
                                _MinRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                                _MinRecords[item.MeterID].BindData();
                            }
                        }
                    }
                    else
                    {
                        if (vt.MeterTypeID == (int)enumMeterType.PM700)
                        {
                            arType[i] = vt.getValuePM700(Raw);
                        }
                        else if (vt.MeterTypeID == (int)enumMeterType.EPM3200 &&
                                    vt.ValueTypeMapping == "PF1")
                        {
                            // Register 34 is read as 16 bits, high bit first. Its low byte
                            // (characters 8–15) gives PF1 and its high byte PF2, each as 8-bit
                            // sign-and-magnitude divided by AdjValue. For example 98 is binary
                            // 0000000001100010; its low byte 01100010 gives +98, and AdjValue 100
                            // then gives 0.98.
                            string sPF1 = BaseConverter.Convert(NumberBases.Decimal, NumberBases.Binary, Raw[34].ToString()).PadLeft(16, '0');
                            arType[i] = ConvertByte2Decimal(sPF1.Substring(8, 8)) / vt.AdjValue;
                        }
                        else if (vt.MeterTypeID == (int)enumMeterType.EPM3200 &&
                                    vt.ValueTypeMapping == "PF2")
                        {
                            string sPF1 = BaseConverter.Convert(NumberBases.Decimal, NumberBases.Binary, Raw[34].ToString()).PadLeft(16, '0');
                            arType[i] = ConvertByte2Decimal(sPF1.Substring(0, 8)) / vt.AdjValue;
                        }
                        else if (vt.MeterTypeID == (int)enumMeterType.EPM3200 &&
                                    vt.ValueTypeMapping == "PF3")
                        {
                            // Register 35 is split the same way: its low byte gives PF3 and its
                            // high byte PF.
                            string sPF1 = BaseConverter.Convert(NumberBases.Decimal, NumberBases.Binary, Raw[35].ToString()).PadLeft(16, '0');
                            arType[i] = ConvertByte2Decimal(sPF1.Substring(8, 8)) / vt.AdjValue;
                        }
                        else if (vt.MeterTypeID == (int)enumMeterType.EPM3200 &&
                                  vt.ValueTypeMapping == "PF")
                        {
                            string sPF1 = BaseConverter.Convert(NumberBases.Decimal, NumberBases.Binary, Raw[35].ToString()).PadLeft(16, '0');
                            arType[i] = ConvertByte2Decimal(sPF1.Substring(0, 8)) / vt.AdjValue;
                        }
                        else if (vt.MeterTypeID == (int)enumMeterType.WM3DP && (vt.ValueTypeMapping == "I1" || vt.ValueTypeMapping == "I2" || vt.ValueTypeMapping == "I3"))
                        {
                            // Register values from 32768 up are taken as two's-complement
                            // negatives, for example 65535 gives -1. Register 112 holds the current
                            // scale code and register 113 the power scale code.
                            arType[i] = WM3DP(Raw[(vt.ArrayIndex + 1)] >= 32768 ? Raw[(vt.ArrayIndex + 1)] - 65536 : Raw[(vt.ArrayIndex + 1)], Raw[112], false);
                        }
                        else if (vt.MeterTypeID == (int)enumMeterType.WM3DP && (vt.ValueTypeMapping == "KW1" || vt.ValueTypeMapping == "KW2" || vt.ValueTypeMapping == "KW3" || vt.ValueTypeMapping == "KVA1" || vt.ValueTypeMapping == "KVA2" || vt.ValueTypeMapping == "KVA3" || vt.ValueTypeMapping == "KVar1" || vt.ValueTypeMapping == "KVar2" || vt.ValueTypeMapping == "KVar3" || vt.ValueTypeMapping == "KW" || vt.ValueTypeMapping == "KVA" || vt.ValueTypeMapping == "KVar" || vt.ValueTypeMapping == "Demand"))
                        {
                            // Power values use the same signed conversion but take their scale
                            // from register 113, and WM3DP divides them by a further 1000.
                            arType[i] = WM3DP(Raw[(vt.ArrayIndex + 1)] >= 32768 ? Raw[(vt.ArrayIndex + 1)] - 65536 : Raw[(vt.ArrayIndex + 1)], Raw[113], true);

                        }
                        else
                        {
                            // All other types decode through the value type's own rule.
                            arType[i] = vt.getValue(Raw);
                        }

                        // Harmonic value types are decoded into arType but never written to the
                        // current record, max/min or any SQL text.
                        if (!vt.IsHarmonic)
                        {
                            // Meter type 20 applies its own scaling per mapping group below. Each
                            // group writes its value into the three SQL builders as well as
                            // oneValue.
                            if (vt.MeterTypeID == 20)
                            {
                                if (vt.ValueTypeMapping == "U1" || vt.ValueTypeMapping == "U2" || vt.ValueTypeMapping == "U3" ||
                                    vt.ValueTypeMapping == "U12" || vt.ValueTypeMapping == "U23" || vt.ValueTypeMapping == "U31")
                                {
                                    // Voltages are stored in tenths, for example raw 2301 gives
                                    // 230.1.
                                    oneValue = arType[i] / 10;
                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }
                                else if (vt.ValueTypeMapping == "I1" || vt.ValueTypeMapping == "I2" || vt.ValueTypeMapping == "I3")
                                {
                                    // The current exponent is the low byte of register 0, read as
                                    // 8-bit sign-and-magnitude, and the value is raw / 10000 ×
                                    // 10^exponent. For example raw 52000 with low byte 00000010
                                    // (+2) gives 5.2 × 100 = 520. The arithmetic is done in double
                                    // and cast back to decimal.
                                    string sEx = BaseConverter.Convert(NumberBases.Decimal, NumberBases.Binary, Raw[0].ToString()).PadLeft(16, '0');
                                    arType[i] = (decimal)(((double)arType[i] / 10000) * Math.Pow(10, (double)ConvertByte2Decimal(sEx.Substring(8, 8))));
                                    oneValue = arType[i];
                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }
                                else if (vt.ValueTypeMapping == "KW1" || vt.ValueTypeMapping == "KW2" ||
                                         vt.ValueTypeMapping == "KW3" ||
                                         vt.ValueTypeMapping == "KVar1" || vt.ValueTypeMapping == "KVar2" ||
                                         vt.ValueTypeMapping == "KVar3" ||
                                         vt.ValueTypeMapping == "KVA1" || vt.ValueTypeMapping == "KVA2" ||
                                         vt.ValueTypeMapping == "KVA3" ||
                                         vt.ValueTypeMapping == "KW" || vt.ValueTypeMapping == "KVar" ||
                                         vt.ValueTypeMapping == "KVA")
                                {
                                    // The power exponent is the high byte of register 1. For
                                    // example raw 12345 with high byte 00000011 (+3) gives 1234.5
                                    // in arType and 1.2345 in oneValue after the division by 1000,
                                    // so IsErrorData compares the value before that division.
                                    string sEx = BaseConverter.Convert(NumberBases.Decimal, NumberBases.Binary, Raw[1].ToString()).PadLeft(16, '0');
                                    arType[i] = (decimal)(((double)arType[i] / 10000) * Math.Pow(10, (double)ConvertByte2Decimal(sEx.Substring(0, 8))));
                                    oneValue = arType[i] / 1000;

                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }
                                if (vt.ValueTypeMapping == "PF1" || vt.ValueTypeMapping == "PF2" ||
                                         vt.ValueTypeMapping == "PF3" ||
                                         vt.ValueTypeMapping == "PF")
                                {
                                    // Power factors are stored in thousandths, for example 985
                                    // gives 0.985.
                                    oneValue = arType[i] / 1000;
                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }
                                if (vt.ValueTypeMapping == "F")
                                {
                                    // Frequency is stored in hundredths, for example 5002 gives
                                    // 50.02.
                                    oneValue = arType[i] / 100;
                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }
                                if (vt.ValueTypeMapping == "KWh_Plus")
                                {
                                    // Energy is stored in hundredths, so KWh_Plus in the current
                                    // record, and from it KwhAfter and KwhNow, are in these units.
                                    oneValue = arType[i] / 100;
                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }
                            }
                            else
                            {
                                if (vt.MeterTypeID == 5)
                                {
                                    if (vt.ValueTypeMapping == "ThdI1" || vt.ValueTypeMapping == "ThdI2" || vt.ValueTypeMapping == "ThdI3" || vt.ValueTypeMapping == "ThdV1" || vt.ValueTypeMapping == "ThdV2" || vt.ValueTypeMapping == "ThdV3")
                                    {
                                        // For type 5 the THD columns store 100 minus the decoded
                                        // value, for example 97 gives 3.
                                        oneValue = 100 - arType[i];
                                        StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                        sbColDup.Append(", " + vt.ValueTypeMapping);
                                        sbValDup.Append(", " + value);
                                        sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                        // The jump skips the generic path below, so the CT-ratio
                                        // and demand exclusions do not apply to these mappings.
                                        goto StoreValue;
                                    }
                                }
                                if (vt.MeterTypeID == (int)enumMeterType.PM720)
                                {
                                    if (vt.ValueTypeMapping == "I1" || vt.ValueTypeMapping == "I2" || vt.ValueTypeMapping == "I3" || vt.ValueTypeMapping == "NI" || vt.ValueTypeMapping == "KW" || vt.ValueTypeMapping == "KVAR" || vt.ValueTypeMapping == "KW1" || vt.ValueTypeMapping == "KW2" || vt.ValueTypeMapping == "KW3")
                                    {
                                        // Listed mappings for this type are doubled, for example
                                        // 41.5 gives 83.
                                        oneValue = arType[i] * 2;
                                        StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                        sbColDup.Append(", " + vt.ValueTypeMapping);
                                        sbValDup.Append(", " + value);
                                        sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                        goto StoreValue;
                                    }
                                }

                                // Demand, kVArh and demand-control values get no column text. They
                                // still reach StoreValue with their own value.
                                oneValue = arType[i];
                                if (vt.ValueTypeID != mt.DemandValueID && vt.ValueTypeID != mt.KVarhValueID &&
                                    vt.ValueTypeID != mt.DemandControlValueID)
                                {
                                    // IsCTratio values are multiplied by arType[1], the decoded
                                    // value of the type's second value type in this sample. That
                                    // entry must have a lower index than i, or it is still 0 and
                                    // the product is 0.
                                    if (vt.IsCTratio)
                                    {
                                        oneValue = arType[i] * arType[1];
                                    }
                                    else
                                    {
                                        oneValue = arType[i];
                                    }

                                    StringBuilder value = new StringBuilder(DbMgr.formatDbDecimal(oneValue));
                                    sbColDup.Append(", " + vt.ValueTypeMapping);
                                    sbValDup.Append(", " + value);
                                    sbCol.Append(", " + vt.ValueTypeMapping + "=" + value);
                                }

                            }
                        // Every non-harmonic value passes through here, including the jumps above.
                        // The current record keeps full decimal precision while the SQL text uses
                        // DbMgr.formatDbDecimal.
                        StoreValue:
                            _CurRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                            if (!_FirstTime)
                            {
                                // Only a strictly greater or smaller value replaces an extreme;
                                // equal values leave the record and skip BindData.
                                if (CATConvert.ToDecimal(_MaxRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping]) < oneValue)
                                {
                                    _MaxRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                                    _MaxRecords[item.MeterID].BindData();
                                }

                                if (CATConvert.ToDecimal(_MinRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping]) > oneValue)
                                {
                                    _MinRecords[item.MeterID].Data.Rows[0][vt.ValueTypeMapping] = oneValue;
                                    _MinRecords[item.MeterID].BindData();
                                }
                            }
                        }
                        // Pauses at least 1 ms per decoded value, so a type with 60 value types
                        // adds at least 60 ms to each meter sample.
                        Thread.Sleep(1);
                    }
                }

                // Called once after every column is set, before the KWh_Plus property is read for
                // the interval row.
                _CurRecords[item.MeterID].BindData();


                // Removes the leading comma of the SET list. If no value produced SQL text, Remove
                // throws on the empty builder, and SaveData's catch then skips alarms and the
                // interval row for this sample.
                sbCol = sbCol.Remove(0, 1);
                if (IsUpdateCurrentRecord)
                {
                    // Second % 2 already covers the even multiples of 5, so this refreshes the
                    // live row in 36 of every 60 seconds: the 30 even seconds plus 5, 15, 25, 35,
                    // 45 and 55.
                    if (DateTime.Now.Second % 5 == 0 || DateTime.Now.Second % 2 == 0)
                    {
                        // The first sample for a meter inserts a full row with time buckets; later
                        // ones update only the values and ReadTime. The buckets use integer
                        // division before the decimal conversion, for example minute 47 gives
                        // ReadQuater 3, hour 13 gives Read6Hour 2, and day 22 gives ReadWeek 3.
                        sb = new StringBuilder(" IF(EXISTS (SELECT * FROM records WHERE MeterID = " + item.MeterID.ToString() + " ))  " +
                            "BEGIN UPDATE records SET " + sbCol + " , ReadTime = " + DbMgr.formatDbDateTime(item.ReadTime) +
                            " WHERE MeterID = " + item.MeterID.ToString() + " END  ELSE  " +
                            "BEGIN  INSERT INTO records (MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater " +
                            ", ReadHour, Read6Hour " + ", ReadDay, ReadWeek " + ", ReadMonth, ReadYear " + sbColDup +
                            ") VALUES(" + item.MeterID + ", '" + item.ReadTime.Ticks + "', " + DbMgr.formatDbDateTime(item.ReadTime) +
                            ", " + item.ReadTime.Minute + ", " + Math.Floor(DbMgr.convertDecimal(item.ReadTime.Minute / 15)) +
                            ", " + item.ReadTime.Hour + ", " + Math.Floor(DbMgr.convertDecimal(item.ReadTime.Hour / 6)) +
                            ", " + item.ReadTime.Day + ", " + Math.Floor(DbMgr.convertDecimal(item.ReadTime.Day / 7)) +
                            ", " + item.ReadTime.Month + ", " + item.ReadTime.Year + sbValDup + ")  END");
                        DbMgr.exeNonQuery(sb.ToString());
                    }
                }

                //ประมวลผล
                AlarmProcess(item, compare);

                // Without a positive HardLockType no outlier tracking, monthly row or KwhNow
                // update happens; only the live row and alarms run.
                if (HardLockType > 0)
                {
                    // A meter with no row yet starts its clock now, so its first data row comes
                    // one interval later.
                    if (_LastRecordTime[item.MeterID] == DateTime.MinValue)
                    {
                        _LastRecordTime[item.MeterID] = DateTime.Now;
                    }

                    if (DateTime.Now - _LastRecordTime[item.MeterID] >= WaitMin)
                    {
                        // The first interval sample becomes the outlier reference.
                        if (_OutlierReference[item.MeterID] == null)
                        {
                            _OutlierReference[item.MeterID] = arType;
                        }
                        // Three out-of-tolerance samples in a row replace the reference; a sample
                        // within the tolerance resets the counter.
                        if (IsErrorData(arType, _OutlierReference[item.MeterID], _PercentError))
                        {
                            _OutlierCount[item.MeterID]++;
                            if (_OutlierCount[item.MeterID] >= 3)
                            {
                                _OutlierReference[item.MeterID] = arType;
                            }
                        }
                        else
                        {
                            _OutlierCount[item.MeterID] = 0;
                        }
                        // The table name follows the current clock rather than ReadTime, so a
                        // sample read just before midnight at month end can go into the next
                        // month's table.
                        _TableName = "record_" + DateTime.Now.ToString("yyyyMM", _cul);
                        // Registry count of monthly tables created so far, used only for the demo
                        // limit and raised by one per table created here.
                        int count = CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "countTable"));
                        if (!IsTableExists(_TableName, DbMgr.DBProvider))
                        {
                            if (IsDemo)
                            {
                                if (count >= 1)
                                {
                                    return;
                                }
                            }
                            // Both create calls swallow their own errors, so a failed CREATE still
                            // raises the count, and the INSERT below then fails into SaveData's
                            // catch.
                            CreateRecordTable(_TableName, DbMgr.DBProvider);
                            CreateIndexTable(_TableName, DbMgr.DBProvider);
                            count++;
                            RegistryMgr.SetRegistry("MCS_DRAVEVIO", "countTable", count.ToString());
                        }

                        // Advanced before the INSERT, so a failed insert still waits a full
                        // interval before the next attempt.
                        _LastRecordTime[item.MeterID] = DateTime.Now;

                        // KwhBefore is the previous interval's baseline, KwhAfter the current
                        // KWh_Plus, and KwhDiff their difference. For example 1200.5 and then
                        // 1212.75 give a KwhDiff of 12.25, formatted to at most two decimals with
                        // a dot separator.
                        sbColDup.Append(", KwhBefore");
                        sbValDup.Append(", " + _StatusMeter[item.MeterID].KwhNow.ToString("##0.##", _cul));
                        sbColDup.Append(", KwhAfter");
                        sbValDup.Append(", " + _CurRecords[item.MeterID].KWh_Plus.ToString("##0.##", _cul));
                        sbColDup.Append(", KwhDiff");
                        sbValDup.Append(", " + (_CurRecords[item.MeterID].KWh_Plus - _StatusMeter[item.MeterID].KwhNow).ToString("###0.##", _cul));

                        // The column list is the fixed time columns plus sbColDup, so every
                        // mapping written above must exist as a column in the monthly table.
                        sb = new StringBuilder("INSERT INTO " + _TableName + " (MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater " +
                        ", ReadHour, Read6Hour " + ", ReadDay, ReadWeek " + ", ReadMonth, ReadYear " + sbColDup + ") VALUES(" + item.MeterID +
                        ", '" + item.ReadTime.Ticks + "', " + DbMgr.formatDbDateTime(item.ReadTime) + ", " + item.ReadTime.Minute +
                        ", " + Math.Floor(DbMgr.convertDecimal(item.ReadTime.Minute / 15)) + ", " +
                        item.ReadTime.Hour + ", " + Math.Floor(DbMgr.convertDecimal(item.ReadTime.Hour / 6)) +
                        ", " + item.ReadTime.Day + ", " + Math.Floor(DbMgr.convertDecimal(item.ReadTime.Day / 7)) + ", " +
                        item.ReadTime.Month + ", " + item.ReadTime.Year + sbValDup + ")");
                        DbMgr.exeNonQuery(sb.ToString());

                        // The new baseline is stored in both the meter table and memory, so the
                        // next interval's KwhBefore equals this KwhAfter.
                        sb = new StringBuilder("UPDATE meter SET KwhNow = " + _CurRecords[item.MeterID].KWh_Plus.ToString("###0.##", _cul)
                            + " WHERE MeterID = " + item.MeterID);
                        DbMgr.exeNonQuery(sb.ToString());
                        _StatusMeter[item.MeterID].KwhNow = _CurRecords[item.MeterID].KWh_Plus;

                        // Forces a full garbage collection once per interval row written.
                        GC.Collect();
                    }
                }
            }
            catch (Exception e)
            {
                // Swallows every failure of the sample; the one-second pause runs on the polling
                // thread and delays the next meter.
                Thread.Sleep(TimeSpan.FromSeconds(1));
            }
        }

        /// <summary>
        /// Scales a signed register value by a code taken from a scale register. The register is
        /// written as hex padded to three digits, and power uses the first digit while current uses
        /// the last. For example 0x123 gives "123", so the power code is 1 and the current code is
        /// 3.
        /// </summary>
        private static decimal WM3DP(int pValue, int inf, Boolean IsPower)
        {
            if (IsPower)
            {
                string temp = System.Convert.ToString(inf, 16).PadLeft(3, '0');
                inf = System.Convert.ToInt32(temp.Substring(0, 1), 16);
            }
            else
            {
                string temp = System.Convert.ToString(inf, 16).PadLeft(3, '0');
                inf = System.Convert.ToInt32(temp.Substring(2, 1), 16);
            }

            decimal returnDecimal = 0;
            // Code mapping: 0 and 3 divide by 1000; 1, 4 and 13 divide by 100; 2, 5, 14 and any
            // other code divide by 10; 6 leaves the value as is. Code 7 multiplies by 10, 8 and 9
            // by 100, 10 by 10 000, 11 by 100 000 and 12 by 1 000 000.
            switch (inf)
            {
                case 0:
                    returnDecimal = pValue / (decimal)1000;
                    break;
                case 1:
                    returnDecimal = pValue / (decimal)100;
                    break;
                case 2:
                    returnDecimal = pValue / (decimal)10;
                    break;
                case 3:
                    returnDecimal = pValue / (decimal)1000;
                    break;
                case 4:
                    returnDecimal = pValue / (decimal)100;
                    break;
                case 5:
                    returnDecimal = pValue / (decimal)10;
                    break;
                case 6:
                    returnDecimal = pValue;
                    break;
                case 7:
                    returnDecimal = pValue / (decimal)100 * 1000;
                    break;
                case 8:
                    returnDecimal = pValue / (decimal)10 * 1000;
                    break;
                case 9:
                    returnDecimal = pValue / (decimal)10 * 1000;
                    break;
                case 10:
                    returnDecimal = pValue / (decimal)100 * 1000000;
                    break;
                case 11:
                    returnDecimal = pValue / (decimal)10 * 1000000;
                    break;
                case 12:
                    returnDecimal = pValue * (decimal)1000000;
                    break;
                case 13:
                    returnDecimal = pValue / (decimal)100;
                    break;
                case 14:
                    returnDecimal = pValue / (decimal)10;
                    break;
                default:
                    returnDecimal = pValue / (decimal)10;
                    break;
            }
            if (IsPower)
            {
                // Power results are divided by another 1000, for example value 1234 with code 6
                // gives 1.234.
                return returnDecimal / 1000;
            }
            else
            {
                return returnDecimal;
            }
        }

        /// <summary>
        /// Checks every alarm against this meter's current record using hysteresis. Each alarm
        /// reads its value-type column before its MeterID is compared, so that column must exist in
        /// this meter's record, or the exception stops the remaining alarms for the sample and
        /// lands in SaveData's catch.
        /// </summary>
        private static void AlarmProcess(DataItem item, TimeSpan WaitMin)
        {
            decimal oneValue;
            foreach (Alarm al in _Alarms.Values)
            {
                oneValue = CATConvert.ToDecimal(_CurRecords[item.MeterID].Data.Rows[0][al.valueType.ValueTypeMapping]);
                // The high side raises when the value is above Hi and clears when it falls below
                // Hi − HysHiAlarm. For example, with Hi 100 and hysteresis 5, 101 raises, 97 keeps
                // it raised and 94 clears it.
                if (!al.IsHiAlarm)
                {
                    if (al.Hi < oneValue)
                    {
                        if (al.MeterID == item.MeterID)
                        {
                            // Each transition first adds a Translog row, then starts a new thread
                            // for AlarmAlert with that row's TranslogID, so listeners do not block
                            // the polling thread.
                            Translog tl = new Translog();
                            tl.AlarmID = al.AlarmID;
                            tl.LogDesc = "";
                            tl.AlarmType = enumAlarmType.AlarmHi;
                            tl.AlarmValue = oneValue;
                            tl.AlarmSetPoint = al.Hi;
                            tl.add();
                            Thread thread = new Thread(new ParameterizedThreadStart(AlarmAlert));
                            thread.Start(new MessageAlarm(tl.TranslogID, ""));
                            // OnHiTime records the last change of the high-side state in either
                            // direction, and the flag is flipped only after the log entry is
                            // added.
                            al.OnHiTime = DateTime.Now;
                            al.IsHiAlarm = true;
                        }
                    }
                }
                else if (al.Hi - al.HysHiAlarm > oneValue)
                {
                    if (al.MeterID == item.MeterID)
                    {
                        Translog tl = new Translog();
                        tl.AlarmID = al.AlarmID;
                        tl.LogDesc = "";
                        tl.AlarmType = enumAlarmType.AlarmNormal;
                        tl.AlarmValue = oneValue;
                        tl.AlarmSetPoint = al.Hi;
                        tl.add();
                        Thread thread = new Thread(new ParameterizedThreadStart(AlarmAlert));
                        thread.Start(new MessageAlarm(tl.TranslogID, ""));
                        al.OnHiTime = DateTime.Now;
                        al.IsHiAlarm = false;
                    }
                }
                // The low side mirrors the high side: it raises below Lo and clears above Lo +
                // HysLoAlarm. For example, with Lo 10 and hysteresis 2, 9 raises, 11 keeps it
                // raised and 13 clears it. The two sides are checked independently on every
                // sample.
                if (!al.IsLoAlarm)
                {
                    if (al.Lo > oneValue)
                    {
                        if (al.MeterID == item.MeterID)
                        {
                            Translog tl = new Translog();
                            tl.AlarmID = al.AlarmID;
                            tl.LogDesc = "";
                            tl.AlarmType = enumAlarmType.AlarmLo;
                            tl.AlarmValue = oneValue;
                            tl.AlarmSetPoint = al.Lo;
                            tl.add();
                            Thread thread = new Thread(new ParameterizedThreadStart(AlarmAlert));
                            thread.Start(new MessageAlarm(tl.TranslogID, ""));
                            al.OnLoTime = DateTime.Now;
                            al.IsLoAlarm = true;
                        }
                    }
                }
                else if (al.Lo + al.HysLoAlarm < oneValue)
                {
                    if (al.MeterID == item.MeterID)
                    {
                        Translog tl = new Translog();
                        tl.AlarmID = al.AlarmID;
                        tl.LogDesc = "";
                        tl.AlarmType = enumAlarmType.AlarmNormal;
                        tl.AlarmValue = oneValue;
                        tl.AlarmSetPoint = al.Lo;
                        tl.add();
                        Thread thread = new Thread(new ParameterizedThreadStart(AlarmAlert));
                        thread.Start(new MessageAlarm(tl.TranslogID, ""));
                        al.OnLoTime = DateTime.Now;
                        al.IsLoAlarm = false;
                    }
                }
            }
        }

        /// <summary>
        /// Reads Qty holding registers from one slave on a loop's bus. On success it marks the
        /// current record reachable and returns the registers. On any failure, including a missing
        /// loop entry or a timeout, it writes IsAccess = 'N' to the meter table, clears both
        /// in-memory flags and returns null. If that UPDATE throws, the exception reaches ReadData
        /// and ends the pass.
        /// </summary>
        private static ushort[] ReadCoil(DataItem item, int LoopID, int Address, int Start, int Qty)
        {
            ushort[] Buff1 = null;
            StringBuilder sb;

            try
            {
                // The byte and ushort casts wrap silently for values out of range.
                Buff1 = _Bus[LoopID].ReadHoldingRegisters((byte)Address, (ushort)Start, (ushort)Qty);
                _CurRecords[item.MeterID].IsAccess = true;
                return Buff1;
            }
            catch (Exception e)
            {
                sb = new StringBuilder("UPDATE meter SET IsAccess = 'N' WHERE MeterID = " + item.MeterID);
                DbMgr.exeNonQuery(sb.ToString());
                _StatusMeter[item.MeterID].IsAccess = false;
                _CurRecords[item.MeterID].IsAccess = false;
            }
            return Buff1;
        }

        /// <summary>
        /// Points DbMgr at the database chosen by the Provider app setting and returns
        /// DbMgr.TestConnection(). Provider values other than SQLServer and MySql leave DbMgr's
        /// settings unchanged.
        /// </summary>
        public static bool TestDBConnection()
        {
            enumDBProviderType type = (enumDBProviderType)CATConvert.ToInt(ConfigurationSettings.AppSettings["Provider"]);
            if (type == enumDBProviderType.SQLServer)
            {
                // WaitForStatus has no timeout here, so if the local SQL Server Express service is
                // installed but never reaches Running, this call blocks.
                if (FindService("MSSQL$SQLEXPRESS"))
                {
                    ServiceController ctrl = new ServiceController("MSSQL$SQLEXPRESS");
                    ctrl.WaitForStatus(ServiceControllerStatus.Running);
                }
                // An empty PathDB attaches the .mdf file from the executable's folder, otherwise
                // from the PathDB folder. A missing key returns null, and .Length then throws.
                if (ConfigurationSettings.AppSettings["PathDB"].Length == 0)
                {
                    DbMgr.ConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=" + Application.StartupPath + "\\velleTo_DRAVEVIO.mdf;Integrated Security=True;User Instance=True";
                }
                else
                {
                    DbMgr.ConnectionString = "Data Source=.\\SQLEXPRESS;AttachDbFilename=" + ConfigurationSettings.AppSettings["PathDB"] + "\\velleTo_DRAVEVIO.mdf;Integrated Security=True;User Instance=True";
                }
                DbMgr.DBProvider = enumDBProviderType.SQLServer;
            }
            else if (type == enumDBProviderType.MySql)
            {
                DbMgr.DBProvider = enumDBProviderType.MySql;
                DbMgr.ServerName = ConfigurationSettings.AppSettings["Server"];
                DbMgr.Database = ConfigurationSettings.AppSettings["Database"];
                DbMgr.UserName = ConfigurationSettings.AppSettings["Username"];
                DbMgr.Password = ConfigurationSettings.AppSettings["Password"];
                DbMgr.ConnectionString = DbMgr.CreateConnectionString();
            }
            return DbMgr.TestConnection();
        }

        /// <summary>
        /// Scans all installed services for an exact, case-sensitive name match. Errors are passed
        /// to ErrorMgr and reported as not found.
        /// </summary>
        public static bool FindService(string ServiceName)
        {
            try
            {
                Boolean IsHave = false;
                foreach (ServiceController sc in ServiceController.GetServices())
                {
                    if (sc.ServiceName == ServiceName)
                    {
                        IsHave = true;
                    }
                }
                return IsHave;
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
                return false;
            }

        }
        /// <summary>
        /// Reopens one loop's port with 1000 ms timeouts and two retries and replaces its _Bus
        /// entry. An IOException leaves the entry as it was; other exceptions propagate to the
        /// caller.
        /// </summary>
        private static void TryToConnectSerial(int LoopID)
        {
            Loop hw = new Loop(LoopID);
            SerialPort sp = new SerialPort(hw.ComPortName);
            sp.BaudRate = hw.BaudRate;
            sp.DataBits = hw.DataBits;
            sp.Parity = (Parity)hw.Parity;
            sp.StopBits = (StopBits)hw.StopBit;
            sp.WriteTimeout = 1000;
            sp.ReadTimeout = 1000;
            try
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                sp.Open();
                ModbusSerialMaster master = ModbusSerialMaster.CreateRtu(sp);
                master.Transport.Retries = 2;

                _Bus[LoopID] = master;
            }
            catch (System.IO.IOException ex)
            {
            }
        }
        /// <summary>
        /// Returns true when the table exists under the given provider. Any query error returns
        /// false, which makes callers attempt CREATE TABLE.
        /// </summary>
        public static bool IsTableExists(string TableName, enumDBProviderType type)
        {
            try
            {
                if (type == enumDBProviderType.MySql)
                {
                    string sSql = "show tables like " + DbMgr.formatDbString(TableName);
                    DataTable dt = DbMgr.exeQuery(sSql);
                    if (dt.Rows.Count >= 1)
                    {
                        dt.Dispose();
                        return true;
                    }
                    else
                    {
                        dt.Dispose();
                        return false;
                    }
                }
                else
                {
                    // On SQL Server the count of matching INFORMATION_SCHEMA.TABLES rows decides
                    // the result.
                    string sSql = "SELECT     COUNT(*) AS countTable  FROM         INFORMATION_SCHEMA.TABLES  WHERE     (TABLE_NAME LIKE " + DbMgr.formatDbString(TableName) + ")";
                    DataTable dt = DbMgr.exeQuery(sSql);
                    if (dt.Rows.Count >= 1)
                    {
                        if (CATConvert.ToInt(dt.Rows[0][0]) > 0)
                        {
                            dt.Dispose();
                            return true;
                        }
                        else
                        {
                            dt.Dispose();
                            return false;
                        }
                    }
                    else
                    {
                        dt.Dispose();
                        return false;
                    }
                }

            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a monthly table keyed by MeterID and RecordTick, with time buckets and one
        /// column per value mapping. Any mapping that SaveData or SaveDataSimulate puts into an
        /// INSERT must be a column here, or the insert fails in the caller's catch. Errors here,
        /// including an existing table, are swallowed.
        /// </summary>
        public static void CreateRecordTable(string TableName, enumDBProviderType type)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                sb.Append("CREATE TABLE " + TableName + " ( ");
                sb.Append("MeterID int NOT NULL default '0', ");
                sb.Append("RecordTick varchar(255) NOT NULL default '', ");
                sb.Append("ReadTime datetime NOT NULL default '0000-00-00 00:00:00', ");
                sb.Append("ReadMinute int default '0', ");
                sb.Append("ReadQuater int default '0', ");
                sb.Append("ReadHour int default '0', ");
                sb.Append("Read6Hour int default '0', ");
                sb.Append("ReadDay int default '0', ");
                sb.Append("ReadWeek int default '0', ");
                sb.Append("ReadMonth int default '0', ");
                sb.Append("ReadYear int default '0', ");

                sb.Append("I1 decimal(10,2) default '0.00', ");
                sb.Append("I2 decimal(10,2) default '0.00', ");
                sb.Append("I3 decimal(10,2) default '0.00', ");
                sb.Append("NI decimal(10,2) default '0.00', ");
                sb.Append("U12 decimal(10,2) default '0.00', ");
                sb.Append("U23 decimal(10,2) default '0.00', ");
                sb.Append("U31 decimal(10,2) default '0.00', ");
                sb.Append("U1 decimal(10,2) default '0.00', ");
                sb.Append("U2 decimal(10,2) default '0.00', ");
                sb.Append("U3 decimal(10,2) default '0.00', ");
                sb.Append("F decimal(10,2) default '0.00', ");
                sb.Append("Demand decimal(10,2) default '0.00', ");

                sb.Append("KWh_Plus decimal(30, 2)  , ");
                sb.Append("KWh_Minus decimal(30, 2)  , ");
                sb.Append("KVarh_Plus decimal(30, 2) , ");
                sb.Append("KVarh_Minus decimal(30, 2) , ");
                sb.Append("KVAh decimal(30, 2)  , ");

                sb.Append("KW decimal(10,2) default '0.00', ");
                sb.Append("KW1 decimal(10,2) default '0.00', ");
                sb.Append("KW2 decimal(10,2) default '0.00', ");
                sb.Append("KW3 decimal(10,2) default '0.00', ");

                sb.Append("KVar decimal(10,2) default '0.00', ");
                sb.Append("KVar1 decimal(10,2) default '0.00', ");
                sb.Append("KVar2 decimal(10,2) default '0.00', ");
                sb.Append("KVar3 decimal(10,2) default '0.00', ");

                sb.Append("KVA decimal(10,2) default '0.00', ");
                sb.Append("KVA1 decimal(10,2) default '0.00', ");
                sb.Append("KVA2 decimal(10,2) default '0.00', ");
                sb.Append("KVA3 decimal(10,2) default '0.00', ");

                sb.Append("PF decimal(10,2) default '0.00', ");
                sb.Append("PF1 decimal(10,2) default '0.00', ");
                sb.Append("PF2 decimal(10,2) default '0.00', ");
                sb.Append("PF3 decimal(10,2) default '0.00', ");

                sb.Append("ThdI1 decimal(10,2) default '0.00', ");
                sb.Append("ThdI2 decimal(10,2) default '0.00', ");
                sb.Append("ThdI3 decimal(10,2) default '0.00', ");
                sb.Append("ThdIn decimal(10,2) default '0.00', ");
                sb.Append("ThdU12 decimal(10,2) default '0.00', ");
                sb.Append("ThdU23 decimal(10,2) default '0.00', ");
                sb.Append("ThdU31 decimal(10,2) default '0.00', ");
                sb.Append("ThdV1 decimal(10,2) default '0.00', ");
                sb.Append("ThdV2 decimal(10,2) default '0.00', ");
                sb.Append("ThdV3 decimal(10,2) default '0.00', ");

                sb.Append("CTRatio decimal(10,2) default '0.00', ");
                sb.Append("VTRatio decimal(10,2) default '0.00', ");

                sb.Append("KwhBefore decimal(30, 2) default '0.00', ");
                sb.Append("KwhAfter decimal(30, 2) default '0.00', ");
                sb.Append("KwhDiff decimal(30, 2) default '0.00', ");

                sb.Append("VLN decimal(10,2) default '0.00', ");
                sb.Append("VLL decimal(10,2) default '0.00', ");
                sb.Append("Isys decimal(10,2) default '0.00', ");

                sb.Append("Reserve01 decimal(10,2) default '0.00', ");
                sb.Append("Reserve02 decimal(10,2) default '0.00', ");
                sb.Append("Reserve03 decimal(10,2) default '0.00', ");
                sb.Append("Reserve04 decimal(10,2) default '0.00', ");
                sb.Append("Reserve05 decimal(10,2) default '0.00', ");
                sb.Append("Reserve06 decimal(10,2) default '0.00', ");
                sb.Append("Reserve07 decimal(10,2) default '0.00', ");
                sb.Append("Reserve08 decimal(10,2) default '0.00', ");

                // Two rows for one meter with the same RecordTick string collide on this key.
                sb.Append(" PRIMARY KEY  (MeterID,RecordTick) ");
                sb.Append(") ON [PRIMARY]; ");
                DbMgr.exeNonQuery(sb.ToString());
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Adds a nonclustered index on meter and time buckets that covers the listed value
        /// columns, using SQL Server syntax. Errors are swallowed.
        /// </summary>
        public static void CreateIndexTable(string TableName, enumDBProviderType type)
        {
            try
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("CREATE NONCLUSTERED INDEX [IDX_" + TableName + "_Read] ON [" + TableName + "] (");
                sb.Append("[MeterID]    ASC, ");
                sb.Append("[ReadDay]    ASC, ");
                sb.Append("[ReadHour]   ASC, ");
                sb.Append("[ReadQuater] ASC, ");
                sb.Append("[ReadMinute] ASC ");
                sb.Append(") ");
                sb.Append("INCLUDE ( [KW], ");
                sb.Append("[I1], ");
                sb.Append("[I2], ");
                sb.Append("[I3], ");
                sb.Append("[U1], ");
                sb.Append("[U2], ");
                sb.Append("[U3], ");
                sb.Append("[PF], ");
                sb.Append("[KVar], ");
                sb.Append("[KwhDiff])  ");
                sb.Append("WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, SORT_IN_TEMPDB = OFF, IGNORE_DUP_KEY = OFF, DROP_EXISTING = OFF, ONLINE = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY] ");
                DbMgr.exeNonQuery(sb.ToString());
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// A sample is flagged when any value's absolute size exceeds the reference grown by
        /// PercentErr. Example: reference 100 at 80% gives a limit of 180. Reference must be at
        /// least as long as Raw.
        /// </summary>
        private static Boolean IsErrorData(decimal[] Raw, decimal[] Reference, int PercentErr)
        {
            decimal FullErr;
            for (int i = 0; i < Raw.Length; i++)
            {
                // For example, reference 100 at 80% gives FullErr 180: a raw value of 181 is
                // flagged and −170 is not. Comparing absolute values lets a negative reference
                // work the same way. The first flagged value ends the scan.
                FullErr = ((Reference[i] * PercentErr) / 100) + Reference[i];
                if (Math.Abs(Raw[i]) > Math.Abs(FullErr)) return true;
            }
            return false;
        }

        /// <summary>
        /// Clears the run flag, then waits in 2 ms steps for the polling thread to exit. ReadData
        /// checks the flag only between meters, so the wait can include one meter's reads plus a
        /// one-second error pause, and the caller's thread is blocked meanwhile. The masters are
        /// disposed only after the thread has stopped and stay in _Bus.
        /// </summary>
        public static void StopReadData()
        {
            _IsAlive = false;
            Thread.Sleep(TimeSpan.FromMilliseconds(10));
            if (_thReadData != null)
            {
                while (_thReadData.IsAlive)
                {
                    Thread.Sleep(2);
                }
            }
            foreach (ModbusSerialMaster mst in _Bus.Values)
            {
                mst.Dispose();
            }
        }

        /// <summary>
        /// Reads an 8-character bit string as sign and magnitude: the first bit is the sign and the
        /// next seven the magnitude. For example 00000101 gives 5, 10000101 gives −5 and 10000000
        /// gives 0. Bits must hold at least 8 characters or Substring throws.
        /// </summary>
        private static decimal ConvertByte2Decimal(String Bits)
        {
            String sMagnitude = "0";

            String Sign = Bits.Substring(0, 1);
            String Temp = Bits.Substring(1, 7);
            sMagnitude = BaseConverter.Convert(NumberBases.Binary, NumberBases.Decimal, Temp);
            if (Sign == "0")
            {
                return CATConvert.ToDecimal(sMagnitude);
            }
            else
            {
                return CATConvert.ToDecimal(sMagnitude) * -1;
            }
        }

        /// <summary>
        /// Runs on its own thread per alarm transition and raises OnAlarm on that thread, so
        /// subscribers that touch WinForms controls must marshal to the UI thread. It then plays
        /// alarm.wav from the startup folder when the AlarmSound value under its own registry key
        /// is 1.
        /// </summary>
        private static void AlarmAlert(object pMsgAlarm)
        {
            _onAlarm(null, new AlarmArgs((MessageAlarm)pMsgAlarm));
            if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_ABB", "AlarmSound")) == 1)
            {
                SoundPlayer simpleSound = new SoundPlayer();
                simpleSound.SoundLocation = Application.StartupPath + "\\alarm.wav";
                simpleSound.Play();
            }
        }

        /// <summary>
        /// Empty subscriber that keeps _onAlarm non-null.
        /// </summary>
        static void GlobalCommon_OnAlarm(object myObject, AlarmArgs myArgs)
        {

        }


        /// <summary>
        /// For simulator เก็บค่าใน meter
        /// </summary>
        private static void SaveDataSimulate(int MeterID)
        {
            // Simulation counterpart of SaveData. It fills the current record with random and
            // fixed values, upserts the live row after the first pass, and every record interval
            // appends the current record to the monthly table.
            TimeSpan compare = new TimeSpan(0, 3, 0);
            StringBuilder sb, sbCol, sbColDup, sbVal, sbValDup;
            MeterType mt;
            Dictionary<int, MeterType> hMeterType = new Dictionary<int, MeterType>();
            TimeSpan WaitMin = new TimeSpan(0, 0, 59);
            if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "RecordTime")) == 0)
            {
                RegistryMgr.SetRegistry("MCS_DRAVEVIO", "RecordTime", "0");
                WaitMin = new TimeSpan(0, 0, 59);
            }
            else if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "RecordTime")) == 1)
            {
                WaitMin = new TimeSpan(0, 4, 59);
            }
            else if (CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "RecordTime")) == 2)
            {
                WaitMin = new TimeSpan(0, 14, 59);
            }
            MeterTypeList mtl = new MeterTypeList();
            DataTable dt = mtl.open();
            foreach (DataRow dr in dt.Rows)
            {
                hMeterType.Add(CATConvert.ToInt(dr["MeterTypeID"]), new MeterType(CATConvert.ToInt(dr["MeterTypeID"])));
            }
            dt.Dispose();
            try
            {
                sbCol = new StringBuilder();
                sbColDup = new StringBuilder();
                sbVal = new StringBuilder();
                sbValDup = new StringBuilder();
                StringBuilder sbNow = new StringBuilder();
                Random rand = new Random();
                _CurRecords[MeterID].IsAccess = true;
                // rand.Next(800, 1000) returns 800–999, so currents range from 80.0 to 99.9.
                _CurRecords[MeterID].Data.Rows[0]["I1"] = ((decimal)(rand.Next(800, 1000))) / 10;
                _CurRecords[MeterID].Data.Rows[0]["I2"] = ((decimal)(rand.Next(800, 1000))) / 10;
                _CurRecords[MeterID].Data.Rows[0]["I3"] = ((decimal)(rand.Next(800, 1000))) / 10;
                _CurRecords[MeterID].Data.Rows[0]["NI"] = ((decimal)(rand.Next(800, 1000))) / 10;

                Thread.Sleep(10);

                // Voltages, frequency, power factors and the VLN/VLL averages are fixed values;
                // only currents, demand and powers vary.
                _CurRecords[MeterID].Data.Rows[0]["U12"] = 380;
                _CurRecords[MeterID].Data.Rows[0]["U23"] = 380;
                _CurRecords[MeterID].Data.Rows[0]["U31"] = 380;
                _CurRecords[MeterID].Data.Rows[0]["U1"] = 250;
                _CurRecords[MeterID].Data.Rows[0]["U2"] = 250;
                _CurRecords[MeterID].Data.Rows[0]["U3"] = 250;
                _CurRecords[MeterID].Data.Rows[0]["F"] = 50;
                // rand.Next(1500, 2000) divided by 100 gives values from 15.00 to 19.99.
                _CurRecords[MeterID].Data.Rows[0]["Demand"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                // KwhBefore takes the old KWh_Plus, KWh_Plus becomes the old KwhAfter plus 1, and
                // KwhAfter copies it. For example KWh_Plus 41 and KwhAfter 41 become KwhBefore 41,
                // KWh_Plus 42 and KwhAfter 42, so KwhDiff is 1.
                _CurRecords[MeterID].Data.Rows[0]["KwhBefore"] = CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0]["KWh_Plus"]);
                _CurRecords[MeterID].Data.Rows[0]["KWh_Plus"] = CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0]["KwhAfter"]) + 1;
                _CurRecords[MeterID].Data.Rows[0]["KwhAfter"] = CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0]["KWh_Plus"]);
                _CurRecords[MeterID].Data.Rows[0]["KVarh_Plus"] = 0;
                _CurRecords[MeterID].Data.Rows[0]["KW"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KW1"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KW2"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KW3"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                Thread.Sleep(10);

                _CurRecords[MeterID].Data.Rows[0]["KVar"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KVar1"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KVar2"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KVar3"] = ((decimal)(rand.Next(1500, 2000))) / 100;

                Thread.Sleep(10);

                _CurRecords[MeterID].Data.Rows[0]["KVA"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KVA1"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KVA2"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                _CurRecords[MeterID].Data.Rows[0]["KVA3"] = ((decimal)(rand.Next(1500, 2000))) / 100;
                Thread.Sleep(10);

                _CurRecords[MeterID].Data.Rows[0]["PF"] = 1;
                _CurRecords[MeterID].Data.Rows[0]["PF1"] = 1;
                _CurRecords[MeterID].Data.Rows[0]["PF2"] = 1;
                _CurRecords[MeterID].Data.Rows[0]["PF3"] = 1;

                _CurRecords[MeterID].Data.Rows[0]["KwhDiff"] = CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0]["KwhAfter"]) - CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0]["KwhBefore"]);

                _CurRecords[MeterID].Data.Rows[0]["VLN"] = 250;
                _CurRecords[MeterID].Data.Rows[0]["VLL"] = 380;
                // Before the first full pass ends, nothing is upserted and sbCol and sbVal stay
                // empty, so an interval row written then holds only MeterID and the time columns.
                if (!_FirstTime)
                {
                    foreach (DataColumn col in _CurRecords[MeterID].Data.Columns)
                    {
                        // Every column except the identity and time columns is copied, so the
                        // current record's columns must all exist in the records and monthly
                        // tables.
                        if (col.ColumnName != "MeterID" && col.ColumnName != "RecordTick" && col.ColumnName != "ReadTime" && col.ColumnName != "ReadMinute" && col.ColumnName != "ReadQuater" && col.ColumnName != "ReadHour" && col.ColumnName != "Read6Hour" && col.ColumnName != "ReadDay" && col.ColumnName != "ReadWeek" && col.ColumnName != "ReadMonth" && col.ColumnName != "ReadYear")
                        {
                            sbCol.Append(", " + col.ColumnName);
                            sbVal.Append(", " + DbMgr.formatDbDecimal(CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0][col.ColumnName])));
                            sbNow.Append(", " + col.ColumnName + "=" + DbMgr.formatDbDecimal(CATConvert.ToDecimal(_CurRecords[MeterID].Data.Rows[0][col.ColumnName])));
                        }
                    }

                    sbNow = sbNow.Remove(0, 1);
                    _CurRecords[MeterID].BindData();
                    if (IsUpdateCurrentRecord)
                    {
                        // Same 36-of-60-seconds schedule as in SaveData.
                        if (DateTime.Now.Second % 5 == 0 || DateTime.Now.Second % 2 == 0)
                        {
                            // One captured time keeps ReadTime, RecordTick and the buckets
                            // consistent within the statement.
                            DateTime now = DateTime.Now;
                            sb = new StringBuilder(" IF(EXISTS (SELECT * FROM records WHERE MeterID = " + MeterID.ToString() + " ))  " +
                                "BEGIN UPDATE records SET " + sbNow + " , ReadTime = " + DbMgr.formatDbDateTime(now) +
                                " WHERE MeterID = " + MeterID.ToString() + " END  ELSE  " +
                                "BEGIN  INSERT INTO records (MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater " +
                                ", ReadHour, Read6Hour " + ", ReadDay, ReadWeek " + ", ReadMonth, ReadYear " + sbCol +
                                ") VALUES(" + MeterID.ToString() + ", '" + now.Ticks.ToString() + "', " + DbMgr.formatDbDateTime(now) +
                                ", " + now.Minute.ToString() + ", " + Math.Floor(DbMgr.convertDecimal(now.Minute / 15)).ToString() +
                                ", " + now.Hour.ToString() + ", " + Math.Floor(DbMgr.convertDecimal(now.Hour / 6)).ToString() +
                                ", " + now.Day.ToString() + ", " + Math.Floor(DbMgr.convertDecimal(now.Day / 7)).ToString() +
                                ", " + now.Month.ToString() + ", " + now.Year.ToString() + sbVal + ")  END");
                            DbMgr.exeNonQuery(sb.ToString());
                        }
                    }
                }

                if (_LastRecordTime[MeterID] == DateTime.MinValue)
                {
                    _LastRecordTime[MeterID] = DateTime.Now;
                }

                if (DateTime.Now - _LastRecordTime[MeterID] >= WaitMin)
                {
                    _TableName = "record_" + DateTime.Now.ToString("yyyyMM", _cul);
                    int count = CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "countTable"));
                    if (!IsTableExists(_TableName, DbMgr.DBProvider))
                    {
                        // In simulation the demo table limit is not applied.
                        if (!IsSimulate)
                        {
                            if (IsDemo)
                            {
                                if (count >= 1)
                                {
                                    return;
                                }
                            }
                        }
                        CreateRecordTable(_TableName, DbMgr.DBProvider);
                        CreateIndexTable(_TableName, DbMgr.DBProvider);
                        ++count;
                        RegistryMgr.SetRegistry("MCS_DRAVEVIO", "countTable", count.ToString());
                    }

                    _LastRecordTime[MeterID] = DateTime.Now;
                    // Unlike SaveData, this row reads the clock again for each field instead of
                    // using a captured ReadTime.
                    sb = new StringBuilder("INSERT INTO " + _TableName + " (MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater " +
                    ", ReadHour, Read6Hour " + ", ReadDay, ReadWeek " + ", ReadMonth, ReadYear " + sbCol + ") VALUES(" + MeterID +
                    ", '" + DateTime.Now.Ticks + "', " + DbMgr.formatDbDateTime(DateTime.Now) + ", " + DateTime.Now.Minute +
                    ", " + Math.Floor(DbMgr.convertDecimal(DateTime.Now.Minute / 15)) + ", " +
                    DateTime.Now.Hour + ", " + Math.Floor(DbMgr.convertDecimal(DateTime.Now.Hour / 6)) +
                    ", " + DateTime.Now.Day + ", " + Math.Floor(DbMgr.convertDecimal(DateTime.Now.Day / 7)) + ", " +
                    DateTime.Now.Month + ", " + DateTime.Now.Year + sbVal + ")");
                    DbMgr.exeNonQuery(sb.ToString());

                    // The baseline is persisted with the database's number format instead of
                    // "###0.##".
                    sb = new StringBuilder("UPDATE meter SET KwhNow = " + DbMgr.formatDbDecimal(_CurRecords[MeterID].KWh_Plus) + " WHERE MeterID = " + MeterID);
                    DbMgr.exeNonQuery(sb.ToString());
                    _StatusMeter[MeterID].KwhNow = _CurRecords[MeterID].KWh_Plus;

                    GC.Collect();
                }


            }
            catch (Exception ex)
            {
                Thread.Sleep(TimeSpan.FromSeconds(1));
            }
        }

        /// <summary>
        /// Writes a row with every value column NULL to mark a gap in readings, at most once per
        /// meter every five minutes. It shares _LastRecordTime with data rows, so a null row also
        /// delays the next data row. It creates the month's table when missing but neither checks
        /// the demo limit nor raises countTable.
        /// </summary>
        private static void InsertNullRecord(int MeterID)
        {
            StringBuilder sb;
            TimeSpan WaitMin = new TimeSpan(0, 5, 0);
            if (DateTime.Now - _LastRecordTime[MeterID] >= WaitMin)
            {
                _LastRecordTime[MeterID] = DateTime.Now;
                _TableName = "record_" + DateTime.Now.ToString("yyyyMM", _cul);
                int count = CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "countTable"));
                if (!IsTableExists(_TableName, DbMgr.DBProvider))
                {
                    CreateRecordTable(_TableName, DbMgr.DBProvider);
                    CreateIndexTable(_TableName, DbMgr.DBProvider);
                }
                DateTime now = DateTime.Now;
                // The 38 NULLs pair one-to-one with the 38 value columns listed after ReadYear;
                // adding a column needs another NULL here.
                sb = new StringBuilder("INSERT INTO " + _TableName + " (MeterID, RecordTick, ReadTime, ReadMinute, ReadQuater, ReadHour, " +
                    "Read6Hour, ReadDay, ReadWeek, ReadMonth, ReadYear, VTRatio, CTRatio,  U1, I1, KW1, U2, I2, KW2, U3, I3, KW3, U12, " +
                    "U23, U31, NI, KW, KVA1, KVA2, KVA3, KVA, KVar1, KVar2, KVar3, KVar, Demand, F, PF1, PF2, PF3, PF,  KWh_Plus, KVarh_Plus, " +
                    "VLL, VLN, Isys, KwhBefore, KwhAfter, KwhDiff)  VALUES     ( " + MeterID.ToString() + ", '" + now.Ticks.ToString() + "', " +
                    DbMgr.formatDbDateTime(now) + ", " + now.Minute.ToString() + ", " + Math.Floor(DbMgr.convertDecimal(now.Minute / 15)).ToString() + ", " +
                    now.Hour.ToString() + ", " + Math.Floor(DbMgr.convertDecimal(now.Hour / 6)).ToString() + ", " +
                    now.Day.ToString() + ", " + Math.Floor(DbMgr.convertDecimal(now.Day / 7)).ToString() + ", " + now.Month.ToString() +
                    ", " + now.Year.ToString() + ", NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, " +
                    "NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, " +
                    "NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL, " +
                    "NULL, NULL, NULL, NULL, NULL, NULL, NULL, NULL)");
                DbMgr.exeNonQuery(sb.ToString());
            }
        }

        /// <summary>
        /// Sets every column of the current record to DBNull inside a BeginEdit/EndEdit pair. The
        /// max and min records are left untouched.
        /// </summary>
        private static void SetCurrentNull(DataItem item)
        {
            _CurRecords[item.MeterID].Data.Rows[0].BeginEdit();
            foreach (DataColumn cl in _CurRecords[item.MeterID].Data.Columns)
            {
                _CurRecords[item.MeterID].Data.Rows[0][cl.ColumnName] = DBNull.Value;
            }
            _CurRecords[item.MeterID].Data.Rows[0].EndEdit();
        }

        /// <summary>
        /// ปรับความใหญ่ตัวอักษรบนฟอร์ม
        /// </summary>
        public static void changeFont(Control parent)
        {
            // Walks the control tree recursively, giving buttons 10 pt and every other control 9
            // pt in the same face, with a new Font object per control.
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is Button)
                {
                    ctrl.Font = new Font("Helvetica Neue", 10F, System.Drawing.FontStyle.Regular);
                }
                else
                {
                    ctrl.Font = new Font("Helvetica Neue", 9F, System.Drawing.FontStyle.Regular);
                }
                if (ctrl.Controls.Count > 0)
                {
                    changeFont(ctrl);
                }
            }
        }

        /// <summary>
        /// Counts whole months from date1 to date2 and ignores the day. For example month 1 to
        /// month 3 of the same year gives 2; month 11 to month 2 of the next year gives 0 + 2 − 11
        /// + 12 = 3; equal months give 12 per year of difference, and 0 within the same year.
        /// </summary>
        public static int MonthDiff(DateTime date1, DateTime date2)
        {
            if (date1.Month < date2.Month)
                return (date2.Year - date1.Year) * 12 + date2.Month - date1.Month;
            else
                return (date2.Year - date1.Year - 1) * 12 + date2.Month - date1.Month + 12;
        }




        #endregion
    }
}
