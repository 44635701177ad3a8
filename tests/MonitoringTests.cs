/*
 * Drives the Monitoring and Table Style windows of the running program against MeterStandIn, and
 * checks what their labels, gauges and shared record tables show. Setup resets the database, loads
 * the sample meters and adds an extra meter of type 12 with a read sequence. Each test then starts
 * the program on its own thread through Ui.StartLive and opens the window from the main menu.
 * Controls are read and changed only through Ui.On, so the work runs on the program's thread.
 * Register changes go through MeterStandIn.Update and are awaited with Db.WaitFor, since polling
 * picks them up on its own schedule.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AGaugeApp;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>The Monitoring and Table Style windows over live polling of the meter stand-in.</summary>
    public class MonitoringTests
    {
        /// <summary>The sample meters, and a silent meter of type 12.</summary>
        static int Setup()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            // Its id is returned so the tests can select the meter and find its table row; the
            // read_seq row makes the poller ask type 12 for 10 registers from address 0.
            int silent = Db.AddMeter("Silent 12", 12, 1, 12);
            DbMgr.exeNonQuery("INSERT INTO read_seq (SeqNo, MeterTypeID, StartAddress, Quantity) VALUES (1, 12, 0, 10)");
            // Poll in PollingTests raises the same flag before polling starts; here it is raised
            // before the program is launched.
            GlobalCommon._FirstTime = true;
            return silent;
        }

        static string Text(Form form, string label)
        {
            // Label text is read through Ui.On, so the control is touched only on the program's
            // thread.
            return Ui.On(form, () => Ui.Find<Label>(form, label).Text);
        }

        static void Choose(Form form, int meterId)
        {
            Ui.On(form, () =>
            {
                DataGridView grid = Ui.Find<DataGridView>(form, "gridMeter");
                // Picks the row whose first cell holds the meter id and makes its second cell
                // current, which selects the meter; Single throws if no row or more than one row
                // matches.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => CATConvert.ToInt(r.Cells[0].Value) == meterId).Cells[1];
            });
        }

        static void Tab(Form form, int index)
        {
            Ui.On(form, () => Ui.Find<TabControl>(form, "tabControl1").SelectedIndex = index);
        }

        [Fact]
        public void Monitoring_shows_the_chosen_meter_its_extremes_and_gauges()
        {
            int silent = Setup();
            // Stored as 0 so the gauge maximum starts from the 450 asserted on the gauge tab
            // below.
            RegistryMgr.SetRegistry("MCS_ABB", "GaugeMaxVolt", "0");
            using (MeterStandIn meters = new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    Form mon = Ui.Open(main, "mnuMonitoring", f => f is MonitoringUI);
                    Choose(mon, 1);
                    Assert.Equal("Main feeder", Text(mon, "lblMeterName"));
                    // The first poll is awaited for up to 15 seconds; the kW text of -2 shows that
                    // a negative reading keeps its sign.
                    Assert.True(Db.WaitFor(() => Text(mon, "lblV1n") == "230.5" && Text(mon, "lblKW") == "-2", 15));
                    Assert.Equal("1,002.5", Text(mon, "lblkWh"));
                    // The system-value labels stay hidden for meter 1 and are expected to show for
                    // the type 12 meter further down.
                    Assert.False(Ui.On(mon, () => Ui.Find<Label>(mon, "lblVLN").Visible));
                    // A new maximum and a new minimum.
                    meters.Registers[1][0] = 2400;
                    // 2400 is read as 240 on U1 and 1000 as 10 on I1, above the sample's 230.5 and
                    // below its 12.5, so both a maximum and a minimum move.
                    meters.Registers[1][6] = 1000;
                    meters.Update();
                    // Tab 1 holds the maximum labels and tab 2 the minimum labels.
                    Tab(mon, 1);
                    Assert.True(Db.WaitFor(() => Text(mon, "lblV1nMax") == "240", 10));
                    Tab(mon, 2);
                    Assert.True(Db.WaitFor(() => Text(mon, "lblI1Min") == "10", 10));

                    // An unreachable meter of type 12, with its system values shown.
                    Tab(mon, 0);
                    Choose(mon, silent);
                    // N/A is what the unreachable meter shows in place of a reading.
                    Assert.True(Db.WaitFor(() => Text(mon, "lblV1n") == "N/A", 10));
                    Assert.True(Ui.On(mon, () => Ui.Find<Label>(mon, "lblVLN").Visible && Ui.Find<Label>(mon, "lblVLL").Visible && Ui.Find<Label>(mon, "lblIsys").Visible));

                    // Reset Max and Min: a spike and a dip are forgotten.
                    Choose(mon, 1);
                    // The shared max and min tables are edited directly to fake a spike of 999 and
                    // a dip of 1 on U1.
                    GlobalCommon._MaxRecords[1].Data.Rows[0]["U1"] = 999m;
                    GlobalCommon._MinRecords[1].Data.Rows[0]["U1"] = 1m;
                    Ui.On(mon, () => Ui.Find<Button>(mon, "btnResetMax").PerformClick());
                    // Reset Max brings the maximum back to the live 240 instead of keeping 999.
                    Assert.True(Db.WaitFor(() => (decimal)GlobalCommon._MaxRecords[1].Data.Rows[0]["U1"] == 240m, 10));
                    // The dip is written again just before Reset Min, so the check that follows
                    // passes only if that button itself restores the minimum, here to the live 240
                    // and not the earlier 230.5.
                    GlobalCommon._MinRecords[1].Data.Rows[0]["U1"] = 1m;
                    Ui.On(mon, () => Ui.Find<Button>(mon, "btnResetMin").PerformClick());
                    Assert.True(Db.WaitFor(() => (decimal)GlobalCommon._MinRecords[1].Data.Rows[0]["U1"] == 240m, 10));

                    // A new gauge maximum rescales the three volt gauges and is kept.
                    Tab(mon, 3);
                    Assert.Equal(450m, Ui.On(mon, () => Ui.Find<NumericUpDown>(mon, "numMaxVolt").Value));
                    // Setting 300 gives each volt gauge a maximum of 300, a major step of 30 and a
                    // range end of 300.
                    Ui.On(mon, () => Ui.Find<NumericUpDown>(mon, "numMaxVolt").Value = 300);
                    foreach (string g in new[] { "gaugeVolt1", "gaugeVolt2", "gaugeVolt3" })
                    {
                        AGauge gauge = Ui.On(mon, () => Ui.Find<AGauge>(mon, g));
                        Assert.Equal(new[] { 300f, 30f, 300f }, new[] { gauge.MaxValue, gauge.ScaleLinesMajorStepValue, gauge.RangeEndValue });
                    }
                    Assert.True(Db.WaitFor(() => Text(mon, "lblGaugeV1") == "399", 10));
                    Ui.On(mon, () => mon.Close());
                    // Reopening the window shows that the gauge maximum is restored, and the
                    // registry shows that it was stored as 300.
                    mon = Ui.Open(main, "mnuMonitoring", f => f is MonitoringUI);
                    Assert.Equal(300f, Ui.On(mon, () => Ui.Find<AGauge>(mon, "gaugeVolt2").MaxValue));
                    Assert.Equal("300", RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxVolt"));
                }
                finally
                {
                    // Closing in finally ends the program thread even when an assertion fails, so
                    // the next test can start its own.
                    Ui.Close(main, program);
                }
            }
        }

        [Fact]
        public void Table_style_shows_a_row_per_meter_with_dashes_for_an_unreachable_one()
        {
            int silent = Setup();
            using (new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    Form mon = Ui.Open(main, "mnuMonitoring", f => f is MonitoringUI);
                    Ui.On(mon, () => Ui.Find<Button>(mon, "btnTableStyle").PerformClick());
                    // Table Style opens as another child of the main window, so it is found by
                    // type rather than returned by the click.
                    Form table = Ui.WaitForForm(f => f is TableStyleUI, 10);
                    Assert.Same(main, table.MdiParent);
                    Control[] rows = Ui.On(table, () => Ui.Find<Panel>(table, "pnlMain").Controls.Cast<Control>().ToArray());
                    Assert.IsType<HeaderMonitorUI>(rows[0]);
                    // Three meter rows, for the sample meters plus the silent one; the header is
                    // the first control in the panel.
                    Assert.Equal(3, rows.OfType<TableMonitorUI>().Count());
                    TableMonitorUI first = rows.OfType<TableMonitorUI>().Single(r => r.MeterID == 1);
                    TableMonitorUI dead = rows.OfType<TableMonitorUI>().Single(r => r.MeterID == silent);
                    Assert.True(Db.WaitFor(() => Ui.On(table, () => Ui.Find<Label>(first, "lblVolts1").Text) == "399.00", 10));
                    // The unreachable meter shows a dash where a reachable one shows a value with
                    // two decimals.
                    Assert.Equal("-", Ui.On(table, () => Ui.Find<Label>(dead, "lblVolts1").Text));
                    // The header label and the row label must have the same width so the columns
                    // line up.
                    Assert.Equal(Ui.On(table, () => Ui.Find<Label>(rows[0], "lblVolts1").Width), Ui.On(table, () => Ui.Find<Label>(first, "lblVolts1").Width));
                }
                finally
                {
                    Ui.Close(main, program);
                }
            }
        }
    }
}
