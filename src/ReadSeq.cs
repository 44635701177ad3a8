/*
 * Maps one row of the read_seq table, which pairs a sequence number and a meter type with a start
 * address and a quantity, to an object that can load, insert, update and delete it. It follows the
 * same pattern as Meter: BindData fills every field from a DataRow, each database operation comes
 * in a DbMgr form and a form that takes a Connection, and add writes the generated key back so
 * later update and delete target that row. Unlike in Meter, the key has a public setter, and a
 * static IsExists check is offered.
 */
using ITCAT.CATCommon ;
using System.Data;

namespace velleTo
{
	/// <summary>
	/// Summary description for ReadSeq.
	/// </summary>
	public class ReadSeq
	{
		public ReadSeq()
		{
		}

		public ReadSeq(int pReadSeqID)
		{
			open(pReadSeqID) ;
		}

		/// <summary>
		/// Zero until loaded or inserted; because ReadSeqID can be set, assigning it lets update or
		/// delete target an existing row without loading it first.
		/// </summary>
		private int _ReadSeqID;
		public bool IsDBExist { get { return this._ReadSeqID > 0; } }
		public int ReadSeqID
		{
			get
			{
				return _ReadSeqID;
			}

			set
			{
				_ReadSeqID = value;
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

		/// <summary>
		/// The same lazy pair as in Meter: the getter builds a MeterType from the id on first
		/// access and returns null for id 0, and setting MeterTypeID drops the cached object.
		/// </summary>
		private int _MeterTypeID;
		private MeterType _MeterType;
		public MeterType meterType{
			get{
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
				_MeterTypeID = _MeterType.MeterTypeID;
			}
		}
		public int MeterTypeID{
			get{
				return _MeterTypeID;
			}
			set{
				_MeterTypeID = value;
				_MeterType = null;
			}
		}

		private int _StartAddress;
		public int StartAddress
		{
			get
			{
				return _StartAddress;
			}

			set
			{
				_StartAddress = value;
			}
		}

		private int _Quantity;
		public int Quantity
		{
			get
			{
				return _Quantity;
			}

			set
			{
				_Quantity = value;
			}
		}

		/// <summary>
		/// Reads five integer columns by name, and all of them must be present in the row.
		/// </summary>
		public void BindData(DataRow pRow)
		{
			this._ReadSeqID = CATConvert.ToInt(pRow["ReadSeqID"]);
			this._SeqNo = CATConvert.ToInt(pRow["SeqNo"]);
			this._MeterTypeID = CATConvert.ToInt(pRow["MeterTypeID"]);
			this._StartAddress = CATConvert.ToInt(pRow["StartAddress"]);
			this._Quantity = CATConvert.ToInt(pRow["Quantity"]);
		}

		public void open(int pReadSeqID)
		{
			string sql = " SELECT * FROM read_seq WHERE ReadSeqID = " + pReadSeqID.ToString() ;
			DataTable dt = DbMgr.exeQuery(sql) ;
			// Requires exactly one match; zero or duplicate rows raise CATException.
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
			}else{
				throw new CATException("Not found ReadSeqID = "+ pReadSeqID ) ;
			}
		}

		public void open(int pReadSeqID, Connection pConn)
		{
			string sql = " SELECT * FROM read_seq WHERE ReadSeqID = " + pReadSeqID.ToString() ;
			DataTable dt = pConn.exeQuery(sql) ;
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
			}else{
				throw new CATException("Not found ReadSeqID = "+ pReadSeqID ) ;
			}
		}


		/// <summary>
		/// Returns false instead of throwing when no single row matches, and then leaves the fields
		/// untouched.
		/// </summary>
		public bool openExist(int pReadSeqID)
		{
			string sql = " SELECT * FROM read_seq WHERE ReadSeqID = " + pReadSeqID.ToString() ;
			DataTable dt = DbMgr.exeQuery(sql) ;
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
				return true ;
			}
			return false ;
		}

		public bool openExist(int pReadSeqID, Connection pConn)
		{
			string sql = " SELECT * FROM read_seq WHERE ReadSeqID = " + pReadSeqID.ToString() ;
			DataTable dt = pConn.exeQuery(sql) ;
			if(dt.Rows.Count == 1){
				BindData(dt.Rows[0]) ;
				return true ;
			}
			return false ;
		}

		
		/// <summary>
		/// All four values are integers written with ToString, so nothing needs quoting; the new
		/// key from exeInsertQuery is stored in _ReadSeqID and returned.
		/// </summary>
		public int add()
		{
			string strSQL;
			int iNewID = 0;

			strSQL = "INSERT INTO read_seq(" +
			"SeqNo," +
			"MeterTypeID," +
			"StartAddress," +
			"Quantity "+
			") VALUES(" +
			this._SeqNo.ToString() + ", " +
			this._MeterTypeID.ToString() + ", " +
			this._StartAddress.ToString() + ", " +
			this._Quantity.ToString() + 
			")";

			iNewID = DbMgr.exeInsertQuery(strSQL) ;
			this._ReadSeqID = iNewID;

			return iNewID;
		}

		/// <summary>
		/// Uses the same column set as add(); only the connection that runs it differs.
		/// </summary>
		public int add(Connection pConn)
		{
			string strSQL;
			int iNewID = 0;

			strSQL = "INSERT INTO read_seq(" +
			"SeqNo," +
			"MeterTypeID," +
			"StartAddress," +
			"Quantity "+
			") VALUES(" +
			this._SeqNo.ToString() + ", " +
			this._MeterTypeID.ToString() + ", " +
			this._StartAddress.ToString() + ", " +
			this._Quantity.ToString() + 
			")";

			iNewID = pConn.exeInsertQuery(strSQL) ;
			this._ReadSeqID = iNewID;

			return iNewID;
		}

		/// <summary>
		/// Returns the result of exeNonQuery for the row keyed by _ReadSeqID.
		/// </summary>
		public int update()
		{
			string strSQL;
			int retVal = 0;

			strSQL = " UPDATE read_seq SET " +
			" SeqNo = " + this._SeqNo.ToString() +
			" ,MeterTypeID = " + this._MeterTypeID.ToString() +
			" ,StartAddress = " + this._StartAddress.ToString() +
			" ,Quantity = " + this._Quantity.ToString() +
			" WHERE ReadSeqID = " + this._ReadSeqID.ToString() ;

			retVal = DbMgr.exeNonQuery(strSQL) ;

			return retVal ;
		}

		public int update(Connection pConn)
		{
			string strSQL;
			int retVal = 0;

			strSQL = " UPDATE read_seq SET " +
			" SeqNo = " + this._SeqNo.ToString() +
			" ,MeterTypeID = " + this._MeterTypeID.ToString() +
			" ,StartAddress = " + this._StartAddress.ToString() +
			" ,Quantity = " + this._Quantity.ToString() +
			" WHERE ReadSeqID = " + this._ReadSeqID.ToString() ;

			retVal = pConn.exeNonQuery(strSQL) ;

			return retVal ;
		}

		public int delete()
		{
			string strSQL;
			int retVal = 0;

			strSQL = " DELETE FROM read_seq WHERE ReadSeqID = " + this._ReadSeqID.ToString();

			retVal = DbMgr.exeNonQuery(strSQL);

			return retVal;
		}

		public int delete(Connection pConn)
		{
			string strSQL;
			int retVal = 0;

			strSQL = " DELETE FROM read_seq WHERE ReadSeqID = " + this._ReadSeqID.ToString();

			retVal = pConn.exeNonQuery(strSQL);

			return retVal;
		}

		/// <summary>
		/// A static existence check that loads nothing; unlike openExist, it accepts one or more
		/// matching rows.
		/// </summary>
		public static bool IsExists(int pReadSeqID)
		{
			string sql = " SELECT * FROM read_seq  WHERE ReadSeqID = " + pReadSeqID.ToString() ;
			DataTable dt = DbMgr.exeQuery(sql) ;
			if(dt.Rows.Count >= 1){
				return true;
			}
			return false;
		}
	}
}
