/*
 * Maps one row of the loop table, a serial port setup with baud rate, data bits, parity, stop bit
 * and an enable flag, to an object that can load, insert, update and delete itself. LoopID ties
 * the object to its row. It stays zero until BindData fills it from a row or add stores what
 * exeInsertQuery returns, and update and delete target whatever LoopID holds. Each operation with
 * a Connection overload sends the same SQL through that connection instead of DbMgr.
 */
namespace velleTo
{
    using ITCAT.CATCommon;
    using System.Data;

    public class Loop
    {
        private int _BaudRate;
        private int _DataBits;
        private string _ComPortName;
        private bool _IsEnable;
        /// <summary>
        /// Only BindData and add assign this field, and the property has no setter. A new object
        /// therefore keeps 0 until it is loaded or inserted.
        /// </summary>
        private int _LoopID;
        private int _Parity;
        private int _StopBit;

        public Loop()
        {
        }

        /// <summary>
        /// Loads right away, so construction throws CATException when the ID does not match exactly
        /// one row.
        /// </summary>
        public Loop(int pLoopID)
        {
            this.open(pLoopID);
        }

        public int BaudRate
        {
            get
            {
                return this._BaudRate;
            }
            set
            {
                this._BaudRate = value;
            }
        }

        public string ComPortName
        {
            get
            {
                return this._ComPortName;
            }
            set
            {
                this._ComPortName = value;
            }
        }

        public int DataBits
        {
            get
            {
                return this._DataBits;
            }
            set
            {
                this._DataBits = value;
            }
        }

        /// <summary>
        /// Becomes true once LoopID is positive, which happens after a load or after an add whose
        /// insert returned a positive value. It does not query the database.
        /// </summary>
        public bool IsDBExist
        {
            get
            {
                return (this._LoopID > 0);
            }
        }

        public bool IsEnable
        {
            get
            {
                return this._IsEnable;
            }
            set
            {
                this._IsEnable = value;
            }
        }

        public int LoopID
        {
            get
            {
                return this._LoopID;
            }
        }

        public int Parity
        {
            get
            {
                return this._Parity;
            }
            set
            {
                this._Parity = value;
            }
        }

        public int StopBit
        {
            get
            {
                return this._StopBit;
            }
            set
            {
                this._StopBit = value;
            }
        }
        /// <summary>
        /// Reads every column by name, so the row must contain LoopID, ComPortName, BaudRate,
        /// DataBits, Parity, StopBit and IsEnable. A missing column makes the DataRow indexer throw
        /// ArgumentException. Each value passes through CATConvert before it is stored.
        /// </summary>
        public void BindData(DataRow pRow)
        {
            this._LoopID = CATConvert.ToInt(pRow["LoopID"]);
            this._ComPortName = CATConvert.ToString(pRow["ComPortName"]);
            this._BaudRate = CATConvert.ToInt(pRow["BaudRate"]);
            this._DataBits = CATConvert.ToInt(pRow["DataBits"]);
            this._Parity = CATConvert.ToInt(pRow["Parity"]);
            this._StopBit = CATConvert.ToInt(pRow["StopBit"]);
            this._IsEnable = CATConvert.ToBool(pRow["IsEnable"]);
        }

        /// <summary>
        /// LoopID is left out of the column list, and the value returned by exeInsertQuery becomes
        /// the new LoopID. IsDBExist and any later update or delete therefore depend on that
        /// returned value. The port name goes through formatDbString, the flag through
        /// formatDbBool, and the numbers are written with ToString.
        /// </summary>
        public int add()
        {
            string sql;
            int num = 0;
            sql = "INSERT INTO loop(ComPortName, BaudRate, DataBits, Parity, StopBit, IsEnable) VALUES(" + DbMgr.formatDbString(this._ComPortName) + ", " + this._BaudRate.ToString() + ", " + this._DataBits.ToString() + ", " + this._Parity.ToString() + ", " + this._StopBit.ToString() + ", " + DbMgr.formatDbBool(this._IsEnable) + ")";
            num = DbMgr.exeInsertQuery(sql);
            this._LoopID = num;
            return num;
        }

        public int add(Connection pConn)
        {
            string sql;
            int num = 0;
            sql = "INSERT INTO loop(ComPortName, BaudRate, DataBits, Parity, StopBit, IsEnable) VALUES(" + DbMgr.formatDbString(this._ComPortName) + ", " + this._BaudRate.ToString() + ", " + this._DataBits.ToString() + ", " + this._Parity.ToString() + ", " + this._StopBit.ToString() + ", " + DbMgr.formatDbBool(this._IsEnable) + ")";
            num = pConn.exeInsertQuery(sql);
            this._LoopID = num;
            return num;
        }

        /// <summary>
        /// Deletes by the current LoopID and returns what exeNonQuery returns. On an object that
        /// was never loaded or added, the statement targets LoopID 0. The object's fields, LoopID
        /// included, keep their values afterwards.
        /// </summary>
        public int delete()
        {
            string sql;
            sql = " DELETE FROM loop WHERE LoopID = " + this._LoopID.ToString();
            return DbMgr.exeNonQuery(sql);
        }

        public int delete(Connection pConn)
        {
            string sql;
            sql = " DELETE FROM loop WHERE LoopID = " + this._LoopID.ToString();
            return pConn.exeNonQuery(sql);
        }

        /// <summary>
        /// Requires exactly one matching row. Zero rows, or more than one, throw CATException with
        /// the requested ID in the message, and the object's fields stay unchanged.
        /// </summary>
        public void open(int pLoopID)
        {
            string sql = " SELECT * FROM loop WHERE LoopID = " + pLoopID.ToString();
            DataTable table = DbMgr.exeQuery(sql);
            if (table.Rows.Count == 1)
            {
                this.BindData(table.Rows[0]);
            }
            else
            {
                throw new CATException("Not found LoopID = " + pLoopID.ToString());
            }
        }

        public void open(int pLoopID, Connection pConn)
        {
            string sql = " SELECT * FROM loop WHERE LoopID = " + pLoopID.ToString();
            DataTable table = pConn.exeQuery(sql);
            if (table.Rows.Count == 1)
            {
                this.BindData(table.Rows[0]);
            }
            else
            {
                throw new CATException("Not found LoopID = " + pLoopID.ToString());
            }
        }

        /// <summary>
        /// Does the same single-row lookup as open, keyed on ComPortName, but reports a miss as
        /// false instead of throwing. Two loops sharing one port name also give false.
        /// </summary>
        public bool openExist(string pComPortName)
        {
            string sql = " SELECT * FROM loop WHERE ComPortName = " + DbMgr.formatDbString(pComPortName);
            DataTable table = DbMgr.exeQuery(sql);
            if (table.Rows.Count == 1)
            {
                this.BindData(table.Rows[0]);
                return true;
            }
            return false;
        }

        public bool openExist(int pLoopID)
        {
            string sql = " SELECT * FROM loop WHERE LoopID = " + pLoopID.ToString();
            DataTable table = DbMgr.exeQuery(sql);
            if (table.Rows.Count == 1)
            {
                this.BindData(table.Rows[0]);
                return true;
            }
            return false;
        }

        public bool openExist(int pLoopID, Connection pConn)
        {
            string sql = " SELECT * FROM loop WHERE LoopID = " + pLoopID.ToString();
            DataTable table = pConn.exeQuery(sql);
            if (table.Rows.Count == 1)
            {
                this.BindData(table.Rows[0]);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes every field back to the row matched by LoopID and returns exeNonQuery's result.
        /// LoopID itself is never changed here.
        /// </summary>
        public int update()
        {
            string sql;
            sql = " UPDATE loop SET  ComPortName = " + DbMgr.formatDbString(this._ComPortName) + " ,BaudRate = " + this._BaudRate.ToString() + " ,DataBits = " + this._DataBits.ToString() + " ,Parity = " + this._Parity.ToString() + " ,StopBit = " + this._StopBit.ToString() + " ,IsEnable = " + DbMgr.formatDbBool(this._IsEnable) + " WHERE LoopID = " + this._LoopID.ToString();
            return DbMgr.exeNonQuery(sql);
        }

        public int update(Connection pConn)
        {
            string sql;
            sql = " UPDATE loop SET  ComPortName = " + DbMgr.formatDbString(this._ComPortName) + " ,BaudRate = " + this._BaudRate.ToString() + " ,DataBits = " + this._DataBits.ToString() + " ,Parity = " + this._Parity.ToString() + " ,StopBit = " + this._StopBit.ToString() + " ,IsEnable = " + DbMgr.formatDbBool(this._IsEnable) + " WHERE LoopID = " + this._LoopID.ToString();
            return pConn.exeNonQuery(sql);
        }
    }
}
