/*
 * Loads rows of the meter table into a cached DataTable and hands them out as a count, the raw
 * table, or Meter objects. The open overloads choose DbMgr or a given Connection, add optional
 * search and sort, and start from the _WhereStr filter. openAll, openAllActive and openRealAll run
 * fixed queries with their own ordering. Count, the indexer and Table load through the
 * parameterless open only when nothing is cached, so they reflect whichever loader ran last.
 */
namespace velleTo
{
    using ITCAT.CATCommon;
    using System;
    using System.Data;

    public class MeterList
    {
        private DataTable _Tbl;
        /// <summary>
        /// This filter text is spliced in right after the table name in the plain and sort-only
        /// overloads. The empty default produces no WHERE clause. Any non-empty value must start
        /// with a space and WHERE to form valid SQL.
        /// </summary>
        private string _WhereStr = "";

        public int Count
        {
            get
            {
                if (this._Tbl == null)
                {
                    this.open();
                }
                return this._Tbl.Rows.Count;
            }
        }

        /// <summary>
        /// Binds a new Meter from the cached row on each access. After openAll or openAllActive,
        /// those rows also carry the joined columns. An index at or beyond the row count gives
        /// null.
        /// </summary>
        public Meter this[int index]
        {
            get
            {
                if (this._Tbl == null)
                {
                    this.open();
                }
                if (index < this._Tbl.Rows.Count)
                {
                    Meter meter = new Meter();
                    meter.BindData(this._Tbl.Rows[index]);
                    return meter;
                }
                return null;
            }
        }

        public DataTable Table
        {
            get
            {
                if (this._Tbl == null)
                {
                    this.open();
                }
                return this._Tbl;
            }
        }
        public DataTable open()
        {
            string sql = "SELECT *  FROM meter" + this._WhereStr + " ORDER BY MeterID ";
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(Connection pConn)
        {
            string sql = "SELECT *  FROM meter" + this._WhereStr + " ORDER BY MeterID ";
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSortBy)
        {
            string sql = "SELECT *  FROM meter" + this._WhereStr + " ORDER BY " + pSortBy;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSortBy, Connection pConn)
        {
            string sql = "SELECT *  FROM meter" + this._WhereStr + " ORDER BY " + pSortBy;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// A non-empty pCriteria replaces _WhereStr rather than adding to it. An empty one keeps
        /// _WhereStr as the whole filter. This overload does not sort the result.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria)
        {
            string whereStr = this._WhereStr;
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM meter" + whereStr;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string whereStr = this._WhereStr;
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM meter" + whereStr;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string whereStr = this._WhereStr;
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM meter" + whereStr + " ORDER BY " + pSortBy;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string whereStr = this._WhereStr;
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM meter" + whereStr + " ORDER BY " + pSortBy;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// This method is static and ignores both _WhereStr and the cache. The inserted first row
        /// has value 0 and text pAllText plus "...".
        /// </summary>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string sql = "SELECT " + pTextField + ", " + pValueField + " FROM meter ORDER BY " + pTextField;
            DataTable table = DbMgr.exeQuery(sql);
            DataRow row = table.NewRow();
            row[pValueField] = 0;
            row[pTextField] = pAllText + "...";
            table.Rows.InsertAt(row, 0);
            return table;
        }

        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string sql = "SELECT " + pTextField + ", " + pValueField + " FROM meter ORDER BY " + pTextField;
            return DbMgr.exeQuery(sql);
        }

        /// <summary>
        /// The inner joins drop any meter that has no matching meter_type or loop row. Rows are
        /// sorted by zone, then MeterNo, then SeqNo, and they include the port settings of each
        /// meter's loop.
        /// </summary>
        public DataTable openAll()
        {
            string sql = "SELECT M.*,MT.MeterTypeName,loop.ComPortName,loop.BaudRate,loop.DataBits,loop.Parity,loop.StopBit  FROM meter M INNER JOIN meter_type MT ON  M.MeterTypeID = MT.MeterTypeID  INNER JOIN loop  ON  loop.LoopID = M.LoopID  ORDER BY M.MeterZone,MeterNo,M.SeqNo ";
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// Keeps only meters whose IsActive is 'Y'. It joins the type name but not the loop
        /// settings.
        /// </summary>
        public DataTable openAllActive()
        {
            string sql = "SELECT M.*,MT.MeterTypeName  FROM meter M INNER JOIN meter_type MT ON  M.MeterTypeID = MT.MeterTypeID  WHERE M.IsActive = 'Y' ORDER BY M.MeterZone,MeterNo,M.SeqNo ";
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// Ignores _WhereStr and uses no joins, returning every meter sorted by SeqNo alone.
        /// </summary>
        public DataTable openRealAll()
        {
            string sql = "SELECT *  FROM meter ORDER BY SeqNo ";
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }
    }
}
