using System;
using System.Windows.Forms;

namespace velleTo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            if (!GlobalCommon.TestDBConnection())
            {
                MessageBox.Show("Cannot connect to the database!", "MCS_DRAVEVIO");
                return;
            }
            GlobalCommon.StartReadData();
            Application.Run(new Form { IsMdiContainer = true, Text = "velleTo" });
            GlobalCommon.StopReadData();
        }
    }
}
