using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ITCAT.CATCommon;

namespace velleTo
{
    /// <summary>
    /// The main window: an MDI container whose menu opens each window once, and a strip of tiles
    /// with the kWh of every active meter.
    /// </summary>
    public partial class MainUI : Form
    {
        public MainUI()
        {
            InitializeComponent();
            int x = 4;
            foreach (DataRow dr in new MeterList().openAllActive().Rows)
            {
                SingleLineCtrl tile = new SingleLineCtrl(CATConvert.ToInt(dr["MeterID"]));
                tile.Location = new System.Drawing.Point(x, 4);
                pnlMeters.Controls.Add(tile);
                x += tile.Width + 4;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            StorageRecord sr;
            foreach (SingleLineCtrl tile in pnlMeters.Controls)
            {
                if (GlobalCommon._CurRecords.TryGetValue(tile.MeterID, out sr))
                {
                    tile.Kwh = sr.KWh_Plus;
                }
            }
        }

        private void mnuMonitoring_Click(object sender, EventArgs e)
        {
            OpenMDI(new MonitoringUI());
        }

        private void mnuTrend_Click(object sender, EventArgs e)
        {
            OpenMDI(new TrendUI());
        }

        private void mnuHistorical_Click(object sender, EventArgs e)
        {
            OpenMDI(new HistoricalUI());
        }

        private void mnuAlarm_Click(object sender, EventArgs e)
        {
            OpenMDI(new Alarm2UI());
        }

        private void mnuBilling_Click(object sender, EventArgs e)
        {
            OpenMDI(new BillingReportUI());
        }

        /// <summary>
        /// A form with the same Name that is already open is brought to front instead.
        /// </summary>
        private void OpenMDI(Form pForm)
        {
            foreach (Form f in this.MdiChildren)
            {
                if (f.Name == pForm.Name)
                {
                    f.Activate();
                    return;
                }
            }
            pForm.MdiParent = this;
            pForm.Show();
        }
    }
}
