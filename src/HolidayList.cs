/*
 * Loads rows of the holiday table into a cached DataTable and exposes them as a row count, the raw
 * table, or Holiday objects built one row at a time. Each open overload runs a SELECT through
 * either DbMgr or a supplied Connection and replaces the cache. Count, the indexer and Table call
 * the parameterless open only when nothing has been loaded yet, so whichever open ran last decides
 * what they see. The static openForCbo methods build a separate two-column table for list controls
 * and leave the cache alone.
 */
namespace velleTo
{
    using ITCAT.CATCommon;
    using System;
    using System.Data;

    public class HolidayList
    {
        /// <summary>
        /// Holds the result of the most recent open call. It is null until the first load and is
        /// never cleared afterwards, so later reads do not query again.
        /// </summary>
        private DataTable _Tbl;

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
        /// Creates a new Holiday from the row on every access. An index at or past the row count
        /// returns null. The check guards only the upper bound, so a negative index reaches
        /// Rows[index].
        /// </summary>
        public Holiday this[int index]
        {
            get
            {
                if (this._Tbl == null)
                {
                    this.open();
                }
                if (index < this._Tbl.Rows.Count)
                {
                    Holiday holiday = new Holiday();
                    holiday.BindData(this._Tbl.Rows[index]);
                    return holiday;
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
            string sql = "SELECT *  FROM holiday ORDER BY HolidayID ";
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(Connection pConn)
        {
            string sql = "SELECT *  FROM holiday ORDER BY HolidayID ";
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSortBy)
        {
            string sql = "SELECT *  FROM holiday ORDER BY " + pSortBy;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSortBy, Connection pConn)
        {
            string sql = "SELECT *  FROM holiday ORDER BY " + pSortBy;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// The fragment from formatDbPatialSearchString is appended straight after the pSearchBy
        /// column name with no operator between them, so that fragment must carry its own
        /// comparison. With an empty pCriteria no WHERE is added and every row comes back. A null
        /// pCriteria throws at the Length check. This overload adds no ORDER BY.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria)
        {
            string whereStr = "";
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM holiday" + whereStr;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string whereStr = "";
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM holiday" + whereStr;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string whereStr = "";
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM holiday" + whereStr + " ORDER BY " + pSortBy;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string whereStr = "";
            if (pCriteria.Length > 0)
            {
                whereStr = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM holiday" + whereStr + " ORDER BY " + pSortBy;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// Adds a placeholder first row whose value column is 0 and whose text is pAllText followed
        /// by "...". For example, "All" shows as "All..." above the sorted entries. The value
        /// column must accept the integer 0.
        /// </summary>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string sql = "SELECT " + pTextField + ", " + pValueField + " FROM holiday ORDER BY " + pTextField;
            DataTable table = DbMgr.exeQuery(sql);
            DataRow row = table.NewRow();
            row[pValueField] = 0;
            row[pTextField] = pAllText + "...";
            table.Rows.InsertAt(row, 0);
            return table;
        }

        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string sql = "SELECT " + pTextField + ", " + pValueField + " FROM holiday ORDER BY " + pTextField;
            return DbMgr.exeQuery(sql);
        }
    }
}
