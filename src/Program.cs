using System;
using System.Windows.Forms;

namespace velleTo
{
    static class Program
    {
        /// <summary>
        /// Splash, database test, dongle check, polling, the main window; polling stops when the
        /// main window closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            new LoadUI().ShowDialog();
            if (!GlobalCommon.TestDBConnection())
            {
                MessageBox.Show("Cannot connect to the database!", "MCS_DRAVEVIO");
                return;
            }
            if (!HardLock.IsExists())
            {
                new CheckSerialUI().ShowDialog();
            }
            GlobalCommon.StartReadData();
            Application.Run(new MainUI());
            GlobalCommon.StopReadData();
        }
    }
}
