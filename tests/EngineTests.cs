/*
 * Exercises the data layer and polling engine directly, without the windows. One test runs the
 * simulated polling and follows a reading from the in-memory current records to the live records
 * table and on into the month's history table. The others write rows themselves and check how
 * history is read back across month tables, how decimals are stored under a comma culture, which
 * tables count as archives, and how register words become values.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Threading;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    public class EngineTests
    {
        [Fact]
        public void Simulation_fills_current_records_and_records_history()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Sim 1", 30, 1, 1);
            RegistryMgr.SetRegistry("MCS_DRAVEVIO", "RecordTime", "0");
            string table = Db.MonthTable(DateTime.Now);
            // DefaultThreadCurrentCulture applies to threads created afterwards, so it is set
            // before StartReadData starts the polling.
            GlobalCommon.IsSimulate = true;
            // The polling runs under a culture whose decimal separator is a comma.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("de-DE");
            GlobalCommon.StartReadData();
            try
            {
                // The restart row, with no readings.
                Assert.Equal(1L, Db.Scalar("SELECT COUNT(*) FROM " + table + " WHERE MeterID = @p0 AND KW IS NULL", meterId));
                // The restart row above is checked with no wait, so StartReadData must have
                // written it before returning; U1 reads 250 here and again in the history row.
                Assert.True(Db.WaitFor(() => CATConvert.ToDecimal(GlobalCommon._CurRecords[meterId].Data.Rows[0]["KWh_Plus"]) >= 2, 10));
                Assert.Equal(250m, CATConvert.ToDecimal(GlobalCommon._CurRecords[meterId].Data.Rows[0]["U1"]));

                // The live row is written, then updated.
                Assert.True(Db.WaitFor(() => Db.Scalar("SELECT KWh_Plus FROM records WHERE MeterID = @p0", meterId) != null, 15));
                decimal first = CATConvert.ToDecimal(Db.Scalar("SELECT KWh_Plus FROM records WHERE MeterID = @p0", meterId));
                // The meter's first live row changes after it is first read, so later polls update
                // it and do not only add rows.
                Assert.True(Db.WaitFor(() => CATConvert.ToDecimal(Db.Scalar("SELECT KWh_Plus FROM records WHERE MeterID = @p0", meterId)) > first, 15));

                // After a record interval, a history row of the current readings.
                Assert.True(Db.WaitFor(() => Db.Scalar("SELECT U1 FROM " + table + " WHERE MeterID = @p0 AND KW IS NOT NULL", meterId) != null, 75));
                // The history row's kWh equals the meter's KwhNow, so one reading is written to
                // both; I1 is only checked within 80 to 100.
                DataRow row = DbMgr.exeQuery("SELECT * FROM " + table + " WHERE MeterID = @p0 AND KW IS NOT NULL", meterId).Rows[0];
                Assert.Equal(250m, row["U1"]);
                Assert.InRange((decimal)row["I1"], 80m, 100m);
                Assert.Equal(CATConvert.ToDecimal(row["KWh_Plus"]), CATConvert.ToDecimal(Db.Scalar("SELECT KwhNow FROM meter WHERE MeterID = @p0", meterId)));
            }
            finally
            {
                // Simulation and culture are reset in finally, so later tests start without them
                // even when a check fails.
                GlobalCommon.StopReadData();
                GlobalCommon.IsSimulate = false;
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
            object kwh = GlobalCommon._CurRecords[meterId].Data.Rows[0]["KWh_Plus"];
            Thread.Sleep(2500);
            // A value unchanged after 2.5 seconds shows that StopReadData stopped the updates to
            // the current records.
            Assert.Equal(kwh, GlobalCommon._CurRecords[meterId].Data.Rows[0]["KWh_Plus"]);
        }

        [Fact]
        public void History_is_read_back_across_months()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Hist 1", 30, 1, 1);
            DateTime nov = new DateTime(2026, 11, 20, 10, 15, 0), dec = new DateTime(2026, 12, 5, 8, 30, 0);
            foreach (DateTime d in new[] { nov, dec, dec.AddDays(10) })
            {
                Db.Record(meterId, d, "ReadMinute, KW", d.Minute, d.Day);
            }

            // The range starts on 25 October, a month with no table, and spans three months.
            DataTable t = new RecordsList().openHistoryUnion(new DateTime(2026, 10, 25), new DateTime(2026, 12, 10), 1, meterId.ToString(), "", ", KW");

            // KW holds the day of the month, so 20 and 5 are the 20 November and 5 December rows,
            // in time order; 15 December lies past the end and is left out.
            Assert.Equal(new[] { 20m, 5m }, new[] { (decimal)t.Rows[0]["KW"], (decimal)t.Rows[1]["KW"] });
            Assert.Equal(2, t.Rows.Count);
            // MeterName is never written to the history rows, so the query takes it from the
            // meter.
            Assert.Equal("Hist 1", t.Rows[0]["MeterName"]);
            // The month without a table gets an empty one.
            Assert.True(Records.IsTableExists(new DateTime(2026, 10, 1)));
        }

        [Fact]
        public void Stored_readings_and_limits_keep_their_decimals_under_a_comma_culture()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Comma 1", 30, 1, 1);
            Alarm al = new Alarm { AlarmDesc = "U1", MeterID = meterId, ValueTypeID = 1 };
            al.add();
            Translog tl = new Translog { AlarmID = al.AlarmID, LogDesc = "" };
            tl.add();
            Records rec = new Records { MeterID = meterId, RecordTick = "1" };
            rec.add();
            Meter meter = new Meter(meterId);
            // This December row is what openBilling bills at the end.
            Db.Record(meterId, new DateTime(2026, 12, 5), "KWh_Plus", 10);
            CultureInfo culture = CultureInfo.CurrentCulture;
            // Under de-DE 1.5 prints as 1,5, so the stored values show whether any of them pass
            // through culture-formatted text.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                using (Connection conn = new Connection())
                {
                    // The first pass lets each object connect by itself, the second shares one
                    // Connection; the values differ so the second pass cannot succeed on what the
                    // first left.
                    foreach (bool onConnection in new[] { false, true })
                    {
                        decimal v = onConnection ? 2.5m : 1.5m;
                        al.Hi = v; al.Lo = v; al.HysHiAlarm = v; al.HysLoAlarm = v;
                        meter.KwhNow = v;
                        tl.AlarmValue = v; tl.AlarmSetPoint = v;
                        rec.U1 = v; rec.KWh_Plus = v;
                        // Each update reports one changed row, so the four add up to 4.
                        Assert.Equal(4, onConnection ? al.update(conn) + meter.update(conn) + tl.update(conn) + rec.update(conn) : al.update() + meter.update() + tl.update() + rec.update());
                        Assert.Equal(new object[] { v, v, v, v, v, v, v, v, v }, new[] {
                            Db.Scalar("SELECT Hi FROM alarm"), Db.Scalar("SELECT Lo FROM alarm"), Db.Scalar("SELECT HysHiAlarm FROM alarm"), Db.Scalar("SELECT HysLoAlarm FROM alarm"),
                            Db.Scalar("SELECT KwhNow FROM meter"), Db.Scalar("SELECT AlarmValue FROM translog"), Db.Scalar("SELECT AlarmSetPoint FROM translog"),
                            Db.Scalar("SELECT U1 FROM records"), Db.Scalar("SELECT KWh_Plus FROM records") });
                    }
                }
                // The rate passed as 1.5 must come back unchanged in the bill under the same
                // culture.
                Assert.Equal(1.5m, Convert.ToDecimal(new RecordsList().openBilling("12", "2026", 1.5m, 15).Rows[0]["Rate"]));
            }
            finally
            {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void A_meter_with_several_live_rows_has_records_and_the_archive_list_leaves_out_the_live_table()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Rows 1", 30, 1, 1);
            new Records { MeterID = meterId, RecordTick = "1" }.add();
            new Records { MeterID = meterId, RecordTick = "2" }.add();
            Db.Record(meterId, new DateTime(2026, 11, 20), "KW", 1);
            // Two live rows for one meter still count as existing.
            Assert.True(new Records().IsExists(meterId));
            // Only the month table is listed; the live table, records, shares its first letters
            // but is left out.
            Assert.Equal(new[] { "record_202611" }, Records.GetTableExists().Rows.Cast<DataRow>().Select(r => (string)r[0]));
        }

        /// <summary>
        /// One word is taken as is, or as signed 16-bit when signed: 0xFFFE is −2, 0x7FFF stays
        /// 32767. By default the first of two words is the high one, [1, 2] = 1 × 65536 + 2 =
        /// 65538, and signed pairs follow 32-bit rules: all ones is −1, [0x8000, 0] the lowest int.
        /// PM710 takes the second word as high, [2, 1] = 65538. EM132 and FPI give 12.5 from the
        /// same words in swapped order. Four words with two leading zeros still give 65538.
        /// </summary>
        [Theory]
        [InlineData(30, 1, false, new[] { 2305 }, 10, 230.5)]
        [InlineData(30, 1, true, new[] { 0xFFFE }, 1, -2)]
        [InlineData(30, 1, true, new[] { 0x7FFF }, 1, 32767)]
        [InlineData(30, 2, false, new[] { 1, 2 }, 1, 65538)]
        [InlineData(30, 2, true, new[] { 0xFFFF, 0xFFFF }, 1, -1)]
        [InlineData(30, 2, true, new[] { 0x8000, 0 }, 1, -2147483648)]
        [InlineData(30, 2, true, new[] { 0, 5 }, 1, 5)]
        [InlineData((int)enumMeterType.PM710, 2, true, new[] { 65535, 7 }, 1, -1)]
        [InlineData((int)enumMeterType.PM710, 2, false, new[] { 2, 1 }, 1, 65538)]
        [InlineData((int)enumMeterType.EM132, 2, false, new[] { 0x4148, 0 }, 1, 12.5)]
        [InlineData((int)enumMeterType.FPI, 2, false, new[] { 0, 0x4148 }, 1, 12.5)]
        [InlineData(30, 4, false, new[] { 0, 0, 1, 2 }, 1, 65538)]
        public void Register_words_decode_by_size_sign_and_meter_type(int meterTypeId, int words, bool signed, int[] registers, int adj, double expected)
        {
            // The raw value is divided by AdjValue: 2305 / 10 = 230.5.
            ValueType vt = new ValueType { MeterTypeID = meterTypeId, NumOfWord = words, IsSign = signed, AdjValue = adj, ValueTypeMapping = "KW" };
            Assert.Equal((decimal)expected, vt.getValue(registers));
        }
    }
}
