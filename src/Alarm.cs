/*
 * Alarm mirrors one row of the alarm table: the meter and value type it watches, high and low
 * limits with their hysteresis values, and flags and times for an active high or low alarm. Rows
 * are loaded by open or openExist, which run a SELECT and pass the single matching row to
 * BindData. add, update and delete write the current fields back as SQL text. Each database method
 * has a twin that takes a Connection and runs the same statement through it instead of the shared
 * DbMgr. The Meter and ValueType objects are loaded lazily from their ids and cached until the id
 * changes.
 */
using System;
using System.Data;
using ITCAT.CATCommon;

namespace velleTo
{
    public class Alarm
    {
        /// <summary>
        /// Stays zero until a row is bound or add stores the new key; IsDBExist and the WHERE
        /// clauses of update and delete depend on it.
        /// </summary>
        private int _AlarmID;
        private string _AlarmDesc;
        private int _MeterID;
        /// <summary>
        /// Cache for meter, kept in step with _MeterID by the two property setters; null means not
        /// loaded yet.
        /// </summary>
        Meter _Meter;
        private int _ValueTypeID;
        /// <summary>
        /// Cache for valueType, kept in step with _ValueTypeID in the same way.
        /// </summary>
        ValueType _ValueType;
        private decimal _Hi, _Lo, _HysHiAlarm, _HysLoAlarm;
        private bool _IsHiAlarm, _IsLoAlarm;
        /// <summary>
        /// OnHiTime and OnLoTime are not table columns; BindData, add and update never read or
        /// write them.
        /// </summary>
        private DateTime _OnHiTime, _OnLoTime;

        /// <summary>
        /// Leaves every field at its default, so AlarmID is 0 and IsDBExist is false until add
        /// stores a key.
        /// </summary>
        public Alarm()
        { }
        public Alarm(int pAlarmID)
        {
            // Throws CATException when the row is missing, before any of the resets below run.
            open(pAlarmID);
            _OnHiTime = DateTime.MinValue;
            _OnLoTime = DateTime.MinValue;

            // These resets come after open, so an alarm built from an id always starts with both
            // flags false and both times at DateTime.MinValue, whatever IsHiAlarm and IsLoAlarm
            // held in the row.
            _IsHiAlarm = false;
            _IsLoAlarm = false;
        }
        public bool IsDBExist
        {
            // Only the id says whether a row stands behind this object; delete leaves the id in
            // place, so this is still true after a delete.
            get { return _AlarmID > 0; }
        }
        public int AlarmID
        {
            get { return _AlarmID; }
        }

        public String AlarmDesc
        {
            set { _AlarmDesc = value; }
            get { return _AlarmDesc; }
        }

        public Meter meter
        {
            get
            {
                // The first read builds a Meter from _MeterID and keeps it, and later reads return
                // that same object until MeterID is set again.
                if (_Meter == null)
                {
                    // An id of 0 returns null without caching anything, so a later MeterID
                    // assignment still takes effect.
                    if (_MeterID == 0)
                    {
                        return null;
                    }
                    _Meter = new Meter(_MeterID);
                }

                return _Meter;
            }

            set
            {
                // The value must not be null, because its MeterID is read at once to keep the id
                // in step.
                _Meter = value;
                _MeterID = _Meter.MeterID;
            }

        }

       
        public int MeterID
        {
            set 
            { 
                _MeterID = value;
                // Dropping the cached Meter makes the next read of meter load the object for the
                // new id.
                _Meter = null;
            }
            get { return _MeterID; }
        }

        public ValueType valueType
        {
            get 
            {
                // Follows the same lazy pattern as meter: built once from _ValueTypeID, and null
                // while the id is 0.
                if (_ValueType == null)
                {
                    if (_ValueTypeID == 0)
                    {
                        return null;
                    }
                    _ValueType = new ValueType(_ValueTypeID);
                }

                return _ValueType; 
            }

            set
            {
                _ValueType = value;
                _ValueTypeID = _ValueType.ValueTypeID;
            }
        
        }
       
        public int ValueTypeID
        {
            set 
            { 
                _ValueTypeID = value;
                // Clears the cache so that valueType reloads for the new id.
                _ValueType = null;
            }
            get { return _ValueTypeID; }
        }

        public decimal Hi
        {
            set { _Hi = value; }
            get { return _Hi; }
        }

        public decimal Lo
        {
            set { _Lo = value; }
            get { return _Lo; }
        }

        public decimal HysHiAlarm
        {
            set { _HysHiAlarm = value; }
            get { return _HysHiAlarm; }
        }

        public decimal HysLoAlarm
        {
            set { _HysLoAlarm = value; }
            get { return _HysLoAlarm; }
        }

        public bool IsHiAlarm
        {
            set { _IsHiAlarm = value; }
            get { return _IsHiAlarm; }
        }

        public bool IsLoAlarm
        {
            set { _IsLoAlarm = value; }
            get { return _IsLoAlarm; }
        }

        public DateTime OnHiTime
        {
            set { _OnHiTime = value; }
            get { return _OnHiTime; }
        }

        public DateTime OnLoTime
        {
            set { _OnLoTime = value; }
            get { return _OnLoTime; }
        }

       
        /// <summary>
        /// Copies AlarmID and the nine stored columns through CATConvert, so the row must contain
        /// every column named here. _Meter and _ValueType are left as they were, so an object
        /// cached before the call is still returned.
        /// </summary>
        public void BindData(DataRow pRow)
        {
            _AlarmID = CATConvert.ToInt(pRow["AlarmID"]);
	            _AlarmDesc = CATConvert.ToString(pRow["AlarmDesc"]);
	            _MeterID = CATConvert.ToInt(pRow["MeterID"]);
	            _ValueTypeID = CATConvert.ToInt(pRow["ValueTypeID"]);
	            _Hi = CATConvert.ToDecimal(pRow["Hi"]);
	            _Lo = CATConvert.ToDecimal(pRow["Lo"]);
	            _HysHiAlarm = CATConvert.ToDecimal(pRow["HysHiAlarm"]);
	            _HysLoAlarm = CATConvert.ToDecimal(pRow["HysLoAlarm"]);
	            _IsHiAlarm = CATConvert.ToBool(pRow["IsHiAlarm"]);
	            _IsLoAlarm = CATConvert.ToBool(pRow["IsLoAlarm"]);
        }

        public void open(int pAlarmID)
        {
            String lSql;
            // For pAlarmID 5 the text is " SELECT * FROM alarm  WHERE AlarmID = 5"; the id is an
            // int, so only digits and a minus sign reach the query.
            lSql = " SELECT * FROM alarm " +
                        " WHERE AlarmID = " + pAlarmID.ToString();
            DataTable lDt = DbMgr.exeQuery(lSql);
            // Exactly one row is required; zero rows or several rows end in CATException and leave
            // every field as it was.
            if (lDt.Rows.Count == 1)
            {
                this.BindData(lDt.Rows[0]);
            }
            else
            {
                throw new CATException("Not found AlarmID = " + pAlarmID.ToString());
            }
        }

        /// <summary>
        /// Does the same lookup as open(int), but through the caller's Connection.
        /// </summary>
        public void open(int pAlarmID, Connection pConn)
        {
            String lSql;
            lSql = " SELECT * FROM alarm " +
                        " WHERE AlarmID = " + pAlarmID.ToString();
            DataTable lDt = pConn.exeQuery(lSql);
            if (lDt.Rows.Count == 1)
            {
                this.BindData(lDt.Rows[0]);
            }
            else
            {
                throw new CATException("Not found AlarmID = " + pAlarmID.ToString());
            }
        }

        /// <summary>
        /// Works like open but does not throw: it returns false unless exactly one row matches, and
        /// then leaves every field untouched.
        /// </summary>
        public Boolean openExist(int pAlarmID)
        {
            String lSql;
            lSql = " SELECT * FROM alarm " +
                        " WHERE AlarmID = " + pAlarmID.ToString();
            DataTable lDt = DbMgr.exeQuery(lSql);
            if (lDt.Rows.Count == 1)
            {
                this.BindData(lDt.Rows[0]);
                return true;
            }
            else
            {
                return false;
            }
        }

        public Boolean openExist(int pAlarmID, Connection pConn)
        {
            String lSql;
            lSql = " SELECT * FROM alarm " +
                        " WHERE AlarmID = " + pAlarmID.ToString();
            DataTable lDt = pConn.exeQuery(lSql);
            if (lDt.Rows.Count == 1)
            {
                this.BindData(lDt.Rows[0]);
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Inserts the nine data columns and leaves AlarmID to the database. It then stores the key
        /// that DbMgr.exeInsertQuery returns, so an add that returns 12 makes AlarmID 12 and
        /// IsDBExist true.
        /// </summary>
        public int add()
        {
            String lSql;
            int id = 0;
            // The text value goes through formatDbString, and the decimals and flags go through
            // their DbMgr formatters; the two ids are written as plain integer text.
            lSql = "INSERT INTO alarm(AlarmDesc, MeterID, ValueTypeID, Hi, Lo, HysHiAlarm, HysLoAlarm, IsHiAlarm, IsLoAlarm) " +
								    " VALUES(" + DbMgr.formatDbString(_AlarmDesc) + ", " + 
                                                      _MeterID.ToString() + ", " + 
                                                      _ValueTypeID.ToString() + ", " + 
                                                      DbMgr.formatDbDecimal(_Hi) + ", " + 
                                                      DbMgr.formatDbDecimal(_Lo) + ", " + 
                                                      DbMgr.formatDbDecimal(_HysHiAlarm) + ", " + 
                                                      DbMgr.formatDbDecimal(_HysLoAlarm) + ", " + 
                                                      DbMgr.formatDbBool(_IsHiAlarm) + ", " + 
                                                      DbMgr.formatDbBool(_IsLoAlarm) + ")";
            id = DbMgr.exeInsertQuery(lSql);
            _AlarmID = id;
            return id;
        }
        /// <summary>
        /// Runs the same insert through pConn and stores the returned key in the same way.
        /// </summary>
        public int add(Connection pConn)
        {
            String lSql;
            int id = 0;
            lSql = "INSERT INTO alarm(AlarmDesc, MeterID, ValueTypeID, Hi, Lo, HysHiAlarm, HysLoAlarm, IsHiAlarm, IsLoAlarm) " +
								    " VALUES(" + DbMgr.formatDbString(_AlarmDesc) + ", " + 
                                                      _MeterID.ToString() + ", " + 
                                                      _ValueTypeID.ToString() + ", " + 
                                                      DbMgr.formatDbDecimal(_Hi) + ", " + 
                                                      DbMgr.formatDbDecimal(_Lo) + ", " + 
                                                      DbMgr.formatDbDecimal(_HysHiAlarm) + ", " + 
                                                      DbMgr.formatDbDecimal(_HysLoAlarm) + ", " + 
                                                      DbMgr.formatDbBool(_IsHiAlarm) + ", " + 
                                                      DbMgr.formatDbBool(_IsLoAlarm) + ")";
            id = pConn.exeInsertQuery(lSql);
            _AlarmID = id;
            return id;
        }

        /// <summary>
        /// Rewrites all nine data columns and returns whatever DbMgr.exeNonQuery reports. The WHERE
        /// clause uses only _AlarmID, so the object must be opened or added first.
        /// </summary>
        public int update()
        {
            String lSql;
            int lResult = 0;
            lSql = " UPDATE alarm " +
                        " SET " +
					               " AlarmDesc = " + DbMgr.formatDbString(_AlarmDesc) + 
					               " ,MeterID = " + _MeterID.ToString() + 
					               " ,ValueTypeID = " + _ValueTypeID.ToString() + 
					               " ,Hi = " + DbMgr.formatDbDecimal(_Hi) + 
					               " ,Lo = " + DbMgr.formatDbDecimal(_Lo) + 
					               " ,HysHiAlarm = " + DbMgr.formatDbDecimal(_HysHiAlarm) + 
					               " ,HysLoAlarm = " + DbMgr.formatDbDecimal(_HysLoAlarm) + 
					               " ,IsHiAlarm = " + DbMgr.formatDbBool(_IsHiAlarm) + 
					               " ,IsLoAlarm = " + DbMgr.formatDbBool(_IsLoAlarm) + 
                        " WHERE AlarmID = " + _AlarmID.ToString();
            lResult = DbMgr.exeNonQuery(lSql);
            return lResult;
        }
        /// <summary>
        /// Runs the same update as update(), sent through pConn.
        /// </summary>
        public int update(Connection pConn)
        {
            String lSql;
            int lResult = 0;
            lSql = " UPDATE alarm " +
                        " SET " +
					               " AlarmDesc = " + DbMgr.formatDbString(_AlarmDesc) + 
					               " ,MeterID = " + _MeterID.ToString() + 
					               " ,ValueTypeID = " + _ValueTypeID.ToString() + 
					               " ,Hi = " + DbMgr.formatDbDecimal(_Hi) + 
					               " ,Lo = " + DbMgr.formatDbDecimal(_Lo) + 
					               " ,HysHiAlarm = " + DbMgr.formatDbDecimal(_HysHiAlarm) + 
					               " ,HysLoAlarm = " + DbMgr.formatDbDecimal(_HysLoAlarm) + 
					               " ,IsHiAlarm = " + DbMgr.formatDbBool(_IsHiAlarm) + 
					               " ,IsLoAlarm = " + DbMgr.formatDbBool(_IsLoAlarm) + 
                        " WHERE AlarmID = " + _AlarmID.ToString();
            lResult = pConn.exeNonQuery(lSql);
            return lResult;
        }

        /// <summary>
        /// Removes the row matching _AlarmID and returns the exeNonQuery result; every field,
        /// including the id, stays as it was.
        /// </summary>
        public int delete()
        {
            String lSql;
            int lResult = 0;
            lSql = " DELETE FROM alarm " +
                        " WHERE AlarmID = " + _AlarmID.ToString();
            lResult = DbMgr.exeNonQuery(lSql);
            return lResult;
        }
        public int delete(Connection pConn)
        {
            String lSql;
            int lResult = 0;
            lSql = " DELETE FROM alarm " +
                        " WHERE AlarmID = " + _AlarmID.ToString();
            lResult = pConn.exeNonQuery(lSql);
            return lResult;
        }

    }
}
