using System;
using System.Data;
using ITCAT.CATCommon;

namespace velleTo
{

	/// <summary>
	/// This class is a collection class representation of the table graph.
	/// </summary>
	public class GraphList
	{
		#region "Private variables"
        /// <summary>
        /// This holds the result of the most recent open call. Table, Count and the indexer all
        /// read it, so a filtered or joined open changes what they return.
        /// </summary>
        private DataTable _Tbl ;
		#endregion

        public GraphList()
		{
		}


        #region "Public properties"
		/// <summary>
		/// the table object
		/// </summary>
		public DataTable Table
		{
            // On first access every row is loaded, ordered by GraphID.
            get
			{
				if(_Tbl == null)
				{
					open();
				}
				return _Tbl;
			}
        }

        /// <summary>
		/// the count number of table
		/// </summary>
		public int Count
		{
			get
			{
				if(_Tbl == null)
				{
					open();
				}
				return _Tbl.Rows.Count;
			}
		}
		#endregion


		#region "Public methods"
		/// <summary>
		/// list all the info of table        
		/// </summary>
		/// <returns></returns>
		public DataTable open()
		{
			string strSQL = "SELECT *  FROM graph ORDER BY GraphID ";
			
			_Tbl = DbMgr.exeQuery(strSQL);
			return _Tbl ;
		}

		/// <summary>
		/// list all the info of table  
		/// </summary>
		/// <returns></returns>
		public DataTable open(Connection pConn)
		{
			string strSQL = "SELECT *  FROM graph ORDER BY GraphID ";
			
			_Tbl = pConn.exeQuery(strSQL);
			return _Tbl ;
		}
		
		/// <summary>
		/// list the order colume's  all the info  of table
		/// </summary>
		/// <param name="pSortBy"></param>
		/// <returns></returns>
		public DataTable open(string pSortBy)
		{
			// pSortBy is placed into the SQL text as given, so it must be a valid ORDER BY
			// expression.
			string strSQL = "SELECT *  FROM graph ORDER BY " + pSortBy;
			
			_Tbl = DbMgr.exeQuery(strSQL);
			return _Tbl ;
		}

		/// <summary>
		/// list the order colume's  all the info  of table
		/// </summary>
		/// <returns></returns>
		public DataTable open(string pSortBy, Connection pConn)
		{
			string strSQL = "SELECT *  FROM graph ORDER BY " + pSortBy;
			
			_Tbl = pConn.exeQuery(strSQL);
			return _Tbl ;
		}
		
		/// <summary>
		///list the one colume's all the info of table
		/// </summary>
		/// <param name="pSearchBy">which colume</param>
		/// <param name="pCriteria">the value</param>
		/// <returns></returns>
		public DataTable open(string pSearchBy, string pCriteria)
		{
			string strSQL;
			string strWhere="";

			// An empty pCriteria returns every row; a null one throws NullReferenceException.
			if(pCriteria.Length > 0)
			{
				strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
			}
			
			// Without ORDER BY the row order is whatever the database returns.
			strSQL = "SELECT *  FROM graph" + strWhere ;
			
			_Tbl = DbMgr.exeQuery(strSQL);

			return _Tbl ;
		}

		/// <summary>
		/// list the one colume's all the info of table
		/// </summary>
		/// <param name="pSearchBy">which colume</param>
		/// <param name="pCriteria">the value</param>
		/// <param name="pConn">database connection</param>
		/// <returns></returns>
		public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
		{
			string strSQL;
			string strWhere="";

			if(pCriteria.Length > 0)
			{
				strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
			}
			
			strSQL = "SELECT *  FROM graph" + strWhere ;
			
			_Tbl = pConn.exeQuery(strSQL);

			return _Tbl ;
		}

		/// <summary>
		/// list the one colume's all the info of table, with the order 
		/// </summary>
		/// <param name="pSearchBy"></param>
		/// <param name="pCriteria"></param>
		/// <param name="pSortBy"></param>
		/// <returns></returns>
		public DataTable open(string pSearchBy, string pCriteria, string pSortBy )
		{
			string strSQL;
			string strWhere="";

			if(pCriteria.Length > 0)
			{
				strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
			}
			
			strSQL = "SELECT *  FROM graph" + strWhere  + " ORDER BY " + pSortBy; 
			
			_Tbl = DbMgr.exeQuery(strSQL);

			return _Tbl ;
		}

		/// <summary>
		/// list the one colume's all the info of table, with the order 
		/// </summary>
		/// <param name="pSearchBy"></param>
		/// <param name="pCriteria"></param>
		/// <param name="pSortBy"></param>
		/// <param name="pConn"></param>
		/// <returns></returns>
		public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
		{
			string strSQL;
			string strWhere="";

			if(pCriteria.Length > 0)
			{
				strWhere = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
			}
			
			strSQL = "SELECT *  FROM graph" + strWhere  + " ORDER BY " + pSortBy; 
			
			_Tbl = pConn.exeQuery(strSQL);

			return _Tbl ;
		}

        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string strSql = @"SELECT " + pTextField + ", " + pValueField +
                " FROM graph " +
                " ORDER BY " + pTextField;

            DataTable objDT = DbMgr.exeQuery(strSql);

            // The extra row is added only to the DataTable, never to the database. It is inserted
            // after sorting so it stays first. Its value field is 0 and its text gets "...", e.g.
            // "All" shows as "All...".
            DataRow objDW = objDT.NewRow();
            {
                objDW[pValueField] = 0;
                objDW[pTextField] = pAllText + "...";

                objDT.Rows.InsertAt(objDW,0);
            }
            return objDT;
        }

        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string strSql = @"SELECT " + pTextField + ", " + pValueField +
                " FROM graph " +
                " ORDER BY " + pTextField;

            DataTable objDT = DbMgr.exeQuery(strSql);

            return objDT;
        }

        #region "Indexers"
		#region "int"
		/// <summary>
		/// this is index get function for get the Graph object
		/// </summary>
		public Graph this[int index]
		{
			get
			{
				if(_Tbl == null)
				{
                    open();
				}
				// Out-of-range indexes return null instead of throwing. A new Graph is built on
				// every access.
				if((index >= 0) && (index < _Tbl.Rows.Count))
				{
					Graph objItem = new Graph();
					objItem.BindData(_Tbl.Rows[index]);
					return objItem ;
				}
				return null;
			}
		}

        /// <summary>
        /// The joins drop graphs whose meter, value type or profile row is missing. The result
        /// replaces the cached table, so the indexer then reads these rows, including the joined
        /// name columns.
        /// </summary>
        public DataTable openByProfileID(int ProfileID)
        {
            string strSQL = "select graph.*,meter.MeterName,value_type.ValueTypeName,value_type.ValueTypeMapping,profile.profilename " +
                " from graph,meter,value_type,profile " +
                " where graph.meterid = meter.meterid " +
                " and graph.valuetypeId = value_type.valuetypeid " +
                " and graph.profileid = profile.profileid " +
                " and graph.ProfileID =  " + ProfileID;

            _Tbl = DbMgr.exeQuery(strSQL);
            return _Tbl;
        }
        #endregion
        #endregion
		#endregion


	}
}
