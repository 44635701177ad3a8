/*
 * Launches the program through its real entry point and checks how it starts: the Simulate and OK
 * paths past the dongle check, and the end of the program when the database service is down. It
 * also drags a meter tile built without the program running. Each launched run has its own thread
 * from Ui.StartProgram and is waited on until that thread ends.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>Runs the program from its entry point on a thread of its own and drives its windows.</summary>
    public class StartTests
    {
        [Fact]
        public void Simulate_leads_to_the_main_window_with_rising_tiles()
        {
            Db.Reset();
            // One meter gives exactly one tile on the main window.
            int meterId = Db.AddMeter("Tile 1", 30, 1, 1);
            Thread program = Ui.StartProgram();
            Form main = Ui.PassSplashAndDongleCheck("btnSimulate");
            // Simulate sets the simulation flag and leaves the licence type at 0.
            Assert.True(GlobalCommon.IsSimulate);
            Assert.Equal(0, GlobalCommon.HardLockType);
            SingleLineCtrl tile = main.Controls.Find("pnlMeters", true).Single().Controls.OfType<SingleLineCtrl>().Single();
            Assert.Equal(meterId, tile.MeterID);
            Assert.True(Db.WaitFor(() => tile.Kwh > 0, 20));
            decimal kwh = tile.Kwh;
            // A second rise shows that the values keep changing rather than stopping at a first
            // value.
            Assert.True(Db.WaitFor(() => tile.Kwh > kwh, 20));
            Ui.Close(main, program);
            // The flag is static, so it is cleared for the tests that follow.
            GlobalCommon.IsSimulate = false;
        }

        [Fact]
        public void OK_leads_to_live_polling_without_the_licence()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Live 1", 30, 1, 1);
            // The meter starts as Y so that the wait below sees the change to N.
            DbMgr.exeNonQuery("UPDATE meter SET IsAccess = 'Y' WHERE MeterID = @p0", meterId);
            DbMgr.exeNonQuery("INSERT INTO read_seq (SeqNo, MeterTypeID, StartAddress, Quantity) VALUES (1, 30, 0, 10)");
            Thread program = Ui.StartProgram();
            Form main = Ui.PassSplashAndDongleCheck("btnOK");
            Assert.False(GlobalCommon.IsSimulate);
            Assert.Equal(0, GlobalCommon.HardLockType);
            // Its loop has no port, so the live read fails and marks the meter down.
            Assert.True(Db.WaitFor(() => "N".Equals(Db.Scalar("SELECT IsAccess FROM meter WHERE MeterID = @p0", meterId)), 20));
            Ui.Close(main, program);
        }

        static void Service(string action)
        {
            // Stops or starts the database service and waits for the command to finish.
            using (System.Diagnostics.Process p = System.Diagnostics.Process.Start("service", "mariadb " + action))
                p.WaitForExit();
        }

        [Fact]
        public void Start_with_the_database_down_says_so_and_ends()
        {
            Service("stop");
            try
            {
                Thread program = Ui.StartProgram();
                Ui.WaitForForm(f => f is LoadUI, 20);
                // The error box is found by its form type name and caption; closing it lets the
                // program leave its entry point.
                Form message = Ui.WaitForForm(f => f.GetType().Name == "MessageBoxForm" && f.Text == "MCS_DRAVEVIO", 20);
                message.Invoke((MethodInvoker)message.Close);
                // The program thread must end within 20 seconds without the main window or the
                // dongle check ever having opened.
                Assert.True(program.Join(20000));
                Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is MainUI || f is CheckSerialUI);
            }
            finally
            {
                // The service is started again even if a step failed, so later tests have their
                // database.
                Service("start");
            }
        }

        [Fact]
        public void A_tile_moves_when_its_name_is_dragged()
        {
            Db.Reset();
            int meterId = Db.AddMeter("Drag 1", 30, 1, 1);
            SingleLineCtrl tile = new SingleLineCtrl(meterId);
            Label name = Ui.Find<Label>(tile, "lblMeterName");
            Assert.Equal("Drag 1", name.Text);
            // The protected mouse handlers are called through reflection: a press at (10, 5), then
            // a move with the left button held to (40, 25).
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 5, 0) });
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new MouseEventArgs(MouseButtons.Left, 0, 40, 25, 0) });
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 40, 25, 0) });
            // A move after the release, with no button held, must not shift the tile; it ends at
            // (30, 20), the drag's offset from its first position at the origin.
            typeof(Control).GetMethod("OnMouseMove", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(name, new object[] { new MouseEventArgs(MouseButtons.None, 0, 90, 90, 0) });
            Assert.Equal(new System.Drawing.Point(30, 20), tile.Location);
        }
    }
}
