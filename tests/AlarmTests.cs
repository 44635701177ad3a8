using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>Alarms over live polling of the meter stand-in, and the Alarm window.</summary>
    public class AlarmTests
    {
        static Alarm AddAlarm(int meterId, int valueTypeId, decimal hi, decimal hysHi, decimal lo, decimal hysLo)
        {
            Alarm al = new Alarm { AlarmDesc = "U1 of " + meterId, MeterID = meterId, ValueTypeID = valueTypeId, Hi = hi, HysHiAlarm = hysHi, Lo = lo, HysLoAlarm = hysLo };
            al.add();
            return al;
        }

        static long Events(int alarmId, enumAlarmType type)
        {
            return (long)Db.Scalar("SELECT COUNT(*) FROM translog WHERE AlarmID = @p0 AND AlarmType = @p1", alarmId, (int)type);
        }

        static void SetU1(MeterStandIn meters, int tenths)
        {
            meters.Registers[1][0] = tenths;
            meters.Update();
        }

        [Fact]
        public void Readings_past_the_limits_log_alarms_with_hysteresis_for_their_own_meter_only()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            RegistryMgr.SetRegistry("MCS_ABB", "AlarmSound", "0");
            Alarm own = AddAlarm(1, 2101, 235, 2, 225, 2);
            Alarm other = AddAlarm(2, 2101, 235, 2, 225, 2);
            List<int> raised = new List<int>();
            GlobalCommon.AlarmHandler listener = (s, e) => { lock (raised) raised.Add(e.MsgAlarm.TranslogID); };
            GlobalCommon.OnAlarm += listener;
            using (MeterStandIn meters = new MeterStandIn())
            {
                GlobalCommon.IsSimulate = false;
                GlobalCommon.StartReadData();
                try
                {
                    Thread.Sleep(1500);
                    Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM translog"));
                    SetU1(meters, 2400);
                    Assert.True(Db.WaitFor(() => Events(own.AlarmID, enumAlarmType.AlarmHi) == 1, 10));
                    SetU1(meters, 2340);
                    Thread.Sleep(1500);
                    Assert.Equal(0L, Events(own.AlarmID, enumAlarmType.AlarmNormal));
                    SetU1(meters, 2320);
                    Assert.True(Db.WaitFor(() => Events(own.AlarmID, enumAlarmType.AlarmNormal) == 1, 10));
                    SetU1(meters, 2200);
                    Assert.True(Db.WaitFor(() => Events(own.AlarmID, enumAlarmType.AlarmLo) == 1, 10));
                    SetU1(meters, 2260);
                    Thread.Sleep(1500);
                    Assert.Equal(1L, Events(own.AlarmID, enumAlarmType.AlarmNormal));
                    SetU1(meters, 2280);
                    Assert.True(Db.WaitFor(() => Events(own.AlarmID, enumAlarmType.AlarmNormal) == 2, 10));
                    Thread.Sleep(1000);
                }
                finally
                {
                    GlobalCommon.StopReadData();
                    GlobalCommon.OnAlarm -= listener;
                }
            }
            Assert.Equal(1L, Events(own.AlarmID, enumAlarmType.AlarmHi));
            Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM translog WHERE AlarmID = @p0", other.AlarmID));
            Assert.Equal(4, raised.Count);
            Assert.Equal(4L, (long)Db.Scalar("SELECT COUNT(*) FROM translog WHERE TranslogID IN (" + string.Join(",", raised) + ")"));
        }

        static void ClickCell(Form window, int column, int row)
        {
            DataGridView grid = Ui.Find<DataGridView>(window, "gridAlarm");
            MethodInfo click = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance);
            window.BeginInvoke((MethodInvoker)(() => click.Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) })));
        }

        static string Cell(Form window, string column, int row)
        {
            return Ui.On(window, () => Ui.Find<DataGridView>(window, "gridAlarm").Rows[row].Cells[column].FormattedValue.ToString());
        }

        static int Rows(Form window)
        {
            return Ui.On(window, () => Ui.Find<DataGridView>(window, "gridAlarm").Rows.Count);
        }

        [Fact]
        public void Alarms_are_added_edited_and_deleted_in_the_alarm_window()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            using (new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    Form window = Ui.Open(main, "mnuAlarm", f => f is Alarm2UI);
                    Assert.Equal(0, Rows(window));

                    window.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(window, "btnAdd").PerformClick()));
                    Form edit = Ui.WaitForForm(f => f is AlarmEditUI, 10);
                    Ui.On(edit, () =>
                    {
                        Ui.Find<TextBox>(edit, "txtDesc").Text = "Over voltage";
                        Ui.Find<ComboBox>(edit, "cboMeter").SelectedValue = 1;
                        Ui.Find<ComboBox>(edit, "cboValueType").SelectedValue = 2101;
                        Ui.Find<NumericUpDown>(edit, "numHi").Value = 235;
                        Ui.Find<NumericUpDown>(edit, "numLo").Value = 225;
                        Ui.Find<Button>(edit, "btnOK").PerformClick();
                    });
                    Assert.True(Db.WaitFor(() => Rows(window) == 1, 10));
                    Assert.Equal(new[] { "Over voltage", "Main feeder", "Voltage L1" }, new[] { Cell(window, "Column3", 0), Cell(window, "Column4", 0), Cell(window, "Column5", 0) });
                    int alarmId = CATConvert.ToInt(Cell(window, "Column8", 0));
                    Assert.Equal(235m, GlobalCommon._Alarms[alarmId].Hi);

                    // Cancel saves nothing.
                    window.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(window, "btnAdd").PerformClick()));
                    edit = Ui.WaitForForm(f => f is AlarmEditUI, 10);
                    Ui.On(edit, () => Ui.Find<Button>(edit, "btnCancel").PerformClick());
                    Assert.True(Db.WaitFor(() => !Application.OpenForms.OfType<AlarmEditUI>().Any(), 10));
                    Assert.Equal(1L, (long)Db.Scalar("SELECT COUNT(*) FROM alarm"));

                    ClickCell(window, 1, 0);
                    edit = Ui.WaitForForm(f => f is AlarmEditUI, 10);
                    Ui.On(edit, () =>
                    {
                        Assert.Equal("Over voltage", Ui.Find<TextBox>(edit, "txtDesc").Text);
                        Assert.Equal(2101, Ui.Find<ComboBox>(edit, "cboValueType").SelectedValue);
                        Ui.Find<NumericUpDown>(edit, "numHi").Value = 236;
                        Ui.Find<Button>(edit, "btnOK").PerformClick();
                    });
                    Assert.True(Db.WaitFor(() => Cell(window, "Column6", 0).StartsWith("236"), 10));
                    Assert.Equal(236m, GlobalCommon._Alarms[alarmId].Hi);

                    ClickCell(window, 2, 0);
                    Form confirm = Ui.WaitForForm(f => f.Text == "Confirm", 10);
                    Ui.On(confirm, () => confirm.Controls.OfType<Button>().Single(b => b.Text.Contains("Yes")).PerformClick());
                    Assert.True(Db.WaitFor(() => Rows(window) == 0, 10));
                    Assert.False(GlobalCommon._Alarms.ContainsKey(alarmId));
                    Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM alarm"));
                }
                finally
                {
                    Ui.Close(main, program);
                }
            }
        }

        static string[] Items(Form window)
        {
            return Ui.On(window, () => Ui.Find<ListView>(window, "lstAlarm").Items.Cast<ListViewItem>()
                .Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text))).ToArray());
        }

        [Fact]
        public void The_alarm_window_shows_new_events_clears_and_exports_them_and_keeps_the_sound_switch()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            RegistryMgr.SetRegistry("MCS_ABB", "AlarmSound", "0");
            Alarm al = AddAlarm(1, 2101, 235, 2, 225, 2);
            for (int i = 0; i < 35; i++)
                new Translog { AlarmID = al.AlarmID, AlarmType = enumAlarmType.AlarmLo, AlarmValue = i, AlarmSetPoint = 225, LogDesc = "" }.add();
            string sound = Ui.BesideHost("alarm.wav");
            string export = Path.Combine(Path.GetTempPath(), "velleto-events-" + Guid.NewGuid().ToString("N") + ".csv");
            using (MeterStandIn meters = new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    Form window = Ui.Open(main, "mnuAlarm", f => f is Alarm2UI);
                    string[] items = Items(window);
                    Assert.Equal(30, items.Length);
                    Assert.Equal("Main feeder|Voltage L1|225.00|34.00|Low", items.Last());

                    // The sound switch is kept, and an alarm then plays the sound.
                    Ui.On(window, () => Ui.Find<CheckBox>(window, "chAlarmSound").Checked = true);
                    Ui.On(window, () => window.Close());
                    window = Ui.Open(main, "mnuAlarm", f => f is Alarm2UI);
                    Assert.True(Ui.On(window, () => Ui.Find<CheckBox>(window, "chAlarmSound").Checked));
                    File.SetLastAccessTime(sound, new DateTime(2000, 1, 1));

                    meters.Registers[1][0] = 2400;
                    meters.Update();
                    Assert.True(Db.WaitFor(() => Items(window).Length == 31, 10));
                    Assert.Equal("Main feeder|Voltage L1|235.00|240.00|High", Items(window).Last());
                    Assert.True(Db.WaitFor(() => File.GetLastAccessTime(sound).Year > 2000, 10));

                    Ui.Press(window, "btnExport");
                    Ui.SaveAs(export);
                    Assert.StartsWith("Export Event alarm", Ui.CloseMessage());
                    string[] lines = File.ReadAllLines(export);
                    Assert.Equal(37, lines.Length);
                    Assert.StartsWith("Date Time\tMeter", lines[0]);
                    Assert.Contains("Main feeder\tVoltage L1\t235.00\t240.00\tHigh", lines[1]);

                    Ui.On(window, () => Ui.Find<Button>(window, "btnClear").PerformClick());
                    Assert.Empty(Items(window));
                    Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM translog"));
                }
                finally
                {
                    RegistryMgr.SetRegistry("MCS_ABB", "AlarmSound", "0");
                    Ui.Close(main, program);
                    File.Delete(export);
                    File.Delete(sound);
                }
            }
        }
    }
}
