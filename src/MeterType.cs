/*
 * Maps one row of the meter_type table: a name plus six value-type references, each stored as an
 * ID and built into a ValueType object only when first read. The open and openExist overloads load
 * a row by ID or by name through DbMgr or a given Connection, then pass it to BindData. add,
 * update and delete write the current fields back with concatenated SQL. LoadValueType and
 * LoadReadSeq fill arrays that the count properties, the indexer and getReadSeq read, so those
 * loaders must run first.
 */
using System;
using System.Data;
using System.Resources;

using ITCAT.CATCommon;

namespace velleTo
{
	/// <summary>
	/// MeterType db mapping 
	/// </summary>
	public class MeterType
	{
	
		#region private variable attributes
		private int		_MeterTypeID;
		private string		_MeterTypeName;
		/// <summary>
		/// Each ID field holds the stored key, and the ValueType field next to it caches the object
		/// built from that key; an ID of zero means no reference.
		/// </summary>
		private int		_DemandValueID;
		private ValueType		_DemandValue; 
		private int		_KVarhValueID;
		private ValueType		_KVarhValue; 
		private int		_DemandGetID;
		private ValueType		_DemandGet; 
		private int		_KVarhGetID;
		private ValueType		_KVarhGet; 
		private int		_DemandControlValueID;
		private ValueType		_DemandControlValue; 
		private int		_DemandControlGetID;
		private ValueType		_DemandControlGet; 
		#endregion
		
		/// <summary>
		/// Both arrays stay null until LoadValueType or LoadReadSeq runs.
		/// </summary>
		private ValueType[]	_ValueTypeArr;
		private ReadSeq[]	_ReadSeqArr;

		#region public Properties

		public MeterType()
		{}
		
		/// <summary>
		/// Throws CATException unless exactly one row matches.
		/// </summary>
		public MeterType(int pMeterTypeID)
		{
			open( pMeterTypeID );
		}

		/// <summary>
		/// is this Object Exist in db?
		/// </summary>
		public bool IsDBExist
		{
			get 
			{
				// Judged only from the in-memory ID being positive; no query is made.
				if(_MeterTypeID > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
				
			}
		}

		/// <summary>
		/// MeterTypeID
		/// </summary>
		public int MeterTypeID
		{
			get 
			{
				return _MeterTypeID;
			}

			set 
			{
				_MeterTypeID = value;
			}
		}

		/// <summary>
		/// MeterTypeName
		/// </summary>
		public string MeterTypeName
		{
			get 
			{
				return _MeterTypeName;
			}

			set 
			{
				_MeterTypeName = value;
			}
		}

		public ValueType demandValue
		{
			get 
			{
				// On the first read with, for example, ID 7, a ValueType(7) is built and cached;
				// later reads return the same object until the ID setter clears it.
				if(_DemandValue == null)
				{	
					if(_DemandValueID == 0) return null;
					_DemandValue = new ValueType(_DemandValueID);
				}
				return _DemandValue;
			}

			set 
			{
				_DemandValue     = value;
				// The assigned value must not be null, since its ValueTypeID is read to keep the
				// ID in step.
				_DemandValueID = _DemandValue.ValueTypeID;
			}
		}
		public int DemandValueID
		{
			get 
			{
				return _DemandValueID;
			}

			set 
			{
				_DemandValueID		= value;
				// Clearing the cached object makes the next read rebuild it from the new ID.
				_DemandValue 		= null;
			}
		}

		public ValueType kVarhValue
		{
			get 
			{
				if(_KVarhValue == null)
				{	
					if(_KVarhValueID == 0) return null;
					_KVarhValue = new ValueType(_KVarhValueID);
				}
				return _KVarhValue;
			}

			set 
			{
				_KVarhValue     = value;
				_KVarhValueID = _KVarhValue.ValueTypeID;
			}
		}
		public int KVarhValueID
		{
			get 
			{
				return _KVarhValueID;
			}

			set 
			{
				_KVarhValueID		= value;
				_KVarhValue 		= null;
			}
		}

		public ValueType demandGet
		{
			get 
			{
				if(_DemandGet == null)
				{	
					if(_DemandGetID == 0) return null;
					_DemandGet = new ValueType(_DemandGetID);
				}
				return _DemandGet;
			}

			set 
			{
				_DemandGet     = value;
				_DemandGetID = _DemandGet.ValueTypeID;
			}
		}
		public int DemandGetID
		{
			get 
			{
				return _DemandGetID;
			}

			set 
			{
				_DemandGetID		= value;
				_DemandGet 		= null;
			}
		}

		public ValueType kVarhGet
		{
			get 
			{
				if(_KVarhGet == null)
				{	
					if(_KVarhGetID == 0) return null;
					_KVarhGet = new ValueType(_KVarhGetID);
				}
				return _KVarhGet;
			}

			set 
			{
				_KVarhGet     = value;
				_KVarhGetID = _KVarhGet.ValueTypeID;
			}
		}
		public int KVarhGetID
		{
			get 
			{
				return _KVarhGetID;
			}

			set 
			{
				_KVarhGetID		= value;
				_KVarhGet 		= null;
			}
		}

		public ValueType demandControlValue
		{
			get 
			{
				if(_DemandControlValue == null)
				{	
					if(_DemandControlValueID == 0) return null;
					_DemandControlValue = new ValueType(_DemandControlValueID);
				}
				return _DemandControlValue;
			}

			set 
			{
				_DemandControlValue     = value;
				_DemandControlValueID = _DemandControlValue.ValueTypeID;
			}
		}
		public int DemandControlValueID
		{
			get 
			{
				return _DemandControlValueID;
			}

			set 
			{
				_DemandControlValueID		= value;
				_DemandControlValue 		= null;
			}
		}

		public ValueType demandControlGet
		{
			get 
			{
				if(_DemandControlGet == null)
				{	
					if(_DemandControlGetID == 0) return null;
					_DemandControlGet = new ValueType(_DemandControlGetID);
				}
				return _DemandControlGet;
			}

			set 
			{
				_DemandControlGet     = value;
				_DemandControlGetID = _DemandControlGet.ValueTypeID;
			}
		}
		public int DemandControlGetID
		{
			get 
			{
				return _DemandControlGetID;
			}

			set 
			{
				_DemandControlGetID		= value;
				_DemandControlGet 		= null;
			}
		}
		#endregion

		
		
		#region public Method

		/// <summary>
		/// Only the name and IDs are copied from the row; the ValueType objects are built later, on
		/// their first property read.
		/// </summary>
		public void BindData(DataRow pRow)
		{
			_MeterTypeID		= CATConvert.ToInt(pRow["MeterTypeID"]) ;
			_MeterTypeName		= CATConvert.ToString(pRow["MeterTypeName"] );
			_DemandValueID		= CATConvert.ToInt(pRow["DemandValueID"]) ;
			_KVarhValueID		= CATConvert.ToInt(pRow["KVarhValueID"]) ;
			_DemandGetID		= CATConvert.ToInt(pRow["DemandGetID"]) ;
			_KVarhGetID		= CATConvert.ToInt(pRow["KVarhGetID"]) ;
			_DemandControlValueID		= CATConvert.ToInt(pRow["DemandControlValueID"]) ;
			_DemandControlGetID		= CATConvert.ToInt(pRow["DemandControlGetID"]) ;
		}

		public void open( int pMeterTypeID ) 
		{
			// The ID is an int, so the concatenated text is only digits, possibly with a minus
			// sign.
			string SQL = " SELECT * FROM meter_type WHERE MeterTypeID = "+ pMeterTypeID.ToString();
			DataTable dtbl = DbMgr.exeQuery( SQL ); 	
            // Zero rows or duplicate rows both end in the CATException below.
            if ( dtbl.Rows.Count== 1 )
			{         	
				BindData( dtbl.Rows[0] );
			}
			else
			{
				throw(new CATException("Not found MeterTypeID = " + pMeterTypeID.ToString()));
        
			}
		}

		public void open(int pMeterTypeID, Connection pConn) 
		{
			string SQL = " SELECT * FROM meter_type WHERE MeterTypeID = "+ pMeterTypeID.ToString();
			DataTable dtbl = pConn.exeQuery(SQL); 			
			if ( dtbl.Rows.Count== 1 )
			{         	
				BindData( dtbl.Rows[0] );
			}
			else
			{
				throw(new CATException("Not found MeterTypeID = " + pMeterTypeID.ToString()));
			}
		}

		/// <summary>
		/// Returns false instead of throwing, and leaves the fields unchanged when the row is not
		/// found.
		/// </summary>
		public bool openExist( int pMeterTypeID ) 
		{
			string SQL = " SELECT * FROM meter_type WHERE MeterTypeID = "+ pMeterTypeID.ToString();
			DataTable dtbl = DbMgr.exeQuery( SQL ); 	
			if ( dtbl.Rows.Count== 1 )
			{         	
				BindData( dtbl.Rows[0] );
				return true;
			}
			else
			{
				return false;        
			}
		}


		public bool openExist( int pMeterTypeID , Connection pConn) 
		{
			string SQL = " SELECT * FROM meter_type WHERE MeterTypeID = "+ pMeterTypeID.ToString();
			DataTable dtbl = pConn.exeQuery( SQL ); 	
			if ( dtbl.Rows.Count== 1 )
			{         	
				BindData( dtbl.Rows[0] );
				return true;
			}
			else
			{
				return false;        
			}
		}
		public int add() 
		{
			string SQL;	
			int iResult = 0;
			// Inserts the current MeterTypeID explicitly, then overwrites it with whatever
			// exeInsertQuery returns.
			SQL = "INSERT INTO meter_type("+
"MeterTypeID,MeterTypeName, DemandValueID, KVarhValueID, DemandGetID, KVarhGetID, DemandControlValueID, DemandControlGetID) VALUES("+_MeterTypeID.ToString()+", "+DbMgr.formatDbString(_MeterTypeName)+", "+_DemandValueID.ToString()+", "+_KVarhValueID.ToString()+", "+_DemandGetID.ToString()+", "+_KVarhGetID.ToString()+", "+_DemandControlValueID.ToString()+", "+_DemandControlGetID.ToString()+")";
			iResult = DbMgr.exeInsertQuery( SQL );				
			_MeterTypeID = iResult;
			return iResult;
		}

		public int add( Connection pConn ) 
		{
			string SQL;	
			int iResult = 0;
			// Unlike the overload above, this one leaves MeterTypeID out of the column list.
			SQL = "INSERT INTO meter_type("+
"MeterTypeName, DemandValueID, KVarhValueID, DemandGetID, KVarhGetID, DemandControlValueID, DemandControlGetID) VALUES("+DbMgr.formatDbString(_MeterTypeName)+", "+_DemandValueID.ToString()+", "+_KVarhValueID.ToString()+", "+_DemandGetID.ToString()+", "+_KVarhGetID.ToString()+", "+_DemandControlValueID.ToString()+", "+_DemandControlGetID.ToString()+")";
			iResult = pConn.exeInsertQuery( SQL );				
			_MeterTypeID = iResult;
			return iResult;
		}

		public int update() 
		{
			string SQL;	
			int iResult = 0;

			// Rewrites every column of the row keyed by the current MeterTypeID and returns the
			// value reported by exeNonQuery.
			SQL = 
" UPDATE meter_type SET  MeterTypeName = "+ DbMgr.formatDbString(_MeterTypeName)+
" ,DemandValueID = "+ _DemandValueID.ToString()+
" ,KVarhValueID = "+ _KVarhValueID.ToString()+
" ,DemandGetID = "+ _DemandGetID.ToString()+
" ,KVarhGetID = "+ _KVarhGetID.ToString()+
" ,DemandControlValueID = "+ _DemandControlValueID.ToString()+
" ,DemandControlGetID = "+ _DemandControlGetID.ToString()+
" WHERE MeterTypeID = "+ _MeterTypeID.ToString();

			iResult = DbMgr.exeNonQuery(SQL );	

			return iResult;
		}

		public  int update(Connection pConn) 
		{
			string SQL;	
			int iResult = 0;

			SQL = 
" UPDATE meter_type SET  MeterTypeName = "+ DbMgr.formatDbString(_MeterTypeName)+
" ,DemandValueID = "+ _DemandValueID.ToString()+
" ,KVarhValueID = "+ _KVarhValueID.ToString()+
" ,DemandGetID = "+ _DemandGetID.ToString()+
" ,KVarhGetID = "+ _KVarhGetID.ToString()+
" ,DemandControlValueID = "+ _DemandControlValueID.ToString()+
" ,DemandControlGetID = "+ _DemandControlGetID.ToString()+
" WHERE MeterTypeID = "+ _MeterTypeID.ToString();

			iResult = pConn.exeNonQuery(SQL );	

			return iResult;
		}

		public  int delete() 
		{
			string SQL;	
			int iResult = 0;
			// Removes the row only; this object's fields, including MeterTypeID, keep their
			// values, so IsDBExist can still be true.
			SQL =
" DELETE FROM meter_type WHERE MeterTypeID = "+ _MeterTypeID.ToString();

			iResult = DbMgr.exeNonQuery(SQL );	

			return iResult;
		}

		public  int delete(Connection pConn ) 
		{
			string SQL;	
			int iResult = 0;
			SQL =
" DELETE FROM meter_type WHERE MeterTypeID = "+ _MeterTypeID.ToString();

			iResult = pConn.exeNonQuery(SQL );	

			return iResult;
		}
		#endregion

		public MeterType(String MeterTypeName)
		{
			open(MeterTypeName);
		}

		public void open(String MeterTypeName) 
		{
			// Name lookup goes through formatDbString, and exactly one matching row is required.
			string SQL = " SELECT * FROM meter_type WHERE MetertypeName= " + DbMgr.formatDbString(MeterTypeName);
			DataTable dtbl = DbMgr.exeQuery( SQL ); 	
            if ( dtbl.Rows.Count== 1 )
			{         	
				BindData( dtbl.Rows[0] );
			}
			else
			{
				throw(new CATException("Not found MetertypeID " + MeterTypeName));
      		}
		}

		/// <summary>
		/// Copies the list into an array so that ValueTypeCount and the indexer work without the
		/// list. Before this runs, they throw NullReferenceException because the array is null.
		/// </summary>
		public void  LoadValueType()
		{
			ValueTypeList _List = new ValueTypeList(); 
			_List.openByMeterTypeAll(MeterTypeID);
			
			_ValueTypeArr	= new ValueType[_List.Count];

			for( int i = 0 ; i < _List.Count ; i ++)
			{
				_ValueTypeArr[i] = _List[i];
			}
		}
		public  int ValueTypeCount
		{
			get
			{
				return _ValueTypeArr.Length;
			}
		}
		public  ValueType this[int index]
		{
			get 
			{
				return _ValueTypeArr[ index] ;
			}
		}

		/// <summary>
		/// Same pattern as LoadValueType, but for read sequences, which ReadSeqCount and getReadSeq
		/// depend on.
		/// </summary>
		public void  LoadReadSeq()
		{
			ReadSeqList _List = new ReadSeqList(); 
			_List.openByMeterType(MeterTypeID);
			
			_ReadSeqArr	= new ReadSeq[_List.Count];

			for( int i = 0 ; i < _List.Count ; i ++)
			{
				_ReadSeqArr[i] = _List[i];
			}
		}
		public  int ReadSeqCount
		{
			get
			{
				return _ReadSeqArr.Length;
			}
		}
		/// <summary>
		/// An index outside 0 to ReadSeqCount - 1 throws IndexOutOfRangeException.
		/// </summary>
		public  ReadSeq getReadSeq(int index)
		{
				return _ReadSeqArr[ index] ;
		}

		/// <summary>
		/// This static check runs without loading an object and accepts one or more rows, whereas
		/// open requires exactly one.
		/// </summary>
		public static bool IsExists( int pMeterTypeID ) 
		{
			string SQL = " SELECT * FROM meter_type "+ 
			" WHERE MeterTypeID = "+ pMeterTypeID.ToString();
			DataTable dtbl = DbMgr.exeQuery( SQL ); 	
            if ( dtbl.Rows.Count>=1 )
			{         	
				return true;			
			}
			else
			{
				return false;
			}
		}
	}
}
