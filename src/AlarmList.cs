using System;
using ITCAT.CATCommon;
using System.Data;

namespace velleTo
{



    /// <summary>
    /// A set of Alarm data
    /// </summary>
    public class AlarmList
    {

        /// <summary>
        /// Cached result of the last open call. It stays null until Table, Count, the indexer or an
        /// open overload loads it, and every open overload replaces it.
        /// </summary>
        private DataTable _Tbl;


        /// <summary>
        /// Create a new instance of a data, using default connection
        /// </summary>
        public AlarmList()
        {
        }

        /// <summary>
        /// The default table of current data set
        /// </summary>
        public DataTable Table
        {
            get
            {
                // Reaching Table before any open runs the default query as a side effect.
                if (_Tbl == null)
                {
                    open();
                }
                return _Tbl;
            }
        }

        /// <summary>
        /// Number of records in the current data set
        /// </summary>
        public int Count
        {
            get
            {
                // Count triggers the same lazy load as Table, so reading it can query the
                // database.
                if (_Tbl == null)
                {
                    this.open();
                }
                return _Tbl.Rows.Count;
            }
        }


        /// <summary>
        /// Open all of data records in Alarm
        /// </summary>
        /// <returns>Return a DataTable that holds the result</returns>
        public DataTable open()
        {
            string sql = "SELECT *  FROM alarm ORDER BY AlarmID ";
            _Tbl = DbMgr.exeQuery(sql);
            return _Tbl;
        }

        /// <summary>
        /// Open all of data records in Alarm
        /// </summary>
        /// <returns>Return a DataTable that holds the result</returns>    
        public DataTable open(Connection pConn)
        {
            string sql = "SELECT *  FROM alarm ORDER BY AlarmID ";
            _Tbl = pConn.exeQuery(sql);
            return _Tbl;
        }

        /// <summary>
        /// Open and sort by a list of fileds of data records in Alarm
        /// </summary>
        /// <param name='pSortBy'> A list of fileds to sort the data, seperate by , </param>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable open(string pSortBy)
        {
            // pSortBy is inserted verbatim after ORDER BY and may list several fields separated by
            // commas.
            string sql = "SELECT *  FROM alarm ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(sql);
            return _Tbl;
        }

        /// <summary>
        /// Open and sort by a list of fileds of data records in Alarm
        /// </summary>
        /// <param name='pSortBy'> A list of fileds to sort the data, seperate by , </param>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable open(string pSortBy, Connection pConn)
        {
            string sql = "SELECT *  FROM alarm ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(sql);
            return _Tbl;
        }







        /// <summary>
        /// Search and open data records in Alarm
        /// </summary>
        /// <param name='pSearchBy'> The filed to perform the search</param>
        /// <param name='pCriteria'> The search criteria</param>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable open(string pSearchBy, string pCriteria)
        {
            string sql;
            string sSearch = "";

            //--Formulate complete search string if needed ------
            if (pCriteria.Length > 0)
            {
                // pSearchBy is joined directly to the formatted criteria with nothing between
                // them. A null pCriteria throws on Length before any query runs.
                sSearch = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }

            //--- Formulate db query string ------
            sql = "SELECT *  FROM alarm" +
                                sSearch;

            //--- Open data set ------
            _Tbl = DbMgr.exeQuery(sql);
            return _Tbl;
        }

        /// <summary>
        /// Search and open data records in Alarm
        /// </summary>
        /// <param name='pSearchBy'> The filed to perform the search</param>
        /// <param name='pCriteria'> The search criteria</param>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string sql;
            string sSearch = "";

            //--Formulate complete search string if needed ------
            if (pCriteria.Length > 0)
            {
                sSearch = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }

            //--- Formulate db query string ------
            sql = "SELECT *  FROM alarm" +
                                sSearch;

            //--- Open data set ------
            _Tbl = pConn.exeQuery(sql);
            return _Tbl;
        }







        /// <summary>
        /// Search and open data records in Alarm by using a criteria, sort by a seires of fileds
        /// </summary>
        /// <param name='pSearchBy'> The filed to perform the search</param>
        /// <param name='pCriteria'> The search criteria</param>
        /// <param name='pSortBy'>  A list of fileds to sort the search result, seperate by , </param>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string sql;
            string sSearch = "";

            //--Formulate complete search string if needed ------
            if (pCriteria.Length > 0)
            {
                sSearch = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }

            //--- Formulate db query string ------
            sql = "SELECT *  FROM alarm" +
                                 sSearch + " ORDER BY " + pSortBy;


            //--- Open data set ------
            _Tbl = DbMgr.exeQuery(sql);

            return _Tbl;
        }

        /// <summary>
        /// Search and open data records in Alarm by using a criteria, sort by a seires of fileds
        /// </summary>
        /// <param name='pSearchBy'> The filed to perform the search</param>
        /// <param name='pCriteria'> The search criteria</param>
        /// <param name='pSortBy'>  A list of fileds to sort the search result, seperate by , </param>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string sql;
            string sSearch = "";

            //--Formulate complete search string if needed ------
            if (pCriteria.Length > 0)
            {
                sSearch = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }

            //--- Formulate db query string ------
            sql = "SELECT *  FROM alarm" +
                                 sSearch + " ORDER BY " + pSortBy;


            //--- Open data set ------
            _Tbl = pConn.exeQuery(sql);

            return _Tbl;
        }




        /// <summary>
        /// Return a list of all data records in Alarm as a DataTable for combo box to use
        /// </summary>
        /// <param name="pTextField">The database table filed used for UI display</param>
        /// <param name="pValueField">The database table filed used for application code</param>
        /// <param name="pAllText">The text display in the combo box for "ALL"</param>
        /// <returns>Return a DataTable containes a list of all data records in Alarm</returns>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string sql;
            DataTable tbl;

            // The text field is selected first and is also the sort key, so the combo list appears
            // alphabetical by display text.
            sql = "SELECT " + pTextField + ", " + pValueField +
                   " FROM alarm ORDER BY " + pTextField;

            tbl = DbMgr.exeQuery(sql);
            DataRow row = tbl.NewRow();
            // The "All" entry always carries the value 0, so the value field's column must accept
            // 0 and callers should read 0 as "no filter". Its text gets "..." appended, so "All"
            // shows as "All...".
            row[pValueField] = 0;
            row[pTextField] = pAllText + "...";

            // The "All" row is inserted at position 0 after the query, so it stays first whatever
            // order the ORDER BY gives the real rows.
            tbl.Rows.InsertAt(row, 0);
            return tbl;
        }

        /// <summary>
        /// Return a list of all data records in Alarm as a DataTable for combo box to use
        /// </summary>
        /// <param name="pTextField">The database table filed used for UI display</param>
        /// <param name="pValueField">The database table filed used for application code</param>
        /// <returns>Return a DataTable containes a list of all data records in Alarm</returns>
        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string sql;
            DataTable tbl;

            // This overload adds no "All" row; the table holds only database records.
            sql = "SELECT " + pTextField + ", " + pValueField +
                   " FROM alarm ORDER BY " + pTextField;

            tbl = DbMgr.exeQuery(sql);

            return tbl;
        }



        /// <summary>
        /// Return a specific item object
        /// </summary>
        /// <param name="index">The index number of the item object in the current data set</param>
        /// <returns> An Alarm object built from the specific record in the current data set</returns>
        public Alarm this[int index]
        {
            get
            {
                // This lazy load uses the default open, sorted by AlarmID. The indexer reads
                // whichever table the most recent open call loaded.
                if (_Tbl == null)
                {
                    open();
                }

                // Any index at or beyond the row count gives null instead of an exception. Each
                // call builds a new Alarm from the current row, so changes to it do not reach
                // _Tbl.
                if (index < _Tbl.Rows.Count)
                {
                    Alarm item = new Alarm();
                    item.BindData(_Tbl.Rows[index]);
                    return item;
                }
                else
                    return null;
            }
        }



        #region De-normalized User Defined Data Access

        /// <summary>
        /// De-normalized data retrieval, must have corresponding records in Meter and value_type
        /// </summary>
        /// <returns >Return a DataTable that holds the result</returns>
        public DataTable openAll()
        {
            // The join is written in the WHERE clause, so an alarm with no matching Meter or
            // value_type row is left out of the result entirely.
            string sql = "SELECT alarm.*,Meter.MeterName,value_type.ValuetypeName " +
                          " FROM alarm,Meter,value_type" +
                          " WHERE  alarm.MeterID = Meter.MeterID  And alarm.ValueTypeID = value_type.ValueTypeID " +
                          " ORDER BY alarm.AlarmID ";
            _Tbl = DbMgr.exeQuery(sql);
            return _Tbl;
        }


        #endregion
    }
}
