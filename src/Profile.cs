/*
 * Maps one row of the profile table to an object holding a name, an X scale type and a Y scale
 * range, and writes it back with SQL built from the fields. Every database operation has two
 * overloads: one runs through the static DbMgr, the other through a supplied Connection. open and
 * openExist select by ID and copy the single matching row in through BindData. add stores the
 * value returned by the insert as _ProfileID, and update and delete use that field in their WHERE
 * clause, so an object must be added or loaded before it is updated or deleted.
 */
using System.Data;
using ITCAT.CATCommon;

namespace velleTo
{
	public class Profile
	{
		#region private
		private int _ProfileID;
		private string _ProfileName;
		private int _XScaleType;
		private int _YScaleMin;
		private int _YScaleMax;
		#endregion
		
        #region Public Method
		/// <summary>
		/// Leaves _ProfileID at 0, so IsDBExist is false until add, open, openExist or BindData
		/// sets an ID.
		/// </summary>
		public Profile()
        {
        }
        
        /// <summary>
        /// Loads straight away and throws CATException when the ID does not match exactly one row.
        /// </summary>
        public Profile(int pProfileID)
        {
            open(pProfileID);
        }
        
        /// <summary>
        /// True only for a positive ProfileID; the default 0 from the empty constructor reads as
        /// not stored.
        /// </summary>
        public bool IsDBExist
        {
            get { return _ProfileID > 0; }
        }
        
        #endregion
        
        #region Public Properties
        public int ProfileID
        {
            get { return _ProfileID; }
        }
        
        public string ProfileName
        {
            get { return _ProfileName; }
            set { _ProfileName = value; }
        }
        
        public int XScaleType
        {
            get { return _XScaleType; }
            set { _XScaleType = value; }
        }
        
        public int YScaleMin
        {
            get { return _YScaleMin; }
            set { _YScaleMin = value; }
        }
        
        public int YScaleMax
        {
            get { return _YScaleMax; }
            set { _YScaleMax = value; }
        }
        
        #endregion
        
        #region Public Method - Database
        /// <summary>
        /// Reads the five columns by name through CATConvert, so the row must contain all of them;
        /// every open and openExist overload fills the object this way.
        /// </summary>
        public void BindData(DataRow pRow)
        {
        _ProfileID =  CATConvert.ToInt(pRow["ProfileID"]);
        _ProfileName =  CATConvert.ToString(pRow["ProfileName"]);
        _XScaleType =  CATConvert.ToInt(pRow["XScaleType"]);
        _YScaleMin =  CATConvert.ToInt(pRow["YScaleMin"]);
        _YScaleMax =  CATConvert.ToInt(pRow["YScaleMax"]);
            
        }
        public void open(int pProfileID)
        {
        string strSQL = " SELECT * FROM profile WHERE ProfileID = " + pProfileID.ToString();
            
            DataTable dt = DbMgr.exeQuery(strSQL);
            // Both zero rows and more than one row are treated as not found.
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
            }
            else
            {
                throw new CATException("Not found ProfileID = " + pProfileID.ToString());
            }
        }
        
        /// <summary>
        /// Same as open(int) but runs the query on the given connection.
        /// </summary>
        public void open(int pProfileID, Connection pConn)
        {
        string strSQL = " SELECT * FROM profile WHERE ProfileID = " + pProfileID.ToString();
            
            DataTable dt = pConn.exeQuery(strSQL);
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
            }
            else
            {
                throw new CATException("Not found ProfileID = " + pProfileID.ToString());
            }
        }
        
        /// <summary>
        /// Runs the same query as open but reports a miss by returning false, leaving the current
        /// field values unchanged.
        /// </summary>
        public bool openExist(int pProfileID)
        {
        string strSQL = " SELECT * FROM profile WHERE ProfileID = " + pProfileID.ToString();
            
            DataTable dt = DbMgr.exeQuery(strSQL);
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
                return true;
            }
            else
            {
                return false;
            }
        }
        
        /// <summary>
        /// Same as openExist(int) but runs the query on the given connection.
        /// </summary>
        public bool openExist(int pProfileID, Connection pConn)
        {
        string strSQL = " SELECT * FROM profile WHERE ProfileID = " + pProfileID.ToString();
            
            DataTable dt = pConn.exeQuery(strSQL);
            if (dt.Rows.Count == 1)
            {
                BindData(dt.Rows[0]);
                return true;
            }
            else
            {
                return false;
            }
        }
        
        
        
        public int add()
        {
            string strSQL;
            int ret = 0;
            
            // ProfileID is not in the column list; the name is quoted through formatDbString and
            // the numbers are inserted as their text.
            strSQL = "INSERT INTO profile(ProfileName, XScaleType, YScaleMin, YScaleMax) " +
                        "VALUES(" + DbMgr.formatDbString(_ProfileName) + ", " + _XScaleType.ToString() + ", " + _YScaleMin.ToString() + ", " + _YScaleMax.ToString() + ")";
            ret = DbMgr.exeInsertQuery(strSQL);
            // The insert result becomes the ID, so a later update or delete targets that row.
            _ProfileID = ret;
            return ret;
        }
        
        public int add(Connection pConn)
        {
            string strSQL;
            int ret = 0;

            // Quoting still goes through DbMgr.formatDbString even though the insert runs on
            // pConn.
            strSQL = "INSERT INTO profile(ProfileName, XScaleType, YScaleMin, YScaleMax) " +
				"VALUES(" + DbMgr.formatDbString(_ProfileName) + ", " + _XScaleType.ToString() + ", " + _YScaleMin.ToString() + ", " + _YScaleMax.ToString() + ")";
            ret = pConn.exeInsertQuery(strSQL);
            _ProfileID = ret;
            return ret;
        }
        
        public int update()
        {
            
            string strSQL;
            int ret = 0; 
            	// Rewrites all four columns for the row matching the current _ProfileID; with the
            	// default 0 it targets ProfileID = 0.
            	strSQL = " UPDATE profile SET " +
						" ProfileName = " + DbMgr.formatDbString(_ProfileName) + " " +
	 					",XScaleType = " + _XScaleType.ToString() + " " +
	 					",YScaleMin = " + _YScaleMin.ToString() + " " +
	 					",YScaleMax = " + _YScaleMax.ToString() + " " +
						"WHERE ProfileID = " + _ProfileID.ToString();
		
            // Returns whatever exeNonQuery reports, without checking it.
            ret = DbMgr.exeNonQuery(strSQL);
            
            return ret;
        }
        
        public int update(Connection pConn)
        {
            
            string strSQL;
            int ret = 0;
				strSQL = " UPDATE profile SET " +
					" ProfileName = " + DbMgr.formatDbString(_ProfileName) + " " +
					",XScaleType = " + _XScaleType.ToString() + " " +
					",YScaleMin = " + _YScaleMin.ToString() + " " +
					",YScaleMax = " + _YScaleMax.ToString() + " " +
					"WHERE ProfileID = " + _ProfileID.ToString();
		
            ret = pConn.exeNonQuery(strSQL);
            
            return ret;
        }
        
        /// <summary>
        /// Deletes by the current _ProfileID but clears no fields, so IsDBExist still returns true
        /// afterwards.
        /// </summary>
        public int delete()
        {
            string strSQL;
            int ret = 0;
            strSQL = " DELETE FROM profile WHERE ProfileID = " + _ProfileID.ToString();
		
            ret = DbMgr.exeNonQuery(strSQL);
            return ret;
        }
        
        
        
        /// <summary>
        /// Same as delete() but runs on the given connection.
        /// </summary>
        public int delete(Connection pConn)
        {
            string strSQL;
            int ret = 0;
            strSQL = " DELETE FROM profile WHERE ProfileID = " + _ProfileID.ToString();
		
            ret = pConn.exeNonQuery(strSQL);
            return ret;
        }
        
        #endregion
	}
}
