/*
 * Reads the meter_type table into a DataTable cached in _Tbl. Table, Count and the indexer call
 * open on first use, and every instance open overload replaces the cache with its own result,
 * filtered and sorted as its arguments say. Overloads taking a Connection run the same SQL through
 * it instead of DbMgr. The indexer wraps one cached row in a MeterType through BindData, while the
 * static openForCbo methods bypass the cache and return a table for a combo box.
 */
using System;
using System.Data;
using ITCAT.CATCommon;

namespace velleTo
{
    /// <summary>
    /// Summary description for MeterTypeList.
    /// </summary>
    public class MeterTypeList
    {
        /// <summary>
        /// Null until an open call runs, and whichever open ran last decides what Table, Count and
        /// the indexer see.
        /// </summary>
        private DataTable _Tbl;

        public MeterTypeList()
        {
        }

        #region Public Accessor
        /// <summary>
        /// Return DataTable
        /// </summary>
        public DataTable Table
        {
            // Runs the unfiltered open, sorted by MeterTypeID, only when nothing has been loaded
            // yet. A table loaded by a filtered open is returned as it is.
            get
            {
                if (_Tbl == null)
                {
                    this.open();
                }
                return _Tbl;
            }
        }

        /// <summary>
        /// Get count of row in DataTable
        /// </summary>
        public int Count
        {
            // Like Table, the first read triggers the default load, and later reads count whatever
            // rows the last open left in the cache.
            get
            {
                if (_Tbl == null)
                {
                    this.open();
                }
                return _Tbl.Rows.Count;
            }
        }
        #endregion

        #region Public Method
        public DataTable open()
        {
            string sSql;

            sSql = "SELECT *  FROM meter_type " +
                "ORDER BY MeterTypeID ";
            _Tbl = DbMgr.exeQuery(sSql);
            return _Tbl;
        }

        public DataTable open(Connection pConn)
        {
            string sSql;

            sSql = "SELECT *  FROM meter_type " +
                "ORDER BY MeterTypeID ";
            _Tbl = pConn.exeQuery(sSql);
            return _Tbl;
        }

        /// <summary>
        /// pSortBy is placed after ORDER BY exactly as given, so it may list several columns or add
        /// a direction.
        /// </summary>
        public DataTable open(string pSortBy)
        {
            string sSql;

            sSql = "SELECT *  FROM meter_type " +
                "ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(sSql);
            return _Tbl;
        }

        public DataTable open(string pSortBy, Connection pConn)
        {
            string sSql;

            sSql = "SELECT *  FROM meter_type " +
                "ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(sSql);
            return _Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria)
        {
            string sSql;
            string sWhere = "";

            // An empty criteria drops the WHERE clause and returns every row, while a null
            // criteria throws here. pSearchBy is followed directly by the text from
            // formatDbPatialSearchString, and no operator is added between them.
            if (pCriteria.Length > 0)
            {
                sWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            sSql = "SELECT *  FROM meter_type" + sWhere;
            _Tbl = DbMgr.exeQuery(sSql);
            return _Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string sSql;
            string sWhere = "";

            if (pCriteria.Length > 0)
            {
                sWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            sSql = "SELECT *  FROM meter_type" + sWhere;
            _Tbl = pConn.exeQuery(sSql);
            return _Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string sSql;
            string sWhere = "";

            if (pCriteria.Length > 0)
            {
                sWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            sSql = "SELECT *  FROM meter_type" + sWhere +
                " ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(sSql);
            return _Tbl;
        }

        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string sSql;
            string sWhere = "";

            if (pCriteria.Length > 0)
            {
                sWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            sSql = "SELECT *  FROM meter_type" + sWhere +
                " ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(sSql);
            return _Tbl;
        }

        /// <summary>
        /// Used for select table for comboBox. First Row => TextField = All..., ValueField = 0
        /// </summary>
        /// <param name="pTextField"></param>
        /// <param name="pValueField"></param>
        /// <param name="pAllText"></param>
        /// <returns></returns>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string sSql = "SELECT " + pTextField + ", " + pValueField + " FROM meter_type " +
                "ORDER BY " + pTextField;
            DataTable oTbl = DbMgr.exeQuery(sSql);
            DataRow drow = oTbl.NewRow();
            // With pAllText "All" the extra row has value 0 and text "All...". InsertAt places it
            // at index 0, ahead of the rows sorted by the text column.
            drow[pValueField] = 0;
            drow[pTextField] = pAllText + "...";
            oTbl.Rows.InsertAt(drow, 0);
            return oTbl;
        }

        /// <summary>
        /// Used for select table for comboBox.
        /// </summary>
        /// <param name="pTextField"></param>
        /// <param name="pValueField"></param>
        /// <returns></returns>
        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            // Same query as the overload above, returned without the added first row.
            string sSql = "SELECT " + pTextField + ", " + pValueField + " FROM meter_type " +
                "ORDER BY " + pTextField;
            DataTable oTbl = DbMgr.exeQuery(sSql);

            return oTbl;
        }

        #endregion

        #region Class Indexer

        public MeterType this[int index]
        {
            get
            {
                if (_Tbl == null)
                {
                    this.open();
                }
                // Only the upper bound is checked. An index at or past the row count returns null,
                // while a negative index passes to Rows and throws.
                if (index < _Tbl.Rows.Count)
                {
                    // Each call builds a new MeterType from the cached row at that index.
                    MeterType oRec = new MeterType();
                    oRec.BindData(_Tbl.Rows[index]);
                    return oRec;
                }
                else
                {
                    return null;
                }
            }
        }

        #endregion
    }
}
