/*
 * Maps one row of the holiday table to an object. open or openExist loads a row by ID into the
 * fields through BindData, add inserts the date and description and keeps the returned value as
 * the ID, and update and delete act on the row whose ID the object holds. Each operation has an
 * overload taking a Connection that runs the same SQL through it instead of DbMgr. update and
 * delete therefore only match a row after a load or an add has set the ID.
 */
using System;
using System.Data;
using ITCAT.CATCommon;
namespace velleTo
{
	/// <summary>
	/// Summary description for Holiday.
	/// </summary>
	public class Holiday
	{
		/// <summary>
		/// Zero on a new object, and set only by BindData or add, since HolidayID has no setter.
		/// </summary>
		private int _HolidayID;
		private DateTime _HolidayDate;
		private string _HolidayDesc;

		public Holiday()
		{
		}
    
		/// <summary>
		/// Loads the row at once, so this constructor throws CATException when the ID matches no
		/// row or several rows.
		/// </summary>
		public Holiday(int pHolidayID)
		{
			this.open(pHolidayID);
		}
    
		public bool IsDBExist
		{
			// A positive ID marks an object loaded from or added to the table, so a
			// default-constructed object reports false.
			get {return _HolidayID > 0;}
		}
		public int HolidayID
		{
			get {return _HolidayID;}
		}
		public DateTime HolidayDate
		{
			get {return _HolidayDate;}
			set {_HolidayDate = value;}
		}
		public string HolidayDesc
		{
			get {return _HolidayDesc;}
			set {_HolidayDesc = value;}
		}
		#region Public Method
      
		/// <summary>
		/// Copies the three columns by name, so the row must hold HolidayID, HolidayDate and
		/// HolidayDesc, as a SELECT * on holiday does.
		/// </summary>
		public void BindData(DataRow pRow)
		{
			_HolidayID = CATConvert.ToInt(pRow["HolidayID"]);
			_HolidayDate = CATConvert.ToDateTime(pRow["HolidayDate"]);
			_HolidayDesc = CATConvert.ToString(pRow["HolidayDesc"]);
		}

      
		public void open(int pHolidayID)
		{
			string sSql;

			sSql = " SELECT * " +
				" FROM holiday " +
				" WHERE HolidayID = " + pHolidayID.ToString();

			DataTable oTbl = DbMgr.exeQuery(sSql);

			// Exactly one row is required. Zero or several rows both reach the exception, and the
			// fields keep their earlier values.
			if (oTbl.Rows.Count == 1)
			{
				this.BindData(oTbl.Rows[0]);
			}
			else
			{
				throw new CATException("Not found HolidayID = " + pHolidayID.ToString());
			}
		}

		public void open(int pHolidayID, Connection pConn)
		{
			string sSql;

			sSql = " SELECT * " +
				" FROM holiday " +
				" WHERE HolidayID = " + pHolidayID.ToString();

            DataTable oTbl = pConn.exeQuery(sSql);

			if (oTbl.Rows.Count == 1)
			{
				this.BindData(oTbl.Rows[0]);
			}
			else
			{
				throw new CATException("Not found HolidayID = " + pHolidayID.ToString());
			}
		}

		/// <summary>
		/// Same lookup as open, but a miss returns false instead of throwing and leaves the fields
		/// unchanged.
		/// </summary>
		public bool openExist(int pHolidayID)
		{
			string sSql;

			sSql = " SELECT * " +
				" FROM holiday " +
				" WHERE HolidayID = " + pHolidayID.ToString();

			DataTable oTbl = DbMgr.exeQuery(sSql);

			if (oTbl.Rows.Count == 1)
			{
				this.BindData(oTbl.Rows[0]);
				return true;
			}
			else
			{
				return false;
			}
		}

		public bool openExist(int pHolidayID, Connection pConn)
		{
			string sSql;

			sSql = " SELECT * " +
				" FROM holiday " +
				" WHERE HolidayID = " + pHolidayID.ToString();

            DataTable oTbl = pConn.exeQuery(sSql);

			if (oTbl.Rows.Count == 1)
			{
				this.BindData(oTbl.Rows[0]);
				return true;
			}
			else
			{
				return false;
			}
		}

		public int add()
		{
			string sSql;
			int iRow = 0;

			sSql = "INSERT INTO holiday(HolidayDate, HolidayDesc) " +
					"VALUES(" + 
						DbMgr.formatDbDate(this._HolidayDate) + ", " +
						DbMgr.formatDbString(this._HolidayDesc) +
						")";

			// The returned value becomes the object's ID, so a later update or delete targets it.
			iRow = DbMgr.exeInsertQuery(sSql);
			this._HolidayID = iRow;
			return iRow;
		}

		public int add(Connection pConn)
		{
			string sSql;
			int iRow = 0;

			sSql = "INSERT INTO holiday(HolidayDate, HolidayDesc) " +
					"VALUES(" + 
				DbMgr.formatDbDate(this._HolidayDate) + ", " +
				DbMgr.formatDbString(this._HolidayDesc) +
				")";

            iRow = pConn.exeInsertQuery(sSql);
			this._HolidayID = iRow;
			return iRow;
		}

		public int update()
		{
			string sSql;
			int iRow = 0;

			// The WHERE uses the current ID, which is 0 on an object never loaded or added. The
			// returned count tells how many rows changed.
			sSql = " UPDATE holiday " +
				" SET  " +
				"HolidayDate = " 	+ DbMgr.formatDbDate(this._HolidayDate) + " ," +
				"HolidayDesc = " 	+ DbMgr.formatDbString(this._HolidayDesc) + 
				" WHERE HolidayID = " + this._HolidayID.ToString();

			iRow = DbMgr.exeNonQuery(sSql);
			return iRow;
		}
      
		public int update(Connection pConn)
		{
			string sSql;
			int iRow = 0;

			sSql = " UPDATE holiday " +
				" SET  " +
				"HolidayDate = " 	+ DbMgr.formatDbDate(this._HolidayDate) + " ," +
				"HolidayDesc = " 	+ DbMgr.formatDbString(this._HolidayDesc) + 
				" WHERE HolidayID = " + this._HolidayID.ToString();

            iRow = pConn.exeNonQuery(sSql);
			return iRow;
		}

		public int delete()
		{
			string sSql;
			int iRow = 0;

			sSql = " DELETE FROM holiday" +
				" WHERE HolidayID = " + this._HolidayID.ToString();
         
			iRow = DbMgr.exeNonQuery(sSql);
			return iRow;
		}
      
		public int delete(Connection pConn)
		{
			string sSql;
			int iRow = 0;

			sSql = " DELETE FROM holiday" +
				" WHERE HolidayID = " + this._HolidayID.ToString();
         
            iRow = pConn.exeNonQuery(sSql);
			return iRow;
		}

		#endregion
	}
}
