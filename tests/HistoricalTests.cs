/*
 * Drives the live program's Historical window over readings written straight into the history
 * tables, and checks the same readings in its data grid, its graph curves, a tab-separated export
 * and a print preview. The main test searches one day for two meters whose readings lie 20 seconds
 * apart, then checks the graph tools through Ui. The second test calls the historical report query
 * of RecordsList directly.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ITCAT.CATCommon;
using Xunit;
using ZedGraph;

namespace velleTo.Tests
{
    /// <summary>The Historical window (profile 2) over readings recorded on 5 December 2026.</summary>
    public class HistoricalTests
    {
        /// <summary>Whether the curve shows each reading at its time.</summary>
        static bool Shows(CurveItem curve, DateTime first, params double[] readings)
        {
            // Reading i is looked for at first plus 0, 1 or 15 minutes, the times the test writes,
            // so at most three readings may be given.
            int[] minutes = { 0, 1, 15 };
            // X values are XDate days, so 1/86400 allows one second; Y must match exactly.
            return readings.Select((y, i) => new PointPair(new XDate(first.AddMinutes(minutes[i])).XLDate, y)).All(p =>
                Enumerable.Range(0, curve.Points.Count).Any(i => Math.Abs(curve.Points[i].X - p.X) < 1.0 / 86400 && curve.Points[i].Y == p.Y));
        }

        [Fact]
        public void Historical_shows_recorded_readings_as_graph_and_table_and_exports_them()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            RegistryMgr.SetRegistry("MCS_DRAVEVIO", "BGcolorHistorical", "0");
            DateTime day = new DateTime(2026, 12, 5, 8, 30, 10);
            foreach (int i in new[] { 0, 1, 15 })
            {
                Db.Record(1, day.AddMinutes(i), "ReadMinute, KW", day.AddMinutes(i).Minute, 5 + i);
                Db.Record(2, day.AddMinutes(i).AddSeconds(20), "ReadMinute, U1", day.AddMinutes(i).Minute, 230 + i);
            }
            // The next day's 99 readings fall outside the one-day search and must not appear.
            Db.Record(1, day.AddDays(1), "KW", 99);
            Db.Record(2, day.AddDays(1), "U1", 99);
            // The search's scratch table stands only in another database that the user sees.
            DbMgr.exeNonQuery("DROP TABLE IF EXISTS TempRecords");
            DbMgr.exeNonQuery("CREATE TABLE IF NOT EXISTS velleto_test_beside.TempRecords (ReadTime datetime)");
            new Graph { ProfileID = 2, MeterID = 1, ValueTypeID = 2110, Color = "Blue" }.add();
            new Graph { ProfileID = 2, MeterID = 2, ValueTypeID = 2101, Color = "Green" }.add();
            // A new file name on each run keeps an earlier export from being read.
            string csv = Path.Combine(Path.GetTempPath(), "velleto-history-" + Guid.NewGuid().ToString("N") + ".csv");
            using (new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    Form window = Ui.Open(main, "mnuHistorical", f => f is HistoricalUI);
                    ZedGraphControl zg = Ui.On(window, () => Ui.Find<ZedGraphControl>(window, "zg1"));
                    Ui.On(window, () =>
                    {
                        Ui.Find<DateTimePicker>(window, "dtpFrom").Value = day.Date;
                        Ui.Find<DateTimePicker>(window, "dtpTo").Value = day.Date;
                        ((ToolStripComboBox)Ui.ToolItem(window, "cboSampling")).SelectedIndex = 0;
                    });
                    Ui.Press(window, "btnSearch");
                    DataGridView grid = Ui.On(window, () => Ui.Find<DataGridView>(window, "grid"));
                    // The search is done once the grid holds the three rows and the search button
                    // is enabled again.
                    Assert.True(Db.WaitFor(() => Ui.On(window, () => grid.Rows.Count == 3 && Ui.ToolItem(window, "btnSearch").Enabled), 20));
                    DataTable table = Ui.On(window, () => (DataTable)grid.DataSource);
                    // The meters' readings, 20 seconds apart, share one row per minute, and
                    // ReadTime drops the seconds: the third row is 8:45:00 with 20 and 245.
                    Assert.Equal(new object[] { 5m, 230m, 20m, 245m }, new[] { table.Rows[0]["Main feeder [Active power]"], table.Rows[0]["Pump [Voltage L1]"], table.Rows[2]["Main feeder [Active power]"], table.Rows[2]["Pump [Voltage L1]"] });
                    Assert.Equal(new DateTime(2026, 12, 5, 8, 45, 0), table.Rows[2]["ReadTime"]);
                    Assert.True(Db.WaitFor(() => Ui.On(window, () => zg.GraphPane.CurveList.Count == 2), 10));
                    // Curve names have no space before the bracket, unlike the grid columns; the
                    // points keep their seconds, so the pump's curve starts 20 seconds later.
                    Assert.True(Ui.On(window, () => Shows(zg.GraphPane.CurveList["Main feeder[Active power]"], day, 5, 6, 20)));
                    Assert.True(Ui.On(window, () => Shows(zg.GraphPane.CurveList["Pump[Voltage L1]"], day.AddSeconds(20), 230, 231, 245)));
                    Assert.Equal(Color.Blue, Ui.On(window, () => zg.GraphPane.CurveList["Main feeder[Active power]"].Color));

                    Ui.Press(window, "btnHtmlSave");
                    Ui.SaveAs(csv);
                    Assert.Equal("Export Successful!!", Ui.CloseMessage());
                    // The export separates columns with tabs, ends each line with one, and writes
                    // dates as day-month-year with hours and minutes; the four lines are the
                    // header and the three rows.
                    Assert.Equal(new[] { "Date Time\tMain feeder [Active power]\tPump [Voltage L1]\t", "05-12-2026 08:30\t5\t230\t" }, File.ReadAllLines(csv).Take(2));
                    Assert.Equal(4, File.ReadAllLines(csv).Length);

                    Ui.Press(window, "btnWebPrint");
                    Form preview = Ui.WaitForForm(f => f is PrintPreviewDialog, 10);
                    Assert.Equal("velleTo Historical 05/Dec/2026 to 05/Dec/2026", Ui.On(preview, () => ((PrintPreviewDialog)preview).Document.DocumentName));
                    Ui.On(preview, () => preview.Close());

                    Ui.CheckGraphTools(main, window, "mnuHistorical", "BGcolorHistorical");
                }
                finally
                {
                    Ui.Close(main, program);
                    File.Delete(csv);
                    // The background colour is set back to 0 for the tests that follow.
                    RegistryMgr.SetRegistry("MCS_DRAVEVIO", "BGcolorHistorical", "0");
                }
            }
        }

        [Fact]
        public void The_historical_report_averages_each_phase()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Report 1", 30, 1, 1);
            DateTime day = new DateTime(2026, 12, 5, 8, 0, 0);
            foreach (int minute in new[] { 0, 7, 15 })
                Db.Record(meterId, day.AddMinutes(minute), "ReadMinute, I1, KW1, KW2, KW3", minute, 1, 1, 2, 3 + minute);
            DataTable report = new RecordsList().OpenHistoricalUnionReport(meterId, enumSamplingView.AvgFifteenMinute, day, day);
            // KW3 is written as 3 + minute, so 3, 10 and 18; the fifteen-minute report gives the
            // 8:00 and 8:15 values and no row for 8:07.
            Assert.Equal(new[] { 3m, 18m }, report.Rows.Cast<DataRow>().Select(r => Convert.ToDecimal(r["KW3"])));
        }
    }
}
