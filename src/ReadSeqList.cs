/*
 * Loads rows of the read_seq table into a DataTable held in _Tbl. Each instance open overload runs
 * a query and replaces that table. Table, Count and the indexer call the parameterless open only
 * when nothing has been loaded yet. The overloads vary by sort text, search condition and
 * Connection. The static openForCbo methods return only two columns for list controls and do not
 * touch any instance.
 */
using System;
using ITCAT.CATCommon;
using System.Data;

namespace velleTo
{
    public class ReadSeqList
    {
        #region " Constructor "
        public ReadSeqList()
        {
        }
        #endregion
        #region " Fields "
        /// <summary>
        /// Stays null until some open call runs; after that Table, Count and the indexer reuse it
        /// as is and never refresh it.
        /// </summary>
        private DataTable _Tbl;
        #endregion
        #region " Properties "
        public DataTable Table
        {
            get
            {
                if (_Tbl == null)
                {
                    open();
                }
                return _Tbl;
            }
        }
        public int Count
        {
            get
            {
                if (_Tbl == null)
                {
                    open();
                }
                return _Tbl.Rows.Count;
            }
        }
        #endregion
        #region " Public Methods "
        public DataTable open()
        {
            string strSQL = "SELECT *  FROM read_seq ORDER BY ReadSeqID ";
            _Tbl = DbMgr.exeQuery(strSQL);
            return _Tbl;
        }
        public DataTable open(Connection pConn)
        {
            string strSQL = "SELECT *  FROM read_seq ORDER BY ReadSeqID ";
            _Tbl = pConn.exeQuery(strSQL);
            return _Tbl;
        }
        /// <summary>
        /// pSortBy is placed verbatim after ORDER BY, so it must be valid SQL for this table, for
        /// example "ReadSeqID DESC".
        /// </summary>
        public DataTable open(string pSortBy)
        {
            string strSQL = "SELECT *  FROM read_seq ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(strSQL);
            return _Tbl;
        }
        public DataTable open(string pSortBy, Connection pConn)
        {
            string strSQL = "SELECT *  FROM read_seq ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(strSQL);
            return _Tbl;
        }
        /// <summary>
        /// An empty pCriteria adds no WHERE and returns all rows unsorted. Otherwise pSearchBy is
        /// followed directly by the text from DbMgr.formatDbPatialSearchString. A null pCriteria
        /// throws on Length.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria)
        {
            string strSQL;
            string strWhere = "";
            if (pCriteria.Length > 0)
            {
                strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            strSQL = "SELECT *  FROM read_seq" + strWhere;
            _Tbl = DbMgr.exeQuery(strSQL);
            return _Tbl;
        }
        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string strSQL;
            string strWhere = "";
            if (pCriteria.Length > 0)
            {
                strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            strSQL = "SELECT *  FROM read_seq" + strWhere;
            _Tbl = pConn.exeQuery(strSQL);
            return _Tbl;
        }
        /// <summary>
        /// Same filtering as the two-argument overload, with pSortBy appended after ORDER BY.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string strSQL;
            string strWhere = "";
            if (pCriteria.Length > 0)
            {
                strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            strSQL = "SELECT *  FROM read_seq" + strWhere + " ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(strSQL);
            return _Tbl;
        }
        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string strSQL;
            string strWhere = "";
            if (pCriteria.Length > 0)
            {
                strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            strSQL = "SELECT *  FROM read_seq" + strWhere + " ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(strSQL);
            return _Tbl;
        }
        /// <summary>
        /// Adds a row at position 0 above the rows sorted by text, with value 0 and text pAllText
        /// plus "...", so "All" becomes "All...".
        /// </summary>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string strSQL = "SELECT " + pTextField + ", " + pValueField + " FROM read_seq ORDER BY " + pTextField;
            DataTable tbl = DbMgr.exeQuery(strSQL);
            DataRow dr = tbl.NewRow();
            dr[pValueField] = 0;
            dr[pTextField] = pAllText + "...";
            tbl.Rows.InsertAt(dr, 0);
            return tbl;
        }
        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string strSQL = "SELECT " + pTextField + ", " + pValueField + " FROM read_seq ORDER BY " + pTextField;
            DataTable tbl = DbMgr.exeQuery(strSQL);
            return tbl;
        }
        /// <summary>
        /// Builds a new ReadSeq from the row on every access. An index at or past Count returns
        /// null, while a negative index passes the check and fails in Rows[index].
        /// </summary>
        public ReadSeq this[int index]
        {
            get
            {
                if (_Tbl == null)
                {
                    open();
                }
                if (index < _Tbl.Rows.Count)
                {
                    ReadSeq pReadSeq = new ReadSeq();
                    pReadSeq.BindData(_Tbl.Rows[index]);
                    return pReadSeq;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Replaces the held table with only the rows of one meter type, so later Table, Count and
        /// indexer reads see that subset.
        /// </summary>
        public DataTable openByMeterType(int pMeterTypeID)
        {
            string strSQL = "SELECT *  FROM read_seq WHERE MeterTypeID = " + pMeterTypeID.ToString() + " ORDER BY ReadSeqID ";
            _Tbl = DbMgr.exeQuery(strSQL);
            return _Tbl;
        }
        #endregion

    }

}
