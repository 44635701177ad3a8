/*
 * Loads rows of the profile table as a DataTable, either through DbMgr or over a Connection given
 * by the caller. Each open overload caches its result in _Tbl. Table, Count and the indexer read
 * that cache, and if it is still null they fill it with every profile ordered by ProfileID. The
 * static openForCbo methods query only a text column and a value column, and they return their own
 * table without touching the cache.
 */
namespace velleTo
{
    using ITCAT.CATCommon;
    using System;
    using System.Data;

    public class ProfileList
    {
        /// <summary>
        /// Shared by Table, Count and the indexer. It stays null until an open overload or one of
        /// those members runs.
        /// </summary>
        private DataTable _Tbl;

        public ProfileList()
        {
        }

        public DataTable open()
        {
            string sql = "SELECT *  FROM profile ORDER BY ProfileID ";
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(Connection pConn)
        {
            string sql = "SELECT *  FROM profile ORDER BY ProfileID ";
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// The filter is added only when pCriteria has text. pSearchBy is concatenated straight in
        /// front of the formatted criterion, so the two together must form the whole condition.
        /// This overload and its Connection twin do not sort.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria)
        {
            string SQLCondition = "";
            if (pCriteria.Length > 0)
            {
                SQLCondition = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM profile" + SQLCondition;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string SQLCondition = "";
            if (pCriteria.Length > 0)
            {
                SQLCondition = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM profile" + SQLCondition;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// A call with a single string chooses this overload, not the search overloads. pSortBy
        /// becomes the whole ORDER BY text.
        /// </summary>
        public DataTable open(string pSortBy)
        {
            string sql = "SELECT *  FROM profile ORDER BY " + pSortBy;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSortBy, Connection pConn)
        {
            string sql = "SELECT *  FROM profile ORDER BY " + pSortBy;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string SQLCondition = "";
            if (pCriteria.Length > 0)
            {
                SQLCondition = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM profile" + SQLCondition + " ORDER BY " + pSortBy;
            this._Tbl = DbMgr.exeQuery(sql);
            return this._Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string SQLCondition = "";
            if (pCriteria.Length > 0)
            {
                SQLCondition = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            string sql = "SELECT *  FROM profile" + SQLCondition + " ORDER BY " + pSortBy;
            this._Tbl = pConn.exeQuery(sql);
            return this._Tbl;
        }

        /// <summary>
        /// The inserted row goes to index 0, ahead of the sorted profiles, with 0 in the value
        /// field and pAllText plus "..." as its text. A combo box bound to this table therefore
        /// shows the placeholder first.
        /// </summary>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string sql = "SELECT " + pTextField + ", " + pValueField + " FROM profile ORDER BY " + pTextField;
            DataTable Tbl = DbMgr.exeQuery(sql);
            DataRow NewRow = Tbl.NewRow();
            NewRow[pValueField] = 0;
            NewRow[pTextField] = pAllText + "...";
            Tbl.Rows.InsertAt(NewRow, 0);
            return Tbl;
        }

        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string sql = "SELECT " + pTextField + ", " + pValueField + " FROM profile ORDER BY " + pTextField;
            return DbMgr.exeQuery(sql);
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

        /// <summary>
        /// Reading Count on a fresh instance runs the full profile query once; later reads use the
        /// cached table.
        /// </summary>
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
        /// Returns null instead of throwing when index is at or beyond the row count. Each read
        /// creates a new Profile bound to that row.
        /// </summary>
        public Profile this[int index]
        {
            get
            {
                if (this._Tbl == null)
                {
                    this.open();
                }
                if (index < this._Tbl.Rows.Count)
                {
                    Profile tmpObj = new Profile();
                    tmpObj.BindData(this._Tbl.Rows[index]);
                    return tmpObj;
                }
                return null;
            }
        }
    }
}
