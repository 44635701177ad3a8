using System;
using ITCAT.CATCommon;
using System.Data;

namespace velleTo
{
    /// <summary>
    /// Lists rows of the value_type table; each open call replaces the loaded table.
    /// </summary>
    public class ValueTypeList
    {
        #region " Constructor "
        public ValueTypeList()
        {
        }
        #endregion
        #region " Fields "
        private DataTable _Tbl;
        #endregion
        #region " Properties "
        public int Count
        {
            get
            {
                return _Tbl.Rows.Count;
            }
        }
        #endregion
        #region " Public Methods "
        public ValueType this[int index]
        {
            get
            {
                if (index < _Tbl.Rows.Count)
                {
                    ValueType pValueType = new ValueType();
                    pValueType.BindData(_Tbl.Rows[index]);
                    return pValueType;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Every value type of the meter type, in SeqNo order.
        /// </summary>
        public DataTable openByMeterTypeAll(int pMeterTypeID)
        {
            string strSQL = "SELECT *  FROM value_type WHERE MeterTypeID = @p0 ORDER BY SeqNo ";
            _Tbl = DbMgr.exeQuery(strSQL, pMeterTypeID);
            return _Tbl;
        }

        /// <summary>
        /// The value types that have a column in the records, i.e. not harmonic, for a chooser.
        /// </summary>
        public DataTable openByMeterType(int pMeterTypeID)
        {
            string strSQL = "SELECT ValueTypeID, ValueTypeName FROM value_type WHERE MeterTypeID = @p0 AND IsHarmonic = 'N' ORDER BY SeqNo ";
            _Tbl = DbMgr.exeQuery(strSQL, pMeterTypeID);
            return _Tbl;
        }
        #endregion
    }
}
