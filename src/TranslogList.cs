using System;
using ITCAT.CATCommon;
using System.Data;

namespace velleTo
{
    /// <summary>
    /// Lists alarm events of the translog table with the names of their meter and value type; each
    /// open call replaces the loaded table.
    /// </summary>
    public class TranslogList
    {
        #region " Constructor "
        public TranslogList()
        {
        }
        #endregion
        #region " Fields "
        private DataTable _Tbl;
        private const string SelectEvents = "SELECT translog.*, meter.MeterName, value_type.ValueTypeName FROM translog " +
            "LEFT JOIN alarm ON translog.AlarmID = alarm.AlarmID LEFT JOIN meter ON alarm.MeterID = meter.MeterID " +
            "LEFT JOIN value_type ON alarm.ValueTypeID = value_type.ValueTypeID ";
        #endregion
        #region " Public Methods "
        /// <summary>
        /// The newest pCount events, newest first.
        /// </summary>
        public DataTable openLatest(int pCount)
        {
            _Tbl = DbMgr.exeQuery(SelectEvents + "ORDER BY translog.TranslogID DESC LIMIT @p0", pCount);
            return _Tbl;
        }

        public DataTable openByID(int pTranslogID)
        {
            _Tbl = DbMgr.exeQuery(SelectEvents + "WHERE translog.TranslogID = @p0", pTranslogID);
            return _Tbl;
        }
        #endregion
    }
}
