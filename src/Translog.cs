/*
 * Maps one row of the translog table to an object that can load, insert, update and delete that
 * row. The row records an alarm event with its value, set point, type and description. BindData
 * copies the columns into fields, open and openExist look a row up by ID, and add inserts the
 * current fields and stores the new key. update and delete act on the row whose key is held in
 * _TranslogID. Each database method has a twin that runs on a caller-supplied Connection instead
 * of DbMgr, and the related Alarm is loaded lazily from _AlarmID.
 */
namespace velleTo
{
    using ITCAT.CATCommon;
    using System;
    using System.Data;

    public class Translog
    {
        /// <summary>
        /// Cache behind the alarm property. It is cleared whenever AlarmID changes, so the next
        /// read reloads it.
        /// </summary>
        private Alarm _Alarm;
        private int _AlarmID;
        private decimal _AlarmSetPoint;
        private decimal _AlarmValue;
        private enumAlarmType _AlarmType;
        private string _LogDesc;
        private System.DateTime _LogDate;
        private int _TranslogID;

        public Translog()
        {
        }

        /// <summary>
        /// Throws CATException through open when no single row matches the ID.
        /// </summary>
        public Translog(int pTranslogID)
        {
            this.open(pTranslogID);
        }

        public void BindData(DataRow pRow)
        {
            this._TranslogID = CATConvert.ToInt(pRow["TranslogID"]);
            this._LogDate = CATConvert.ToDateTime(pRow["LogDate"]);
            this._AlarmID = CATConvert.ToInt(pRow["AlarmID"]);
            this._LogDesc = CATConvert.ToString(pRow["LogDesc"]);
            this._AlarmValue = CATConvert.ToDecimal(pRow["AlarmValue"]);
            this._AlarmSetPoint = CATConvert.ToDecimal(pRow["AlarmSetPoint"]);
            // The stored integer is cast without a range check, so a number with no enumAlarmType
            // member is kept as that number.
            this._AlarmType = (enumAlarmType)CATConvert.ToInt(pRow["AlarmType"]);
        }

        /// <summary>
        /// LogDate is not taken from the object: the insert uses the database's current date
        /// through DbMgr.formatDbGetDate, so _LogDate keeps its old value until the row is read
        /// back. The returned key becomes _TranslogID, and a positive key makes IsDBExist true.
        /// </summary>
        public int @add()
        {
            string sql;
            int id = 0;
            sql = "INSERT INTO translog(LogDate, AlarmID, LogDesc, AlarmValue, AlarmSetPoint, AlarmType) VALUES(" + DbMgr.formatDbGetDate() + ", " + this._AlarmID.ToString() + ", " + DbMgr.formatDbString(this._LogDesc) + ", " + DbMgr.formatDbDecimal(this._AlarmValue) + ", " + DbMgr.formatDbDecimal(this._AlarmSetPoint) + ", " + ((int)this._AlarmType).ToString() + ")";
            id = DbMgr.exeInsertQuery(sql);
            this._TranslogID = id;
            return id;
        }

        public int @add(Connection pConn)
        {
            string sql;
            int id = 0;
            sql = "INSERT INTO translog(LogDate, AlarmID, LogDesc, AlarmValue, AlarmSetPoint, AlarmType) VALUES(" + DbMgr.formatDbGetDate() + ", " + this._AlarmID.ToString() + ", " + DbMgr.formatDbString(this._LogDesc) + ", " + DbMgr.formatDbDecimal(this._AlarmValue) + ", " + DbMgr.formatDbDecimal(this._AlarmSetPoint) + ", " + ((int)this._AlarmType).ToString() + ")";
            id = pConn.exeInsertQuery(sql);
            this._TranslogID = id;
            return id;
        }

        /// <summary>
        /// Deletes by the current _TranslogID, so the object must be opened or added first; on a
        /// new instance the key is 0. Returns what DbMgr.exeNonQuery reports.
        /// </summary>
        public int delete()
        {
            string sql;
            int RET = 0;
            sql = " DELETE FROM translog WHERE TranslogID = " + this._TranslogID.ToString();
            RET = DbMgr.exeNonQuery(sql);
            return RET;
        }

        public int delete(Connection pConn)
        {
            string sql;
            int RET = 0;
            sql = " DELETE FROM translog WHERE TranslogID = " + this._TranslogID.ToString();
            RET = pConn.exeNonQuery(sql);
            return RET;
        }

        /// <summary>
        /// Ignores this instance's key and removes every row in translog.
        /// </summary>
        public int deleteAll()
        {
            string sql;
            int RET = 0;
            sql = " DELETE FROM translog";
            RET = DbMgr.exeNonQuery(sql);
            return RET;
        }

        /// <summary>
        /// Any result other than exactly one matching row, whether zero or several, raises
        /// CATException. openExist is the variant that does not throw.
        /// </summary>
        public void open(int pTranslogID)
        {
            DataTable Tbl;
            string sql = " SELECT * FROM translog WHERE TranslogID = " + pTranslogID.ToString();
            Tbl = DbMgr.exeQuery(sql);
            if (Tbl.Rows.Count == 1)
            {
                this.BindData(Tbl.Rows[0]);
            }
            else
            {
                throw new CATException("Not found TranslogID = " + pTranslogID.ToString());
            }
        }

        public void open(int pTranslogID, Connection pConn)
        {
            DataTable Tbl;
            string sql = " SELECT * FROM translog WHERE TranslogID = " + pTranslogID.ToString();
            Tbl = pConn.exeQuery(sql);
            if (Tbl.Rows.Count == 1)
            {
                this.BindData(Tbl.Rows[0]);
            }
            else
            {
                throw new CATException("Not found TranslogID = " + pTranslogID.ToString());
            }
        }

        /// <summary>
        /// Returns false when the lookup does not find exactly one row, and in that case the fields
        /// stay as they were.
        /// </summary>
        public bool openExist(int pTranslogID)
        {
            DataTable Tbl;
            string sql = " SELECT * FROM translog WHERE TranslogID = " + pTranslogID.ToString();
            Tbl = DbMgr.exeQuery(sql);
            if (Tbl.Rows.Count == 1)
            {
                this.BindData(Tbl.Rows[0]);
                return true;
            }
            return false;
        }

        public bool openExist(int pTranslogID, Connection pConn)
        {
            DataTable Tbl;
            string sql = " SELECT * FROM translog WHERE TranslogID = " + pTranslogID.ToString();
            Tbl = pConn.exeQuery(sql);
            if (Tbl.Rows.Count == 1)
            {
                this.BindData(Tbl.Rows[0]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Like add, this overwrites LogDate with the database's current date instead of writing
        /// _LogDate back.
        /// </summary>
        public int update()
        {
            string sql;
            int RET = 0;
            sql = " UPDATE translog SET  LogDate = " + DbMgr.formatDbGetDate() + " ,AlarmID = " + this._AlarmID.ToString() + " ,LogDesc = " + DbMgr.formatDbString(this._LogDesc) + " ,AlarmValue = " + DbMgr.formatDbDecimal(this._AlarmValue) + " ,AlarmSetPoint = " + DbMgr.formatDbDecimal(this._AlarmSetPoint) + " ,AlarmType = " + ((int)this._AlarmType).ToString() + " WHERE TranslogID = " + this._TranslogID.ToString();
            RET = DbMgr.exeNonQuery(sql);
            return RET;
        }

        public int update(Connection pConn)
        {
            string sql;
            int RET = 0;
            sql = " UPDATE translog SET  LogDate = " + DbMgr.formatDbGetDate() + " ,AlarmID = " + this._AlarmID.ToString() + " ,LogDesc = " + DbMgr.formatDbString(this._LogDesc) + " ,AlarmValue = " + DbMgr.formatDbDecimal(this._AlarmValue) + " ,AlarmSetPoint = " + DbMgr.formatDbDecimal(this._AlarmSetPoint) + " ,AlarmType = " + ((int)this._AlarmType).ToString() + " WHERE TranslogID = " + this._TranslogID.ToString();
            RET = pConn.exeNonQuery(sql);
            return RET;
        }

        /// <summary>
        /// Loads the Alarm on the first read when AlarmID is nonzero. With AlarmID 0 it returns
        /// null and caches nothing. Setting the property also sets AlarmID, to 0 for null.
        /// </summary>
        public Alarm alarm
        {
            get
            {
                if (this._Alarm == null)
                {
                    if (this._AlarmID == 0)
                    {
                        return null;
                    }
                    this._Alarm = new Alarm(this._AlarmID);
                }
                return this._Alarm;
            }
            set
            {
                this._Alarm = value;
                this._AlarmID = this._Alarm == null ? 0 : this._Alarm.AlarmID;
            }
        }

        public int AlarmID
        {
            get
            {
                return this._AlarmID;
            }
            set
            {
                this._AlarmID = value;
                this._Alarm = null;
            }
        }

        public decimal AlarmSetPoint
        {
            get
            {
                return this._AlarmSetPoint;
            }
            set
            {
                this._AlarmSetPoint = value;
            }
        }

        public decimal AlarmValue
        {
            get
            {
                return this._AlarmValue;
            }
            set
            {
                this._AlarmValue = value;
            }
        }

        public enumAlarmType AlarmType
        {
            get
            {
                return this._AlarmType;
            }
            set
            {
                this._AlarmType = value;
            }
        }

        /// <summary>
        /// True only after open, openExist, BindData or add has set a positive key.
        /// </summary>
        public bool IsDBExist
        {
            get
            {
                return (this._TranslogID > 0);
            }
        }

        public string LogDesc
        {
            get
            {
                return this._LogDesc;
            }
            set
            {
                this._LogDesc = value;
            }
        }

        /// <summary>
        /// This property has no setter; only BindData fills it.
        /// </summary>
        public System.DateTime LogDate
        {
            get
            {
                return this._LogDate;
            }
        }

        public int TranslogID
        {
            get
            {
                return this._TranslogID;
            }
        }
    }
}
