/*
 * Maps one row of the meter table to an object and back, building SQL text by string concatenation
 * to read, insert, update, delete and deactivate it. Each database method has two forms: one runs
 * through the static DbMgr helper, and the other through a Connection the caller supplies, so
 * several calls can share one connection. BindData is the one path that fills every field from a
 * DataRow, and open and openExist both use it. add stores the generated key back into the object,
 * so later update, delete and deActive calls target the new row.
 */
using ITCAT.CATCommon ;
using System.Data;

namespace velleTo
{
	/// <summary>
	/// Summary description for Meter.
	/// </summary>
	public class Meter
	{
		public Meter()
		{
		}

		/// <summary>
		/// Loads the row at once; through open, it throws CATException when the id does not match
		/// exactly one row.
		/// </summary>
		public Meter(int pMeterID)
		{
			open(pMeterID) ;
		}

		/// <summary>
		/// Primary key; it stays zero until BindData or add sets it, and it has no public setter,
		/// so update, delete and deActive use the loaded or inserted id.
		/// </summary>
		private int _MeterID;
		/// <summary>
		/// Becomes true once the object has been loaded or inserted, since a newly constructed
		/// Meter keeps 0.
		/// </summary>
		public bool IsDBExist { get { return this._MeterID > 0; } }
		public int MeterID
		{
			get
			{
				return _MeterID;
			}
		}

		private string _MeterName;
		public string MeterName
		{
			get
			{
				return _MeterName;
			}

			set
			{
				_MeterName = value;
			}
		}

		private string _MeterNo;
		public string MeterNo
		{
			get
			{
				return _MeterNo;
			}

			set
			{
				_MeterNo = value;
			}
		}

		private string _MeterZone;
		public string MeterZone
		{
			get
			{
				return _MeterZone;
			}

			set
			{
				_MeterZone = value;
			}
		}

		private string _MeterSerial;
		public string MeterSerial
		{
			get
			{
				return _MeterSerial;
			}

			set
			{
				_MeterSerial = value;
			}
		}

		private string _MeterDesc;
		public string MeterDesc
		{
			get
			{
				return _MeterDesc;
			}

			set
			{
				_MeterDesc = value;
			}
		}

		private int _BillingType;
		public int BillingType
		{
			get
			{
				return _BillingType;
			}

			set
			{
				_BillingType = value;
			}
		}

		private string _Address;
		public string Address
		{
			get
			{
				return _Address;
			}

			set
			{
				_Address = value;
			}
		}

		/// <summary>
		/// The id is what gets written to SQL; the MeterType object is built from it only when it
		/// is first asked for.
		/// </summary>
		private int _MeterTypeID;
		private MeterType _MeterType;
		public MeterType meterType{
			get{
				// Example: with _MeterTypeID = 7 and nothing cached, the first read constructs
				// MeterType(7) and later reads reuse it; with id 0 the getter returns null and
				// caches nothing.
				if(_MeterType == null){
					if(_MeterTypeID == 0){
						return null;
					}
					_MeterType = new MeterType(_MeterTypeID);
				}
				return _MeterType;
			}
			set{
				_MeterType = value;
				// Copies the key of the assigned object, so the next add or update writes that
				// type.
				_MeterTypeID = _MeterType.MeterTypeID;
			}
		}
		public int MeterTypeID{
			get{
				return _MeterTypeID;
			}
			set{
				_MeterTypeID = value;
				// Dropping the cached object makes the getter load the type that matches the new
				// id.
				_MeterType = null;
			}
		}

		private int _SeqNo;
		public int SeqNo
		{
			get
			{
				return _SeqNo;
			}

			set
			{
				_SeqNo = value;
			}
		}

		private int _LoopID;
		private Loop _Loop;
		public Loop loop{
			get{
				// Uses the same lazy scheme as meterType: an id of 0 means no loop and gives null.
				if(_Loop == null){
					if(_LoopID == 0){
						return null;
					}
					_Loop = new Loop(_LoopID);
				}
				return _Loop;
			}
			set{
				_Loop = value;
				_LoopID = _Loop.LoopID;
			}
		}
		public int LoopID{
			get{
				return _LoopID;
			}
			set{
				_LoopID = value;
				// Clears the cached Loop so it cannot disagree with the new id.
				_Loop = null;
			}
		}

		private bool _IsActive;
		public bool IsActive
		{
			get
			{
				return _IsActive;
			}

			set
			{
				_IsActive = value;
			}
		}

		private bool _IsAccess;
		public bool IsAccess
		{
			get
			{
				return _IsAccess;
			}

			set
			{
				_IsAccess = value;
			}
		}

		private decimal _KwhNow;
		public decimal KwhNow
		{
			get
			{
				return _KwhNow;
			}

			set
			{
				_KwhNow = value;
			}
		}

		/// <summary>
		/// Reads all fourteen columns by name, so the row must contain each of them. It assigns the
		/// backing fields directly rather than through the MeterTypeID and LoopID setters, so any
		/// MeterType or Loop object cached earlier is kept.
		/// </summary>
		public void BindData(DataRow pRow)
		{
			this._MeterID = CATConvert.ToInt(pRow["MeterID"]);
			this._MeterName = CATConvert.ToString(pRow["MeterName"]);
			this._MeterNo = CATConvert.ToString(pRow["MeterNo"]);
			this._MeterZone = CATConvert.ToString(pRow["MeterZone"]);
			this._MeterSerial = CATConvert.ToString(pRow["MeterSerial"]);
			this._MeterDesc = CATConvert.ToString(pRow["MeterDesc"]);
			this._BillingType = CATConvert.ToInt(pRow["BillingType"]);
			this._Address = CATConvert.ToString(pRow["Address"]);
			this._MeterTypeID = CATConvert.ToInt(pRow["MeterTypeID"]);
			this._SeqNo = CATConvert.ToInt(pRow["SeqNo"]);
			this._LoopID = CATConvert.ToInt(pRow["LoopID"]);
			this._IsActive = CATConvert.ToBool(pRow["IsActive"]);
			this._IsAccess = CATConvert.ToBool(pRow["IsAccess"]);
			this._KwhNow = CATConvert.ToDecimal(pRow["KwhNow"]);
		}

		public void open(int pMeterID)
		{
			string sql = " SELECT * FROM meter WHERE MeterID = " + pMeterID.ToString() ;
			DataTable dt = DbMgr.exeQuery(sql) ;
			// Exactly one row is required; zero rows and several rows both raise CATException and
			// leave the fields as they were.
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
			}else{
				throw new CATException("Not found MeterID = "+ pMeterID ) ;
			}
		}

		public void open(int pMeterID, Connection pConn)
		{
			string sql = " SELECT * FROM meter WHERE MeterID = " + pMeterID.ToString() ;
			DataTable dt = pConn.exeQuery(sql) ;
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
			}else{
				throw new CATException("Not found MeterID = "+ pMeterID ) ;
			}
		}


		/// <summary>
		/// Works like open but does not throw: it returns false and leaves the object unchanged
		/// when the id does not match exactly one row.
		/// </summary>
		public bool openExist(int pMeterID)
		{
			string sql = " SELECT * FROM meter WHERE MeterID = " + pMeterID.ToString() ;
			DataTable dt = DbMgr.exeQuery(sql) ;
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
				return true ;
			}
			return false ;
		}

		public bool openExist(int pMeterID, Connection pConn)
		{
			string sql = " SELECT * FROM meter WHERE MeterID = " + pMeterID.ToString() ;
			DataTable dt = pConn.exeQuery(sql) ;
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
				return true ;
			}
			return false ;
		}

		
		/// <summary>
		/// Inserts the current field values, puts the key returned by exeInsertQuery into _MeterID
		/// and returns it. IsActive is written as the literal 'Y' rather than taken from the
		/// IsActive property.
		/// </summary>
		public int add()
		{
			string strSQL;
			int iNewID = 0;

			strSQL = "INSERT INTO meter(" +
			"MeterName," +
			"MeterNo," +
			"MeterZone," +
			"MeterSerial," +
			"MeterDesc," +
			"BillingType," +
			"Address," +
			"MeterTypeID," +
			"SeqNo," +
			"LoopID," +
			"IsActive," + 
			"IsAccess," +
			"KwhNow "+
			") VALUES(" +
			DbMgr.formatDbString(this._MeterName) + ", " +
			DbMgr.formatDbString(this._MeterNo) + ", " +
			DbMgr.formatDbString(this._MeterZone) + ", " +
			DbMgr.formatDbString(this._MeterSerial) + ", " +
			DbMgr.formatDbString(this._MeterDesc) + ", " +
			this._BillingType.ToString() + ", " +
			DbMgr.formatDbString(this._Address) + ", " +
			this._MeterTypeID.ToString() + ", " +
			this._SeqNo.ToString() + ", " +
			this._LoopID.ToString() + ", " +
			"'Y', " +
			DbMgr.formatDbBool(this._IsAccess) + ", " +
			DbMgr.formatDbDecimal(this._KwhNow) + 
			")";

			iNewID = DbMgr.exeInsertQuery(strSQL) ;
			this._MeterID = iNewID;

			return iNewID;
		}

		/// <summary>
		/// Unlike add(), this form writes only nine columns: MeterNo, MeterZone, MeterSerial and
		/// BillingType are left out of the insert.
		/// </summary>
		public int add(Connection pConn)
		{
			string strSQL;
			int iNewID = 0;

			strSQL = "INSERT INTO meter(" +
			"MeterName," +
			"MeterDesc," +
			"Address," +
			"MeterTypeID," +
			"SeqNo," +
			"LoopID," +
			"IsActive," + 
			"IsAccess," +
			"KwhNow "+
			") VALUES(" +
			DbMgr.formatDbString(this._MeterName) + ", " +
			DbMgr.formatDbString(this._MeterDesc) + ", " +
			DbMgr.formatDbString(this._Address) + ", " +
			this._MeterTypeID.ToString() + ", " +
			this._SeqNo.ToString() + ", " +
			this._LoopID.ToString() + ", " +
			"'Y', " +
			DbMgr.formatDbBool(this._IsAccess) + ", " +
			DbMgr.formatDbDecimal(this._KwhNow) + 
			")";

			iNewID = pConn.exeInsertQuery(strSQL) ;
			this._MeterID = iNewID;

			return iNewID;
		}

		/// <summary>
		/// Overwrites every column of the row whose MeterID equals _MeterID and returns what
		/// exeNonQuery returns; for an object that was never loaded or added, the WHERE clause
		/// matches MeterID = 0.
		/// </summary>
		public int update()
		{
			string strSQL;
			int retVal = 0;

			strSQL = " UPDATE meter SET " +
			" MeterName = " + DbMgr.formatDbString(this._MeterName) +
			" ,MeterNo = " + DbMgr.formatDbString(this._MeterNo) +
			" ,MeterZone = " + DbMgr.formatDbString(this._MeterZone) +
			" ,MeterSerial = " + DbMgr.formatDbString(this._MeterSerial) +
			" ,MeterDesc = " + DbMgr.formatDbString(this._MeterDesc) +
			" ,BillingType = " + this._BillingType.ToString() +
			" ,Address = " + DbMgr.formatDbString(this._Address) +
			" ,MeterTypeID = " + this._MeterTypeID.ToString() +
			" ,SeqNo = " + this._SeqNo.ToString() +
			" ,LoopID = " + this._LoopID.ToString() +
			" ,IsActive = " + DbMgr.formatDbBool(this._IsActive) +
			" ,IsAccess = " + DbMgr.formatDbBool(this._IsAccess) +
			" ,KwhNow = " + DbMgr.formatDbDecimal(this._KwhNow) +
			" WHERE MeterID = " + this._MeterID.ToString() ;

			retVal = DbMgr.exeNonQuery(strSQL) ;

			return retVal ;
		}

		/// <summary>
		/// Leaves MeterNo, MeterZone, MeterSerial and BillingType unchanged in the row, the same
		/// column set as add(Connection); the values are still formatted through DbMgr.
		/// </summary>
		public int update(Connection pConn)
		{
			string strSQL;
			int retVal = 0;

			strSQL = " UPDATE meter SET " +
			" MeterName = " + DbMgr.formatDbString(this._MeterName) +
			" ,MeterDesc = " + DbMgr.formatDbString(this._MeterDesc) +
			" ,Address = " + DbMgr.formatDbString(this._Address) +
			" ,MeterTypeID = " + this._MeterTypeID.ToString() +
			" ,SeqNo = " + this._SeqNo.ToString() +
			" ,LoopID = " + this._LoopID.ToString() +
			" ,IsActive = " + DbMgr.formatDbBool(this._IsActive) +
			" ,IsAccess = " + DbMgr.formatDbBool(this._IsAccess) +
			" ,KwhNow = " + DbMgr.formatDbDecimal(this._KwhNow) +
			" WHERE MeterID = " + this._MeterID.ToString() ;

			retVal = pConn.exeNonQuery(strSQL) ;

			return retVal ;
		}

		/// <summary>
		/// Removes the row outright; deActive instead keeps the row and marks it inactive.
		/// </summary>
		public int delete()
		{
			string strSQL;
			int retVal = 0;

			strSQL = " DELETE FROM meter WHERE MeterID = " + this._MeterID.ToString();

			retVal = DbMgr.exeNonQuery(strSQL);

			return retVal;
		}

		public int delete(Connection pConn)
		{
			string strSQL;
			int retVal = 0;

			strSQL = " DELETE FROM meter WHERE MeterID = " + this._MeterID.ToString();

			retVal = pConn.exeNonQuery(strSQL);

			return retVal;
		}

		/// <summary>
		/// Sets only the IsActive column to 'N' in the database; the in-memory _IsActive keeps its
		/// old value until the object is reopened or IsActive is set.
		/// </summary>
		public int deActive()
		{
			string strSQL;
			int retVal = 0;

			strSQL = "UPDATE meter SET IsActive = 'N' WHERE MeterID = " +
						this._MeterID.ToString() ;

			retVal = DbMgr.exeNonQuery(strSQL);
			return retVal;
		}

		public int deActive(Connection pConn)
		{
			string strSQL;
			int retVal = 0;

			strSQL = "UPDATE meter SET IsActive = 'N' WHERE MeterID = " +
						this._MeterID.ToString() ;

			retVal = pConn.exeNonQuery(strSQL);
			return retVal;
		}
	}
}
