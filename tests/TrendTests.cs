/*
 * Checks the Trend window on profile 1 while the program polls MeterStandIn. Run prepares a
 * database whose graph table holds one red curve for meter 1, then starts the program and opens
 * the window from the main menu. It hands MeterStandIn, the main window and the trend window to
 * the check, and closes the program afterwards. Curves are found by label in the ZedGraph pane and
 * rows by name in the list panel, both on the window's thread. The checks cover curves following
 * readings, adding, recolouring and deleting curves, the time axis, the Y scale, zoom undo and the
 * shared graph tools.
 */
using System;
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
    /// <summary>The Trend window (profile 1) over live polling of the meter stand-in.</summary>
    public class TrendTests
    {
        /// <summary>
        /// Curve and row names join the meter name with the value type name in brackets.
        /// </summary>
        const string Saved = "Main feeder[Voltage L1]";
        const string Added = "Pump[Current L1]";

        static LineItem Curve(Form window, string name)
        {
            // CurveList is searched by label and gives null once the curve is gone.
            return Ui.On(window, () => (LineItem)Ui.Find<ZedGraphControl>(window, "zg1").GraphPane.CurveList[name]);
        }

        static LineCtrl Row(Form window, string name)
        {
            // SingleOrDefault gives null after a row is deleted, and throws if two rows share the
            // name.
            return Ui.On(window, () => Ui.Find<Panel>(window, "pnlList").Controls.OfType<LineCtrl>().SingleOrDefault(c => c.Name == name));
        }

        static void Run(Action<MeterStandIn, Form, Form> check)
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            // The saved curve, for meter 1 and value type 2101 in red, is stored in profile 1
            // before the window opens.
            new Graph { ProfileID = 1, MeterID = 1, ValueTypeID = 2101, Color = "Red", R = 255 }.add();
            using (MeterStandIn meters = new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    check(meters, main, Ui.Open(main, "mnuTrend", f => f is TrendUI));
                }
                finally
                {
                    Ui.Close(main, program);
                }
            }
        }

        [Fact]
        public void Trend_curves_are_kept_in_the_profile_and_follow_the_current_values()
        {
            Run((meters, main, window) =>
            {
                ZedGraphControl zg = Ui.On(window, () => Ui.Find<ZedGraphControl>(window, "zg1"));
                Assert.Equal(Color.Red, Curve(window, Saved).Color);
                Assert.NotNull(Row(window, Saved));
                double firstMax = Ui.On(window, () => zg.GraphPane.XAxis.Scale.Max);
                // Waits until at least two points are plotted and the row shows the live 230.5.
                Assert.True(Db.WaitFor(() => Ui.On(window, () => Curve(window, Saved).Points.Count >= 2 && Row(window, Saved).lblValue.Text == "230.5"), 10));
                Assert.Equal(230.5, Ui.On(window, () => Curve(window, Saved).Points[Curve(window, Saved).Points.Count - 1].Y));

                // Y grows past its maximum.
                meters.Registers[1][0] = 6000;
                // 6000 is read as 600, above the current Y maximum, so the axis grows and the Y
                // max box shows its new value.
                meters.Update();
                Assert.True(Db.WaitFor(() => Ui.On(window, () => zg.GraphPane.YAxis.Scale.Max >= 600 && Ui.ToolItem(window, "cboYMax").Text == zg.GraphPane.YAxis.Scale.Max.ToString()), 10));

                // Add a curve, then the same again.
                Ui.On(window, () =>
                {
                    Ui.Find<ComboBox>(window, "cboPowerMeter").SelectedValue = 2;
                    Ui.Find<ComboBox>(window, "cboValueType").SelectedValue = 2107;
                    Ui.Find<Button>(window, "btnAdd").PerformClick();
                });
                // Adding writes one graph row for meter 2 in profile 1.
                Assert.Equal(1L, (long)Db.Scalar("SELECT COUNT(*) FROM graph WHERE ProfileID = 1 AND MeterID = 2 AND ValueTypeID = 2107"));
                Assert.NotNull(Curve(window, Added));
                Assert.True(Db.WaitFor(() => Ui.On(window, () => Row(window, Added).lblValue.Text == "5.2"), 10));
                // The same curve is added again without waiting, because that opens a message box;
                // once it is closed, the table still holds only the two curves.
                Ui.Press(window, "btnAdd");
                Ui.CloseMessage();
                Assert.Equal(2L, (long)Db.Scalar("SELECT COUNT(*) FROM graph"));

                // Recolour the saved curve, delete the added one.
                window.BeginInvoke((MethodInvoker)(() => Row(window, Saved).btnColor.PerformClick()));
                // The colour button opens a modal dialog, so it was clicked with BeginInvoke;
                // swatch 40 gives 255, 128, 0, which is saved in the curve's graph row.
                Ui.PickColor(40);
                Assert.True(Db.WaitFor(() => Curve(window, Saved).Color == Color.FromArgb(255, 128, 0), 10));
                // The G component of the stored colour is 128.
                Assert.Equal(128L, Convert.ToInt64(Db.Scalar("SELECT G FROM graph WHERE MeterID = 1")));
                Ui.On(window, () => Row(window, Added).btnDel.PerformClick());
                Assert.Null(Row(window, Added));
                Assert.Null(Curve(window, Added));
                Assert.Equal(0L, (long)Db.Scalar("SELECT COUNT(*) FROM graph WHERE MeterID = 2"));

                // The window scrolls on its 1 minute scale and keeps that width.
                Assert.True(Db.WaitFor(() => Ui.On(window, () => zg.GraphPane.XAxis.Scale.Max) > firstMax, 70));
                // The X axis spans 1/1440 of a day, one minute, compared to six decimal places,
                // and keeps that span as it scrolls.
                Assert.Equal(1.0 / 1440, Ui.On(window, () => zg.GraphPane.XAxis.Scale.Max - zg.GraphPane.XAxis.Scale.Min), 6);

                // The profile brings the recoloured curve back.
                Ui.On(window, () => window.Close());
                window = Ui.Open(main, "mnuTrend", f => f is TrendUI);
                // Compared as ARGB, since Color equality also compares how a colour was created.
                Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), Curve(window, Saved).Color.ToArgb());
                Assert.Null(Curve(window, Added));
            });
        }

        [Fact]
        public void Trend_scales_pictures_and_background()
        {
            // The background colour is set to 0 before and after, since the graph tools check
            // leaves silver stored in the registry.
            RegistryMgr.SetRegistry("MCS_DRAVEVIO", "BGcolorTrend", "0");
            Run((meters, main, window) =>
            {
                ZedGraphControl zg = Ui.On(window, () => Ui.Find<ZedGraphControl>(window, "zg1"));
                Ui.On(window, () =>
                {
                    ((ToolStripComboBox)Ui.ToolItem(window, "cboYMin")).SelectedItem = "100";
                    ((ToolStripComboBox)Ui.ToolItem(window, "cboYMax")).SelectedItem = "1000";
                });
                // Choosing 100 and 1000 in the Y min and max boxes sets the axis range.
                Assert.Equal(new[] { 100.0, 1000.0 }, Ui.On(window, () => new[] { zg.GraphPane.YAxis.Scale.Min, zg.GraphPane.YAxis.Scale.Max }));

                Ui.On(window, () =>
                {
                    // A zoom is faked by pushing the current state and then changing the maximum;
                    // Undo Zoom must pop it back to 1000.
                    zg.GraphPane.ZoomStack.Push(zg.GraphPane, ZoomState.StateType.Zoom);
                    zg.GraphPane.YAxis.Scale.Max = 300;
                });
                Ui.On(window, () => Ui.ToolItem(window, "btnUndoZoom").PerformClick());
                Assert.Equal(new object[] { false, 1000.0 }, Ui.On(window, () => new object[] { zg.GraphPane.IsZoomed, zg.GraphPane.YAxis.Scale.Max }));

                // Print, Save, Copy and the background colour, checked through the helper shared
                // with other graph windows.
                Ui.CheckGraphTools(main, window, "mnuTrend", "BGcolorTrend");
            });
            RegistryMgr.SetRegistry("MCS_DRAVEVIO", "BGcolorTrend", "0");
        }
    }
}
