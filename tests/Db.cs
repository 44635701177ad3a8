using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using ITCAT.CATCommon;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace velleTo.Tests
{
    /// <summary>The test database, reached through the program's own settings and data layer.</summary>
    static class Db
    {
        public static string MonthTable(DateTime date)
        {
            return "record_" + date.ToString("yyyyMM", new CultureInfo("en-US"));
        }

        /// <summary>Connects as the program does and empties every table.</summary>
        public static void Reset()
        {
            Assert.True(GlobalCommon.TestDBConnection());
            foreach (string t in new[] { "alarm", "graph", "holiday", "loop", "meter", "meter_type", "read_seq", "records", "translog", "value_type" })
                DbMgr.exeNonQuery("DELETE FROM " + t);
            foreach (System.Data.DataRow r in DbMgr.exeQuery("SHOW TABLES LIKE 'record\\_%'").Rows)
                DbMgr.exeNonQuery("DROP TABLE " + r[0]);
        }

        public static int AddMeter(string name, int meterTypeId, int loopId, int address)
        {
            DbMgr.exeNonQuery("INSERT IGNORE INTO meter_type (MeterTypeID, MeterTypeName) VALUES (@p0, @p1)", meterTypeId, "Type " + meterTypeId);
            Meter m = new Meter();
            m.MeterName = name;
            m.MeterNo = name;
            m.MeterTypeID = meterTypeId;
            m.LoopID = loopId;
            m.Address = address.ToString();
            return m.add();
        }

        /// <summary>
        /// Writes a history row of the meter at the time into its month's table, made as the program
        /// makes it when it is missing; the values fill the named columns after the key.
        /// </summary>
        public static void Record(int meterId, DateTime time, string columns, params object[] values)
        {
            if (!Records.IsTableExists(time))
                GlobalCommon.CreateRecordTable(MonthTable(time), DbMgr.DBProvider);
            string[] names = columns.Split(',');
            DbMgr.exeNonQuery("INSERT INTO " + MonthTable(time) + " (MeterID, RecordTick, ReadTime, " + columns + ") VALUES (@p0, @p1, @p2"
                + string.Concat(names.Select((n, i) => ", @p" + (i + 3))) + ")",
                new object[] { meterId, time.Ticks.ToString(), time }.Concat(values).ToArray());
        }

        public static object Scalar(string sql, params object[] values)
        {
            var t = DbMgr.exeQuery(sql, values);
            return t.Rows.Count == 0 ? null : t.Rows[0][0];
        }

        /// <summary>Waits up to the given seconds for the condition.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (condition()) return true;
                Thread.Sleep(200);
            }
            return condition();
        }
    }
}
