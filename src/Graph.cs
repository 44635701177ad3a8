/*
 * Maps one row of the graph table, keyed by the three ids ProfileID, MeterID and ValueTypeID, with
 * a Color string and three integer values R, B and G. open, openExist and IsExists build a SELECT
 * from the ids and copy the single matching row into the fields through BindData. add, update and
 * delete write the current fields back with SQL built from them. Most of these methods have a twin
 * that runs on a supplied Connection instead of DbMgr. The related Profile, Meter and ValueType
 * objects are built from their ids on first read and cached; setting an id through its property
 * drops the cached object.
 */
using System;
using ITCAT.CATCommon;
using System.Data;
namespace velleTo
{
    public class Graph
    {
        #region " Fields "
        /// <summary>
        /// The three id fields are the row key used in every WHERE clause here; each object field
        /// beside an id caches the object built from it.
        /// </summary>
        private int _ProfileID;
        private Profile _Profile;
        private int _MeterID;
        private Meter _Meter;
        private int _ValueTypeID;
        private ValueType _ValueType;
        private string _Color;
        /// <summary>
        /// R, B and G are copied as plain ints from the columns of the same name, with no range
        /// check, so any int value is kept and written back.
        /// </summary>
        private int _R;
        private int _B;
        private int _G;
        #endregion
        #region " Constructor "
        /// <summary>
        /// Leaves every id at zero, so profile, meter and valueType return null until ids are set
        /// or a row is bound.
        /// </summary>
        public Graph()
        {
        }
        /// <summary>
        /// Any failure in open, including CATException when the row count is not exactly one,
        /// propagates out of the constructor, so no Graph is returned.
        /// </summary>
        public Graph(int pProfileID, int pMeterID, int pValueTypeID)
        {
            open(pProfileID, pMeterID, pValueTypeID);
        }
        #endregion

        #region " Properties "
        #region "Reference Table : profile "

        /// <summary>
        /// Loads lazily: with _ProfileID = 5 and no cached object, the first read builds new
        /// Profile(5) and caches it, and later reads return that same instance; an id of 0 means no
        /// reference, so null is returned and nothing is cached.
        /// </summary>
        public Profile profile
        {
            get
            {
                if (_Profile == null)
                {
                    if (_ProfileID == 0)
                    {
                        return null;
                    }
                    _Profile = new Profile(_ProfileID);
                }
                return _Profile;
            }
            // The id is taken from the assigned object so the id and the cache agree; a null value
            // throws when its ProfileID is read.
            set
            {
                _Profile = value;
                _ProfileID = _Profile.ProfileID;
            }
        }
        #endregion
        #region "Reference Table : meter "

        /// <summary>
        /// Same lazy pattern as profile: id 0 gives null, otherwise new Meter(_MeterID) is built
        /// once and cached.
        /// </summary>
        public Meter meter
        {
            get
            {
                if (_Meter == null)
                {
                    if (_MeterID == 0)
                    {
                        return null;
                    }
                    _Meter = new Meter(_MeterID);
                }
                return _Meter;
            }
            set
            {
                // The setter reads MeterID from the assigned object, so assigning null throws.
                _Meter = value;
                _MeterID = _Meter.MeterID;
            }
        }
        #endregion
        #region "Reference Table : value_type "

        /// <summary>
        /// Same lazy pattern as profile, using ValueType and _ValueTypeID.
        /// </summary>
        public ValueType valueType
        {
            get
            {
                if (_ValueType == null)
                {
                    if (_ValueTypeID == 0)
                    {
                        return null;
                    }
                    _ValueType = new ValueType(_ValueTypeID);
                }
                return _ValueType;
            }
            set
            {
                _ValueType = value;
                _ValueTypeID = _ValueType.ValueTypeID;
            }
        }
        #endregion
        /// <summary>
        /// Setting the id clears the cached Profile, so the next profile read builds the object for
        /// the new id.
        /// </summary>
        public int ProfileID
        {
            get
            {
                return _ProfileID;
            }
            set
            {
                _ProfileID = value;
                _Profile = null;
            }
        }
        /// <summary>
        /// Clears the cached Meter for the same reason as ProfileID.
        /// </summary>
        public int MeterID
        {
            get
            {
                return _MeterID;
            }
            set
            {
                _MeterID = value;
                _Meter = null;
            }
        }
        /// <summary>
        /// Clears the cached ValueType for the same reason as ProfileID.
        /// </summary>
        public int ValueTypeID
        {
            get
            {
                return _ValueTypeID;
            }
            set
            {
                _ValueTypeID = value;
                _ValueType = null;
            }
        }
        public string Color
        {
            get
            {
                return _Color;
            }
            set
            {
                _Color = value;
            }
        }
        public int R
        {
            get
            {
                return _R;
            }
            set
            {
                _R = value;
            }
        }
        public int B
        {
            get
            {
                return _B;
            }
            set
            {
                _B = value;
            }
        }
        public int G
        {
            get
            {
                return _G;
            }
            set
            {
                _G = value;
            }
        }
        #endregion
        #region " Public Methods "
        /// <summary>
        /// Reads seven columns by name through CATConvert, so the row must contain all of them; it
        /// writes the id fields directly and leaves the cached objects as they are.
        /// </summary>
        public void BindData(DataRow pRow)
        {
            _ProfileID = CATConvert.ToInt(pRow["ProfileID"]);
            _MeterID = CATConvert.ToInt(pRow["MeterID"]);
            _ValueTypeID = CATConvert.ToInt(pRow["ValueTypeID"]);
            _Color = CATConvert.ToString(pRow["Color"]);
            _R = CATConvert.ToInt(pRow["R"]);
            _B = CATConvert.ToInt(pRow["B"]);
            _G = CATConvert.ToInt(pRow["G"]);
        }
        /// <summary>
        /// The ids are inserted as integer text, so (1, 2, 3) gives "WHERE ProfileID = 1 AND
        /// MeterID = 2 AND ValueTypeID = 3". Exactly one row is required; zero or several rows
        /// throw CATException naming the three ids.
        /// </summary>
        public void open(int pProfileID, int pMeterID, int pValueTypeID)
        {
            string strSQL;
            strSQL = " SELECT * FROM graph WHERE ProfileID = " + pProfileID.ToString() + " AND MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString();
            DataTable tbl = DbMgr.exeQuery(strSQL);
            if (tbl.Rows.Count == 1)
            {
                BindData(tbl.Rows[0]);
            }
            else
            {
                throw (new CATException("Not found ProfileID = " + pProfileID.ToString() + " AND MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString()));
            }
        }
        /// <summary>
        /// Same query and rule as open above, run on the caller's Connection rather than DbMgr.
        /// </summary>
        public void open(int pProfileID, int pMeterID, int pValueTypeID, Connection pConn)
        {
            string strSQL;
            strSQL = " SELECT * FROM graph WHERE ProfileID = " + pProfileID.ToString() + " AND MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString();
            DataTable tbl = pConn.exeQuery(strSQL);
            if (tbl.Rows.Count == 1)
            {
                BindData(tbl.Rows[0]);
            }
            else
            {
                throw (new CATException("Not found ProfileID = " + pProfileID.ToString() + " AND MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString()));
            }
        }
        /// <summary>
        /// Same query as open, but any row count other than one returns false and leaves the fields
        /// unchanged.
        /// </summary>
        public bool openExist(int pProfileID, int pMeterID, int pValueTypeID)
        {
            string strSQL;
            strSQL = " SELECT * FROM graph WHERE ProfileID = " + pProfileID.ToString() + " AND MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString();
            DataTable tbl = DbMgr.exeQuery(strSQL);
            if (tbl.Rows.Count == 1)
            {
                BindData(tbl.Rows[0]);
                return true;
            }
            return false;
        }
        public bool openExist(int pProfileID, int pMeterID, int pValueTypeID, Connection pConn)
        {
            string strSQL;
            strSQL = " SELECT * FROM graph WHERE ProfileID = " + pProfileID.ToString() + " AND MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString();
            DataTable tbl = pConn.exeQuery(strSQL);
            if (tbl.Rows.Count == 1)
            {
                BindData(tbl.Rows[0]);
                return true;
            }
            return false;
        }
        /// <summary>
        /// Inserts the current field values in the column order listed. Only Color goes through
        /// DbMgr.formatDbString; the ints are written as their text. The result of exeNonQuery is
        /// returned unchanged.
        /// </summary>
        public int add()
        {
            string strSQL;
            int nRet = 0;
            strSQL = "INSERT INTO graph(" +
            "ProfileID" +
            ", MeterID" +
            ", ValueTypeID" +
            ", Color" +
            ", R" +
            ", B" +
            ", G" +
            ") " +
            " VALUES(" +
            _ProfileID.ToString() +
            ", " + _MeterID.ToString() +
            ", " + _ValueTypeID.ToString() +
            ", " + DbMgr.formatDbString(_Color) +
            ", " + _R.ToString() +
            ", " + _B.ToString() +
            ", " + _G.ToString() +
            ")";
            nRet = DbMgr.exeNonQuery(strSQL);
            return nRet;
        }
        public int add(Connection pConn)
        {
            string strSQL;
            int nRet = 0;
            strSQL = "INSERT INTO graph(" +
            "ProfileID" +
            ", MeterID" +
            ", ValueTypeID" +
            ", Color" +
            ", R" +
            ", B" +
            ", G" +
            ") " +
            " VALUES(" +
            _ProfileID.ToString() +
            ", " + _MeterID.ToString() +
            ", " + _ValueTypeID.ToString() +
            ", " + DbMgr.formatDbString(_Color) +
            ", " + _R.ToString() +
            ", " + _B.ToString() +
            ", " + _G.ToString() +
            ")";
            nRet = pConn.exeNonQuery(strSQL);
            return nRet;
        }
        public int update()
        {
            string strSQL;
            int nRet = 0;
            // SET and WHERE use the same current ids. The targeted row is therefore the one keyed
            // by the object's present ids, and only Color, R, B and G can change value there.
            strSQL = " UPDATE graph SET " +
              " ProfileID = " + _ProfileID.ToString() +
              " ,MeterID = " + _MeterID.ToString() +
              " ,ValueTypeID = " + _ValueTypeID.ToString() +
              " ,Color = " + DbMgr.formatDbString(_Color) +
              " ,R = " + _R.ToString() +
              " ,B = " + _B.ToString() +
              " ,G = " + _G.ToString() +
              " WHERE ProfileID = " + _ProfileID.ToString() +
              " AND MeterID = " + _MeterID.ToString() +
              " AND ValueTypeID = " + _ValueTypeID.ToString();
            nRet = DbMgr.exeNonQuery(strSQL);
            return nRet;
        }
        public int update(Connection pConn)
        {
            string strSQL;
            int nRet = 0;
            strSQL = " UPDATE graph SET " +
              " ProfileID = " + _ProfileID.ToString() +
              " ,MeterID = " + _MeterID.ToString() +
              " ,ValueTypeID = " + _ValueTypeID.ToString() +
              " ,Color = " + DbMgr.formatDbString(_Color) +
              " ,R = " + _R.ToString() +
              " ,B = " + _B.ToString() +
              " ,G = " + _G.ToString() +
              " WHERE ProfileID = " + _ProfileID.ToString() +
              " AND MeterID = " + _MeterID.ToString() +
              " AND ValueTypeID = " + _ValueTypeID.ToString();
            nRet = pConn.exeNonQuery(strSQL);
            return nRet;
        }
        public int delete()
        {
            string strSQL;
            int nRet = 0;
            // Deletes the row keyed by the current ids and returns exeNonQuery's result.
            strSQL = " DELETE FROM graph WHERE ProfileID = " + _ProfileID.ToString() + " AND MeterID = " + _MeterID.ToString() + " AND ValueTypeID = " + _ValueTypeID.ToString();
            nRet = DbMgr.exeNonQuery(strSQL);
            return nRet;
        }
        public int delete(Connection pConn)
        {
            string strSQL;
            int nRet = 0;
            strSQL = " DELETE FROM graph WHERE ProfileID = " + _ProfileID.ToString() + " AND MeterID = " + _MeterID.ToString() + " AND ValueTypeID = " + _ValueTypeID.ToString();
            nRet = pConn.exeNonQuery(strSQL);
            return nRet;
        }

        /// <summary>
        /// The parameters come in the order meter, value type, profile, unlike open. One or more
        /// matching rows count as existing, and the first returned row is bound; the query has no
        /// ORDER BY.
        /// </summary>
        public bool IsExists(int pMeterID, int pValueTypeID, int pProfileID)
        {
            string strSQL;
            strSQL = " SELECT * FROM graph  WHERE MeterID = " + pMeterID.ToString() + " AND ValueTypeID = " + pValueTypeID.ToString() + " AND ProfileID = " + pProfileID.ToString();

            DataTable tbl = DbMgr.exeQuery(strSQL);
            if (tbl.Rows.Count >= 1)
            {
                BindData(tbl.Rows[0]);
                return true;
            }
            return false;
        }
        #endregion


    }    
}
