/*
 * Builds SQL text over a `records` table and over monthly `record_yyyyMM` tables, runs it through
 * `DbMgr.exeQuery` or a caller-supplied `Connection`, and returns the results as `DataTable`s. The
 * instance `open` overloads and the history queries store their result in `_Tbl`. `Table`, `Count`
 * and the indexer read `_Tbl`, and run the default sorted query first when nothing has been loaded
 * yet. The static methods return single figures for one meter over a date range: energy as the
 * spread of the `KWh_Plus` counter, or the highest `Demand` with its time. They read the monthly
 * tables through the union that `GetTableName` assembles, and `GetTableName` creates any monthly
 * table that does not exist yet. Every instance query replaces `_Tbl`, so the properties and
 * indexer always reflect the most recent call.
 */
using System;
using System.Collections.Generic;
using ITCAT.CATCommon;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
namespace velleTo
{
    /// <summary>
    /// Instance members share one cached result table. The static members run their own queries and
    /// never read or write that cache.
    /// </summary>
    public class RecordsList
    {
        /// <summary>
        /// Result of the most recent instance query. It is null until the first `open` call or
        /// until a lazy property triggers one. Every `open` overload and every history method
        /// overwrites it.
        /// </summary>
        DataTable _Tbl;
        public RecordsList()
        {
        }
        /// <summary>
        /// Returns the cached result. If nothing has been loaded, it first runs the parameterless
        /// `open`, so a fresh instance yields all records ordered by `MeterID` and `RecordTick`.
        /// </summary>
        public DataTable Table
        {
            get
            {
                if (_Tbl == null)
                {
                    this.open();
                }
                return _Tbl;
            }
        }
        /// <summary>
        /// Fixed culture used by `GetTableName` when formatting the `yyyyMM` suffix. Monthly table
        /// names then use the same digits and calendar whatever the thread culture is. For example,
        /// any date in month 3 gives a name ending in `03`.
        /// </summary>
        static CultureInfo _cul = new CultureInfo("en-US");
        /// <summary>
        /// Counts the rows of whatever query ran last, not necessarily the whole table. When
        /// nothing is loaded, it runs the default `open` first.
        /// </summary>
        public int Count
        {
            get
            {
                if (_Tbl == null)
                {
                    this.open();
                }
                return _Tbl.Rows.Count;
            }
        }


        /// <summary>
        /// Default load used by the lazy properties and the indexer: every column and row of
        /// `records`, ordered by meter and then by record tick.
        /// </summary>
        public DataTable open()
        {
            string query = "SELECT *  FROM records ORDER BY MeterID, RecordTick ";
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl; 
        }

        /// <summary>
        /// Same query as the parameterless `open`, but executed on the given connection instead of
        /// through `DbMgr`.
        /// </summary>
        public DataTable open(Connection pConn)
        {
            string query = "SELECT *  FROM records ORDER BY MeterID, RecordTick ";
            _Tbl = pConn.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// `pSortBy` is placed verbatim after `ORDER BY`, so it must be a valid column list such as
        /// `MeterID DESC`. An empty string leaves a bare `ORDER BY` in the query.
        /// </summary>
        public DataTable open(string pSortBy)
        {
            string query = "SELECT *  FROM records ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;        
        }

        /// <summary>
        /// Same as the sort-only overload, but run on the supplied connection.
        /// </summary>
        public DataTable open(string pSortBy, Connection pConn)
        {
            string query = "SELECT *  FROM records ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Filters on one column. `pSearchBy` is written directly before the fragment that
        /// `DbMgr.formatDbPatialSearchString` builds from `pCriteria`, so `pSearchBy` must be a
        /// column name. No `ORDER BY` is added, so row order is whatever the database returns.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria)
        {
            string query;
            string whereClause = "";
            // An empty criteria string skips the `WHERE` clause entirely and loads every row. A
            // null criteria throws here, because `Length` is read before anything else.
            if (pCriteria.Length > 0)
            {
                whereClause =  " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            query = "SELECT *  FROM records" + whereClause;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Same filtered query as the two-string overload, executed on the given connection.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria, Connection pConn)
        {
            string query;
            string whereClause = "";
            if (pCriteria.Length > 0)
            {
                whereClause = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            query = "SELECT *  FROM records" + whereClause;
            _Tbl = pConn.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Combines the optional filter with a verbatim sort clause. With empty criteria this
        /// becomes a sorted read of the whole table.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria, string pSortBy)
        {
            string query;
            string whereClause = "";
            if (pCriteria.Length > 0)
            {
                whereClause = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            query = "SELECT *  FROM records" + whereClause + " ORDER BY " + pSortBy;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;           
        }

        /// <summary>
        /// Filtered and sorted query run on the supplied connection, with the same empty-criteria
        /// rule as the other overloads.
        /// </summary>
        public DataTable open(string pSearchBy, string pCriteria, string pSortBy, Connection pConn)
        {
            string query;
            string whereClause = "";
            if (pCriteria.Length > 0)
            {
                whereClause = " WHERE " + pSearchBy + DbMgr.formatDbPatialSearchString(pCriteria);
            }
            query = "SELECT *  FROM records" + whereClause + " ORDER BY " + pSortBy;
            _Tbl = pConn.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Loads two columns for a list control, sorted by the text column, then inserts a leading
        /// row in memory only. That row has value 0 and text `pAllText` plus `...`; for example
        /// `All` becomes `All...`. The value column must accept 0. This method is static and does
        /// not touch `_Tbl`.
        /// </summary>
        public static DataTable openForCbo(string pTextField, string pValueField, string pAllText)
        {
            string query = "SELECT " + pTextField + ", " + pValueField + " FROM records ORDER BY " + pTextField;
            DataTable dTbl = DbMgr.exeQuery(query); 
            DataRow dRow = dTbl.NewRow();            
            dRow[pValueField] = 0;
            dRow[pTextField] = pAllText + "...";
            // `InsertAt` position 0 puts the extra row ahead of the database rows, which stay in
            // their sorted order.
            dTbl.Rows.InsertAt(dRow,0);
            return dTbl; 
        }
        /// <summary>
        /// Same two-column sorted read without the extra leading row.
        /// </summary>
        public static DataTable openForCbo(string pTextField, string pValueField)
        {
            string query = "SELECT " + pTextField + ", " + pValueField + " FROM records ORDER BY " + pTextField;
            DataTable dTbl = DbMgr.exeQuery(query);             
            return dTbl;
        }

        /// <summary>
        /// Wraps one row of the cached table in a new `Records` object on every access, loading the
        /// default query first if needed. An index at or past `Count` returns null. A negative
        /// index is not checked, so `Rows` throws for it.
        /// </summary>
        public Records this[int index]
        {
            get
            {
                if (_Tbl == null)
                {
                    this.open();
                }
                if (index < _Tbl.Rows.Count)
                {
                    Records oRecords = new Records();
                    oRecords.BindData(_Tbl.Rows[index]);
                    return oRecords;
                }
                else 
                {
                    return null;                
                }                
            }

        }

        /// <summary>
        /// Builds a per-meter bill for one billing cycle ending on `BillingCycleDay` of the given
        /// month. Energy is the rise of the `KWh_Plus` counter (`MAX` minus `MIN`) within the
        /// cycle, and `Total` is that rise multiplied by `pRate`. The result replaces `_Tbl`.
        /// </summary>
        public DataTable openBilling(string pMonth, string pYear, decimal pRate, int BillingCycleDay)
        {   
            string TableName = "";            
            string Query;
            // Start begins at midnight on day 1 of the month before the billing month. For
            // `pMonth` 3, that is day 1 of month 2.
            DateTime Start = new DateTime(CATConvert.ToInt(pYear), CATConvert.ToInt(pMonth), 1, 0, 0, 0).AddMonths(-1);
            // Adding the cycle day to day 1 lands one day after the cycle day. With cycle day 25
            // and a 28-day previous month, Start becomes day 26 of that month at 00:00. `Math.Min`
            // keeps a cycle day of 31 from overshooting short months: in a 30-day month, adding 30
            // days reaches day 1 of the billing month.
            Start = Start.AddDays(Math.Min(BillingCycleDay, DateTime.DaysInMonth(Start.Year, Start.Month)));
            // End is the cycle day of the billing month at 23:59:59, clamped to that month's
            // length. Cycle day 25 in month 3 gives day 25 at 23:59:59. Start and End therefore
            // meet without overlap.
            DateTime End = new DateTime(CATConvert.ToInt(pYear), CATConvert.ToInt(pMonth), Math.Min(BillingCycleDay, DateTime.DaysInMonth(CATConvert.ToInt(pYear), CATConvert.ToInt(pMonth))), 23, 59, 59);
            // The window can straddle two months, so readings come from a union of the monthly
            // tables, used below as derived table `b`.
            TableName = GetTableName(Start, End);
            Query  = "SELECT       a.MeterID, a.MeterName, a.MeterNo, a.MeterSerial, a.MeterDesc, a.BillingType,";
            // `Rate` is emitted as a literal column so each row carries the rate it was priced at.
            // `KwhDiff` and `Total` both repeat the same `MAX`-minus-`MIN` expression.
            Query += " MIN(b.KWh_Plus) AS kWhBefore, MAX(b.KWh_Plus) AS kWhAfter, MAX(b.KWh_Plus)  - MIN(b.KWh_Plus) AS KwhDiff, " + DbMgr.formatDbDecimal(pRate) + " AS Rate,";
            Query += " (MAX(b.KWh_Plus) - MIN(b.KWh_Plus)) * " + DbMgr.formatDbDecimal(pRate) + " AS Total "; 
            Query += " FROM            (" + TableName + ") AS b INNER JOIN  meter AS a ON b.MeterID = a.MeterID ";
            // Only meters flagged active with `'Y'` are billed. Because the join is an inner join,
            // meters with no readings in the window produce no row.
            Query += " WHERE "
                  +  "a.IsActive = 'Y' AND ";
            Query +=  "b.ReadTime BETWEEN " + DbMgr.formatDbDateTime(Start) + " AND " + DbMgr.formatDbDateTime(End);
            // Readings without a counter value are excluded, so they cannot affect the `MIN` or
            // `MAX`.
            Query +=  "  AND (b.KWh_Plus IS NOT NULL) ";
            Query +=  " GROUP BY a.MeterID,a.MeterName, a.MeterNo,";
            Query +=  " a.MeterSerial, a.MeterDesc, a.BillingType ";
            Query +=  " ORDER BY a.MeterName ";
            // A failing query is reported in a message box and not rethrown. `_Tbl` then keeps
            // whatever the previous query left in it, which may be null.
            try
            {
                _Tbl = DbMgr.exeQuery(Query);
            }
            catch (Exception e)
            {
                System.Windows.Forms.MessageBox.Show(e.Message);
            }
            return _Tbl;
        }

        /// <summary>
        /// Returns readings for a group of meters over whole days. `GroupType` 0 and 1 give raw
        /// rows filtered by minute; the other values give one aggregated row per time bucket.
        /// `column2` supplies the raw-mode select list, and `column` supplies the aggregate
        /// expressions. Both are appended directly after `meter.MeterName`, so each must start with
        /// a comma.
        /// </summary>
        public DataTable openHistoryUnion(DateTime from, DateTime to, int GroupType, string pMeterGroup, string column, string column2)
        {
            string ColName = "meter.MeterID, meter.MeterName";
            string Query;
            string WhereClause = "";
            // The time parts of `from` and `to` are dropped, and `to` is pushed to the last second
            // of its day, so both boundary days are covered in full.
            from = new DateTime(from.Year, from.Month, from.Day, 0, 0, 0);
            to = new DateTime(to.Year, to.Month, to.Day, 23, 59, 59);
            string TableName = GetTableName(from, to);
            // `ColName` starts as the leading select columns. In the grouped cases it is then
            // reassigned to the `GROUP BY` clause appended after `WHERE`. In the raw cases it is
            // cleared, so no grouping is added.
            switch (GroupType)
            {
                case 0://minute
                    Query = "SELECT     " + ColName + column2 + ", ReadTime ";
                    // `MOD` by 1 is always 0, so minute mode keeps every reading.
                    WhereClause = " AND ({ fn MOD(ReadMinute, 1) } = 0)";
                    ColName = "";
                    break;
                case 1://quater
                    Query = "SELECT     " + ColName + column2 + ", ReadTime ";
                    // Keeps only readings whose minute is 0, 15, 30 or 45.
                    WhereClause = " AND ({ fn MOD(ReadMinute, 15) } = 0)";
                    ColName = "";
                    break;
                case 2://hour
                    Query = "SELECT     " + ColName + column + ",MAX(ReadTime) as ReadTime  ";
                    // Each coarser case drops trailing time keys from the `GROUP BY`. Hour mode
                    // groups through `ReadHour`, so `MAX(ReadTime)` gives the last reading of each
                    // hour.
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,ReadYear,ReadMonth, ReadWeek, ReadDay, Read6Hour, ReadHour";
                    break;
                case 3://6 hour
                    Query = "SELECT     " + ColName + column + ", MAX(ReadTime) as ReadTime ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,ReadYear,ReadMonth, ReadWeek, ReadDay, Read6Hour";
                    break;
                case 4://day
                    Query = "SELECT     " + ColName + column + ", MAX(ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,ReadYear,ReadMonth, ReadWeek, ReadDay";
                    break;
                case 5://week
                    Query = "SELECT     " + ColName + column + ",MAX(ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,ReadYear,ReadMonth, ReadWeek";
                    break;
                case 6://Month
                    Query = "SELECT     " + ColName + column + ",MAX(ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,ReadYear,ReadMonth";
                    break;
                default:
                    Query = "SELECT     " + ColName + column + ", MAX(ReadTime) as ReadTime  ";
                    // Any other `GroupType` groups down to the minute, including `ReadQuater`, so
                    // each group is a single minute of readings.
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,ReadYear,ReadMonth, ReadWeek, ReadDay, Read6Hour, ReadHour, ReadQuater, ReadMinute";
                    break;
            }
            // The monthly union is used as derived table `R`, so a range crossing months reads
            // every month's table.
            Query += " FROM         meter INNER JOIN  (" + TableName + ") R ON meter.MeterID = R.MeterID " ;
            // `pMeterGroup` is inserted verbatim inside `IN (...)` and must be a comma-separated
            // list of meter IDs. `WhereClause` and `ColName` follow in that order, so the `GROUP
            // BY` text lands after all conditions.
            Query +=" WHERE  R.ReadTime between " + DbMgr.formatDbDateTime(from) + " and " + DbMgr.formatDbDateTime(to) + " AND R.MeterID IN (" + pMeterGroup + ")" 
                + WhereClause + ColName;
            // `ReadTime` here is either the raw column or the `MAX` alias, depending on the mode.
            // Either way rows come out per meter in time order.
            Query +=" ORDER BY meter.MeterID, meter.MeterName,ReadTime ";
            _Tbl = DbMgr.exeQuery(Query);
            return _Tbl;
        }

        /// <summary>
        /// Averaged electrical readings for one meter over whole days, read from the monthly union.
        /// `sampling` picks which minutes are kept and how finely rows are grouped. For each group
        /// it averages voltages, currents, powers, power factors, `VLL`, `NI` and `F`. It also
        /// takes the earliest `KwhBefore`, the latest `KwhAfter` and the sum of `KwhDiff`.
        /// </summary>
        public DataTable OpenHistoricalUnionReport(int MeterID, enumSamplingView sampling, DateTime from, DateTime to)
        {
            string query;
            string select = "";
            string whereClause = "";
            string having = "";
            from = new DateTime(from.Year, from.Month, from.Day, 0, 0, 0);
            to = new DateTime(to.Year, to.Month, to.Day, 23, 59, 59);
            // The opening parenthesis after `AND` is closed by whichever sampling branch runs
            // below. Negative `KwhDiff` rows and rows without `I1` are excluded before any
            // averaging.
            whereClause = " WHERE R.KwhDiff >=0 AND ( meter.MeterID = " + MeterID.ToString() + " AND ReadTime between " + DbMgr.formatDbDateTime(from) + " and " + DbMgr.formatDbDateTime(to) + " AND R.I1 IS NOT NULL";
            // Keeps only groups whose latest reading falls inside the range. The meter condition
            // is appended again in `HAVING` when the query is assembled.
            having = " MAX(R.ReadTime)  between " + DbMgr.formatDbDateTime(from) + " and " + DbMgr.formatDbDateTime(to);
            // Computed after the normalization above, so the union covers every month touched by
            // the full boundary days.
            string TableName = GetTableName(from, to);
            // Historical keeps all rows and groups down to the minute, so each output row is
            // normally one reading.
            if (sampling == enumSamplingView.Historical)
            {
                  whereClause += " )";
                  select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFiveMinute)
            {
                // Keeps minutes 0, 5, 10 and so on up to 55. Grouping is still per minute, so each
                // row averages only the readings at one kept minute.
                whereClause += " AND ({ fn MOD (ReadMinute,5)} = 0 OR ReadMinute = 0) )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFifteenMinute)
            {
                // Keeps minutes 0, 15, 30 and 45, still grouped per minute.
                whereClause += " AND (ReadMinute = 0 OR { fn MOD (ReadMinute,15)} = 0)  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgThirtyMinute)
            {
                // Keeps the half-hour marks only, still grouped per minute.
                whereClause += " AND (ReadMinute = 0 OR ReadMinute = 30) )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }//AvgOneHour, AvgOneDay
            else if (sampling == enumSamplingView.AvgOneHour)
            {
                whereClause += "  )";
                // Hourly mode applies no minute filter and drops `ReadMinute` from the key, so all
                // readings in each hour are averaged into one row.
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} ";
            }
            else if (sampling == enumSamplingView.AvgOneDay)
            {
                whereClause += "  )";
                // Daily mode groups by year, month and day, giving one averaged row per meter per
                // day.
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay";
            }

            // The same `select` text is used for both `GROUP BY` and `ORDER BY`, so rows come out
            // in chronological order of their buckets.
            query = "SELECT     MAX(R.ReadTime) AS ReadTime, meter.MeterID, meter.MeterName, AVG(R.U1) AS V1, AVG(R.U2) AS V2, AVG(R.U3) AS V3,"
                + " AVG(R.I1) AS I1, AVG(R.I2) AS I2, AVG(R.I3) AS I3, AVG(R.U12) AS U12, AVG(R.U23)  AS U23, AVG(R.U31) AS U31, "
                + "AVG(R.KW) AS KW, AVG(R.KW1) AS KW1, AVG(R.KW2) AS KW2, AVG(R.KW3) AS KW3, AVG(R.KVar) AS KVar, AVG(R.KVar1) AS KVar1, "
                + "AVG(R.KVar2) AS KVar2, AVG(R.KVar3) AS KVar3 , AVG(R.PF) AS PF, AVG(R.PF1) AS PF1, AVG(R.PF2) AS PF2, AVG(R.PF3) AS PF3, "
                + "MAX(R.KWh_Plus) AS MaxKwh, MIN(R.KwhBefore)  AS KwhBefore, MAX(R.KwhAfter) AS KwhAfter, SUM(R.KwhDiff) AS KwhDiff, AVG(R.VLL) AS VLL, " 
                + "AVG (R.NI) AS NI, AVG(R.F) AS F FROM  meter INNER JOIN  (" + TableName + ") R ON meter.MeterID = R.MeterID " + whereClause + " GROUP By" 
                + " " + select + " HAVING " + having + " AND (meter.MeterID = " + MeterID.ToString() + ") Order BY " + select;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Graph variant of `openHistoryUnion` with `R`-qualified columns. It reads only the
        /// monthly table named from `from`'s month and does not go through `GetTableName`, so no
        /// missing table is created. `from` and `to` are used with their time parts unchanged.
        /// </summary>
        public DataTable openGraphHistory(DateTime from, DateTime to, int GroupType, string pMeterGroup, string column, string column2)
        {
            // Suffix is year and month of `from` in en-US formatting. For example, month 7 gives a
            // table name ending in `07`.
            string TableName = "record_" + from.ToString("yyyyMM", new CultureInfo("en-US"));
            string Query;
            string ColName = "meter.MeterID, meter.MeterName";
            string WhereClause = "";
            switch (GroupType)
            {
                case 0://minute
                    Query = "SELECT     " + ColName + column2 + ", ReadTime ";
                    // As in `openHistoryUnion`, minute mode keeps every reading and quarter mode
                    // keeps minutes divisible by 15.
                    WhereClause = " AND ({ fn MOD(R.ReadMinute, 1) } = 0)";
                    ColName = "";
                    break;
                case 1://quater
                    Query = "SELECT     " + ColName + column2 + ", ReadTime ";
                    WhereClause = " AND ({ fn MOD(R.ReadMinute, 15) } = 0)";
                    ColName = "";
                    break;
                case 2://hour
                    Query = "SELECT     " + ColName + column + ",MAX(R.ReadTime) as ReadTime  ";
                    // Grouped modes list fewer keys as the bucket grows, from hour down to month.
                    // The list is reused as the trailing clause after the `WHERE` conditions.
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,R.ReadYear,R.ReadMonth, R.ReadWeek, R.ReadDay, R.Read6Hour, R.ReadHour";
                    break;
                case 3://6 hour
                    Query = "SELECT     " + ColName + column + ", MAX(R.ReadTime) as ReadTime ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,R.ReadYear,R.ReadMonth, R.ReadWeek, R.ReadDay, R.Read6Hour";
                    break;
                case 4://day
                    Query = "SELECT     " + ColName + column + ", MAX(R.ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,R.ReadYear,R.ReadMonth, R.ReadWeek, R.ReadDay";
                    break;
                case 5://week
                    Query = "SELECT     " + ColName + column + ",MAX(R.ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,R.ReadYear,R.ReadMonth, R.ReadWeek";
                    break;
                case 6://Month
                    Query = "SELECT     " + ColName + column + ",MAX(R.ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,R.ReadYear,R.ReadMonth";
                    break;
                default:
                    Query = "SELECT     " + ColName + column + ", MAX(R.ReadTime) as ReadTime  ";
                    ColName = " GROUP BY meter.MeterID, meter.MeterName,R.ReadYear,R.ReadMonth, R.ReadWeek, R.ReadDay, R.Read6Hour, R.ReadHour, R.ReadQuater, R.ReadMinute";
                    break;
            }
            // The single monthly table is joined directly as `R`, with no union.
            Query += " FROM         meter INNER JOIN  " + TableName + " R ON meter.MeterID = R.MeterID ";
            Query += " WHERE  R.ReadTime between " + DbMgr.formatDbDateTime(from) + " and " + DbMgr.formatDbDateTime(to) + " AND R.MeterID IN (" + pMeterGroup + ")"
                + WhereClause + ColName; 
            Query +=" ORDER BY meter.MeterID, meter.MeterName,ReadTime ";
            _Tbl = DbMgr.exeQuery(Query);
            return _Tbl;
        }

        /// <summary>
        /// Per-meter averaged readings like `OpenHistoricalUnionReport`, but read only from the
        /// table of `FromDate`'s month. `FromDate` and `ToDate` are compared with their time parts
        /// as given.
        /// </summary>
        public DataTable openHistorical(int MeterID,enumSamplingView sampling, DateTime FromDate, DateTime ToDate)
        {            
            string query;   
            string select = "";
            string whereClause = "";
            string having = "";
            string TableName = "record_" + FromDate.ToString("yyyyMM", new CultureInfo("en-US"));
            // The parenthesis opened after `AND` is closed by each sampling branch. Rows with
            // negative `KwhDiff` or null `I1` are dropped before averaging.
            whereClause = " WHERE R.KwhDiff >=0 AND ( meter.MeterID = " + MeterID.ToString() + " AND ReadTime between " + DbMgr.formatDbDateTime(FromDate) + " and " + DbMgr.formatDbDateTime(ToDate) + " AND R.I1 IS NOT NULL";
            having = " MAX(R.ReadTime)  between " + DbMgr.formatDbDateTime(FromDate) + " and " + DbMgr.formatDbDateTime(ToDate);            

            // Sampling branches match the union report: minute-level grouping for the first four
            // views, with five-, fifteen- and thirty-minute filters; then hourly and daily
            // grouping without a minute filter.
            if (sampling == enumSamplingView.Historical)
            {   
                whereClause += " )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFiveMinute)
            {
                whereClause += " AND ({ fn MOD (ReadMinute,5)} = 0 OR ReadMinute = 0) )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFifteenMinute)
            {
                whereClause += " AND (ReadMinute = 0 OR { fn MOD (ReadMinute,15)} = 0)  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgThirtyMinute)
            {
                whereClause += " AND (ReadMinute = 0 OR ReadMinute = 30) )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }//AvgOneHour, AvgOneDay
            else if (sampling == enumSamplingView.AvgOneHour)
            {
                whereClause += "  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} ";
            }
            else if (sampling == enumSamplingView.AvgOneDay)
            {
                whereClause += "  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay";
            }

            // `HAVING` repeats the range test on `MAX(R.ReadTime)` and the meter filter, after
            // grouping.
            query = "SELECT     MAX(R.ReadTime) AS ReadTime, meter.MeterID, meter.MeterName, AVG(R.U1) AS V1, AVG(R.U2) AS V2, AVG(R.U3) AS V3,"
                + " AVG(R.I1) AS I1, AVG(R.I2) AS I2, AVG(R.I3) AS I3, AVG(R.U12) AS U12, AVG(R.U23)  AS U23, AVG(R.U31) AS U31, "
                + "AVG(R.KW) AS KW, AVG(R.KW1) AS KW1, AVG(R.KW2) AS KW2, AVG(R.KW3) AS KW3, AVG(R.KVar) AS KVar, AVG(R.KVar1) AS KVar1, "
                + "AVG(R.KVar2) AS KVar2, AVG(R.KVar3) AS KVar3 , AVG(R.PF) AS PF, AVG(R.PF1) AS PF1, AVG(R.PF2) AS PF2, AVG(R.PF3) AS PF3, "
                + "MAX(R.KWh_Plus) AS MaxKwh, MIN(R.KwhBefore)  AS KwhBefore, MAX(R.KwhAfter) AS KwhAfter, SUM(R.KwhDiff) AS KwhDiff, AVG(R.VLL) AS VLL, " 
                + "AVG (R.NI) AS NI, AVG(R.F) AS F FROM  meter INNER JOIN  " + TableName + " R ON meter.MeterID = R.MeterID " + whereClause + " GROUP By" 
                + " " + select + " HAVING " + having + " AND (meter.MeterID = " + MeterID.ToString() + ") Order BY " + select;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Returns the column layout of the averaged history result with no rows. The `1=0`
        /// condition is never true, so callers can bind or build grids before real data is loaded.
        /// It reads the `records` table and has no meter or date filter.
        /// </summary>
        public DataTable openHistoricalSchema(enumSamplingView sampling)
        {
            string query;
            string select = "";
            string whereClause = "";
            string TableName = "records";
            // Every sampling branch appends to this clause with `AND`, so the result stays empty
            // whichever view is chosen.
            whereClause = " WHERE  1=0";
            if (sampling == enumSamplingView.Historical)
            {
                whereClause += " ";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFiveMinute)
            {
                whereClause += " AND ({ fn MOD (ReadMinute,5) } = 0 OR ReadMinute = 0) ";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFifteenMinute)
            {
                // Lists the quarter-hour minutes explicitly rather than using `MOD`. The kept set
                // is the same: 0, 15, 30 and 45.
                whereClause += " AND (ReadMinute = 0 OR ReadMinute = 15 OR ReadMinute = 30 OR ReadMinute = 45)";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgThirtyMinute)
            {
                whereClause += " AND (ReadMinute = 0 OR ReadMinute = 30) ";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }//AvgOneHour, AvgOneDay
            else if (sampling == enumSamplingView.AvgOneHour)
            {
                whereClause += "  ";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} ";
            }
            else if (sampling == enumSamplingView.AvgOneDay)
            {
                whereClause += "  ";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay ";
            }

            // Its column list ends at `KwhDiff` and has no `VLL`, `NI` or `F` averages, unlike the
            // data queries. It also has no `HAVING` clause.
            query = "SELECT     MAX(R.ReadTime) AS ReadTime, meter.MeterID, meter.MeterName, AVG(R.U1) AS V1, AVG(R.U2) AS V2, AVG(R.U3) AS V3,"
                + " AVG(R.I1) AS I1, AVG(R.I2) AS I2, AVG(R.I3) AS I3, AVG(R.U12) AS U12, AVG(R.U23)  AS U23, AVG(R.U31) AS U31, "
                + "AVG(R.KW) AS KW, AVG(R.KW1) AS KW1, AVG(R.KW2) AS KW2, AVG(R.KW3) AS KW3, AVG(R.KVar) AS KVar, AVG(R.KVar1) AS KVar1, "
                + "AVG(R.KVar2) AS KVar2, AVG(R.KVar3) AS KVar3 , AVG(R.PF) AS PF, AVG(R.PF1) AS PF1, AVG(R.PF2) AS PF2, AVG(R.PF3) AS PF3, "
                + "MAX(R.KWh_Plus) AS MaxKwh, MIN(R.KwhBefore)  AS KwhBefore, MAX(R.KwhAfter) AS KwhAfter, SUM(R.KwhDiff) AS KwhDiff FROM  meter INNER JOIN  " + TableName + " R ON meter.MeterID = R.MeterID " + whereClause + " GROUP By "  
                + select + " Order BY " + select;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;
        }

        /// <summary>
        /// Returns the SQL text of a `UNION` of `SELECT *` over each monthly table from `from`'s
        /// month through the month `GlobalCommon.MonthDiff` counts up to. Callers wrap it in
        /// parentheses as a derived table. A negative month difference returns null.
        /// </summary>
        public static string GetTableName(DateTime from, DateTime to)
        {
            string TableName;
            int no = GlobalCommon.MonthDiff(from, to);
            if (no < 0)
            {
                return null;
            }
            string UnionTableName = "";
            // The loop is inclusive. A difference of 2 gives k = 0, 1, 2: three monthly tables
            // joined by two `UNION`s. `AddMonths` clamps the day, so a start on day 31 still steps
            // exactly one calendar month per k.
            for (int k = 0; k <= no; k++)
            {
                TableName = "record_" + from.AddMonths(k).ToString("yyyyMM", _cul);
                // A month with no table yet gets one created before the union references it, so
                // the query does not fail on a missing table.
                if (!Records.IsTableExists(from.AddMonths(k)))
                {
                    GlobalCommon.CreateRecordTable(TableName, DbMgr.DBProvider);
                }
                // Plain `UNION` removes rows that are identical across the combined tables.
                UnionTableName += " SELECT * FROM " + TableName + " UNION ";
            }
            // Drops the last `UNION` keyword and its five letters, leaving a trailing space. For
            // two months the text becomes `SELECT * FROM` first table, `UNION`, `SELECT * FROM`
            // second table.
            TableName = UnionTableName.Remove(UnionTableName.LastIndexOf("UNION"), 5);
            return TableName;
        }

        /// <summary>
        /// Energy for one meter in the range: highest minus lowest non-null `KWh_Plus`.
        /// </summary>
        public static decimal NormalEnergy(int MeterID, DateTime dtFrom, DateTime dtTo)
        {
            string query;
            string TableName;
            TableName =  " ( " + GetTableName(dtFrom, dtTo)  + " ) AS R ";
            // `GROUP BY MeterID` makes the query return no row when there are no matching
            // readings, rather than one row holding NULL. In that case the method returns 0.
            query = "SELECT (MAX(KWh_Plus) - MIN(KWh_Plus)) AS Kwh FROM  " + TableName + " WHERE ReadTime BETWEEN" 
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo) 
                + " AND MeterID = " + MeterID.ToString()
                + " AND KWh_Plus IS NOT NULL GROUP BY MeterID";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                return CATConvert.ToDecimal(tbl.Rows[0]["Kwh"]);
            }
            else 
            {
                return 0;
            }
        }

        /// <summary>
        /// Finds the single highest `Demand` reading in the range, using `TOP(1)` with a descending
        /// sort. `DemandTime` is set only when a row is found. With no readings it is left
        /// unchanged and 0 is returned.
        /// </summary>
        public static decimal NormalDemand(int MeterID, DateTime dtFrom, DateTime dtTo,ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo) 
                + " AND MeterID = " + MeterID.ToString()
                + " ORDER BY Demand DESC";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Largest `KVar` reading for the meter in the range. Grouping by meter again turns an
        /// empty match into no row and a return value of 0.
        /// </summary>
        public static decimal NormalKVar(int MeterID, DateTime dtFrom, DateTime dtTo)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT MAX(KVar) AS KVar FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " GROUP BY MeterID";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                return CATConvert.ToDecimal(tbl.Rows[0]["KVar"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Peak `Demand` within on-peak time: hours 9 through 22, so 09:00 to 22:59, on weekdays.
        /// Saturdays, Sundays and dates in the `holiday` table inside the range are excluded.
        /// `DATENAME` is compared with English day names, so the session language must return
        /// English weekday names.
        /// </summary>
        public static decimal TOUDemandOnPeak(int MeterID, DateTime dtFrom, DateTime dtTo, ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND ({ fn HOUR(ReadTime) } BETWEEN 9 AND 22) " 
                + " AND (DATENAME(weekday, ReadTime) <> 'Saturday') AND (DATENAME(weekday, ReadTime) <> 'Sunday') " 
                +" AND (CAST(ReadTime AS date) NOT IN " 
                + " (SELECT  CAST(HolidayDate AS date)  " 
                + " FROM    holiday " 
                + " WHERE   (HolidayDate BETWEEN" 
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo) 
                + ")))  "
                + "ORDER BY Demand DESC";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Peak `Demand` outside on-peak hours on weekdays that are not holidays. The hour test
        /// takes 23 or 0 through 8, which covers 23:00 to 08:59.
        /// </summary>
        public static decimal TOUDemandOffPeak(int MeterID, DateTime dtFrom, DateTime dtTo, ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND ({ fn HOUR(ReadTime) } BETWEEN 23 AND 24 OR { fn HOUR(ReadTime) } BETWEEN 0 AND 8) "
                + " AND (DATENAME(weekday, ReadTime) <> 'Saturday') AND (DATENAME(weekday, ReadTime) <> 'Sunday') "
                + " AND (CAST(ReadTime AS date) NOT IN "
                + " (SELECT  CAST(HolidayDate AS date)  "
                + " FROM    holiday "
                + " WHERE   (HolidayDate BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + ")))  "
                + "ORDER BY Demand DESC";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Peak `Demand` on Saturdays, Sundays or holiday dates within the range, at any hour. This
        /// is the complement of the weekday, non-holiday set used by the other two time-of-use
        /// methods.
        /// </summary>
        public static decimal TOUDemandOff2Peak(int MeterID, DateTime dtFrom, DateTime dtTo, ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            // The outer parentheses group the weekend and holiday tests as one `OR`, so the meter
            // and range conditions still apply to both.
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND ((DATENAME(weekday, ReadTime) = 'Saturday' OR DATENAME(weekday, ReadTime) = 'Sunday')  " 
                +       " OR (CAST(ReadTime AS date) IN " 
                + " (SELECT  CAST(HolidayDate AS date)  "
                + " FROM    holiday "
                + " WHERE   (HolidayDate BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + "))))  "
                + "ORDER BY Demand DESC";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// On-peak energy: spread of non-null `KWh_Plus` among readings in weekday, non-holiday
        /// hours 9 through 22. It returns 0 when no reading matches.
        /// </summary>
        public static decimal TOUOnEnergy(int MeterID, DateTime dtFrom, DateTime dtTo)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT (MAX(KWh_Plus) - MIN(KWh_Plus)) AS Kwh FROM  " + TableName + " WHERE KWh_Plus IS NOT NULL AND ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND ({ fn HOUR(ReadTime) } BETWEEN 9 AND 22) "
                + " AND (DATENAME(weekday, ReadTime) <> 'Saturday') AND (DATENAME(weekday, ReadTime) <> 'Sunday') "
                + " AND (CAST(ReadTime AS date) NOT IN "
                + " (SELECT  CAST(HolidayDate AS date)  "
                + " FROM    holiday "
                + " WHERE   (HolidayDate BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + ")))  "
                + "GROUP BY MeterID";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                return CATConvert.ToDecimal(tbl.Rows[0]["Kwh"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Off-peak energy: counter spread over weekday, non-holiday readings from 23:00 through
        /// 08:59.
        /// </summary>
        public static decimal TOUOffEnergy(int MeterID, DateTime dtFrom, DateTime dtTo)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT (MAX(KWh_Plus) - MIN(KWh_Plus)) AS Kwh FROM  " + TableName + " WHERE KWh_Plus IS NOT NULL  AND ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND ({ fn HOUR(ReadTime) } BETWEEN 23 AND 24 OR { fn HOUR(ReadTime) } BETWEEN 0 AND 8) "
                + " AND (DATENAME(weekday, ReadTime) <> 'Saturday') AND (DATENAME(weekday, ReadTime) <> 'Sunday') "
                + " AND (CAST(ReadTime AS date) NOT IN "
                + " (SELECT  CAST(HolidayDate AS date)  "
                + " FROM    holiday "
                + " WHERE   (HolidayDate BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + ")))  "
                + "GROUP BY MeterID";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                return CATConvert.ToDecimal(tbl.Rows[0]["Kwh"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Weekend and holiday energy: counter spread over every reading taken on a Saturday, a
        /// Sunday or a holiday date in the range.
        /// </summary>
        public static decimal TOUOff2Energy(int MeterID, DateTime dtFrom, DateTime dtTo)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT (MAX(KWh_Plus) - MIN(KWh_Plus)) AS Kwh FROM  " + TableName + " WHERE KWh_Plus IS NOT NULL  AND ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND ((DATENAME(weekday, ReadTime) = 'Saturday' OR DATENAME(weekday, ReadTime) = 'Sunday')  "
                +       " OR (CAST(ReadTime AS date) IN "
                + " (SELECT  CAST(HolidayDate AS date)  "
                + " FROM    holiday "
                + " WHERE   (HolidayDate BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + "))))  "
                + "GROUP BY MeterID";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                return CATConvert.ToDecimal(tbl.Rows[0]["Kwh"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Time-of-day peak `Demand` between 18:30:00 and 21:29:59. Style 108 renders `ReadTime` as
        /// `hh:mi:ss` text, which is compared as a string. This method has no weekend or holiday
        /// filter.
        /// </summary>
        public static decimal TODDemandOnPeak(int MeterID, DateTime dtFrom, DateTime dtTo, ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND (CONVERT([char], ReadTime, 108) BETWEEN '18:30:00' AND '21:29:59') "
                + " AND (DAY(ReadTime) >= " + dtFrom.Day + (dtFrom.Month == dtTo.Month ? " AND " : " OR ")
                + " DAY(ReadTime) <= " + dtTo.Day + ")"
                + "  ORDER BY Demand DESC";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Partial-peak window from 08:00:00 to 18:29:59, with the same day-of-month rule as
        /// on-peak. With the on-peak and off-peak methods, the three windows cover every second of
        /// the day.
        /// </summary>
        public static decimal TODDemandPartialPeak(int MeterID, DateTime dtFrom, DateTime dtTo, ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND  (CONVERT([char], ReadTime, 108) BETWEEN '08:00:00' AND '18:29:59')  "
                + " AND (DAY(ReadTime) >= " + dtFrom.Day + (dtFrom.Month == dtTo.Month ? " AND " : " OR ")
                + "DAY(ReadTime) <= " + dtTo.Day + ")"
                + "  ORDER BY Demand DESC";
            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Off-peak window across midnight: 21:30:00 to 23:59:59, or 00:00:00 to 07:59:59.
        /// </summary>
        public static decimal TODDemandOffPeak(int MeterID, DateTime dtFrom, DateTime dtTo, ref DateTime DemandTime)
        {
            string query;
            string TableName;
            TableName = " ( " + GetTableName(dtFrom, dtTo) + " ) AS R ";
            query = "SELECT TOP(1) Demand,ReadTime FROM  " + TableName + " WHERE ReadTime BETWEEN"
                + DbMgr.formatDbDateTime(dtFrom) + " and " + DbMgr.formatDbDateTime(dtTo)
                + " AND MeterID = " + MeterID.ToString()
                + " AND (CONVERT([char], ReadTime, 108) BETWEEN '21:30:00' AND '23:59:59' OR CONVERT([char], ReadTime, 108) BETWEEN '00:00:00' AND '07:59:59')  "
                + " AND (DAY(ReadTime) >= " + dtFrom.Day + (dtFrom.Month == dtTo.Month ? " AND " : " OR ")
                + "DAY(ReadTime) <= " + dtTo.Day + ")"
                + "  ORDER BY Demand DESC";

            DataTable tbl = DbMgr.exeQuery(query);
            if (tbl.Rows.Count > 0)
            {
                DemandTime = CATConvert.ToDateTime(tbl.Rows[0]["ReadTime"]);
                return CATConvert.ToDecimal(tbl.Rows[0]["Demand"]);
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Same averaged single-month history as `openHistorical`, without the `KwhDiff &gt;= 0`
        /// and non-null `I1` filters, so every reading of the meter in range is averaged.
        /// </summary>
        public DataTable openHistoricalZenneTia(int MeterID, enumSamplingView sampling, DateTime FromDate, DateTime ToDate)
        {
            string query;
            string select = "";
            string whereClause = "";
            string having = "";
            string TableName = "record_" + FromDate.ToString("yyyyMM", new CultureInfo("en-US"));
            // The parenthesis opened before the meter condition is closed by the sampling branch
            // that runs, as in the other history queries.
            whereClause = " WHERE  ( meter.MeterID = " + MeterID.ToString() + " AND ReadTime between " + DbMgr.formatDbDateTime(FromDate) + " and " + DbMgr.formatDbDateTime(ToDate);
            having = " MAX(R.ReadTime)  between " + DbMgr.formatDbDateTime(FromDate) + " and " + DbMgr.formatDbDateTime(ToDate);

            if (sampling == enumSamplingView.Historical)
            {
                whereClause += " )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFiveMinute)
            {
                whereClause += " AND ({ fn MOD (ReadMinute,5)} = 0 OR ReadMinute = 0) )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgFifteenMinute)
            {
                whereClause += " AND (ReadMinute = 0 OR { fn MOD (ReadMinute,15)} = 0)  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }
            else if (sampling == enumSamplingView.AvgThirtyMinute)
            {
                whereClause += " AND (ReadMinute = 0 OR ReadMinute = 30) )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} , R.ReadMinute ";
            }//AvgOneHour, AvgOneDay
            else if (sampling == enumSamplingView.AvgOneHour)
            {
                whereClause += "  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay,  { fn HOUR(R.ReadTime)} ";
            }
            else if (sampling == enumSamplingView.AvgOneDay)
            {
                whereClause += "  )";
                select = "  meter.MeterID, meter.MeterName, R.ReadYear, R.ReadMonth, R.ReadDay";
            }

            // The column list matches `openHistorical`, so callers can treat both results the same
            // way.
            query = "SELECT     MAX(R.ReadTime) AS ReadTime, meter.MeterID, meter.MeterName, AVG(R.U1) AS V1, AVG(R.U2) AS V2, AVG(R.U3) AS V3,"
                + " AVG(R.I1) AS I1, AVG(R.I2) AS I2, AVG(R.I3) AS I3, AVG(R.U12) AS U12, AVG(R.U23)  AS U23, AVG(R.U31) AS U31, "
                + "AVG(R.KW) AS KW, AVG(R.KW1) AS KW1, AVG(R.KW2) AS KW2, AVG(R.KW3) AS KW3, AVG(R.KVar) AS KVar, AVG(R.KVar1) AS KVar1, "
                + "AVG(R.KVar2) AS KVar2, AVG(R.KVar3) AS KVar3 , AVG(R.PF) AS PF, AVG(R.PF1) AS PF1, AVG(R.PF2) AS PF2, AVG(R.PF3) AS PF3, "
                + "MAX(R.KWh_Plus) AS MaxKwh, MIN(R.KwhBefore)  AS KwhBefore, MAX(R.KwhAfter) AS KwhAfter, SUM(R.KwhDiff) AS KwhDiff, AVG(R.VLL) AS VLL, "
                + "AVG (R.NI) AS NI, AVG(R.F) AS F FROM  meter INNER JOIN  " + TableName + " R ON meter.MeterID = R.MeterID " + whereClause + " GROUP By"
                + " " + select + " HAVING " + having + " AND (meter.MeterID = " + MeterID.ToString() + ") Order BY " + select;
            _Tbl = DbMgr.exeQuery(query);
            return _Tbl;
        }
    }
}
