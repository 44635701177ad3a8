namespace velleTo
{
    partial class MainUI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuMonitoring = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTrend = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHistorical = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuAlarm = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuBilling = new System.Windows.Forms.ToolStripMenuItem();
            this.pnlMeters = new System.Windows.Forms.Panel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMonitoring,
            this.mnuTrend,
            this.mnuHistorical,
            this.mnuAlarm,
            this.mnuBilling});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // mnuMonitoring
            // 
            this.mnuMonitoring.Name = "mnuMonitoring";
            this.mnuMonitoring.Text = "Monitoring";
            this.mnuMonitoring.Click += new System.EventHandler(this.mnuMonitoring_Click);
            // 
            // mnuTrend
            // 
            this.mnuTrend.Name = "mnuTrend";
            this.mnuTrend.Text = "Trend";
            this.mnuTrend.Click += new System.EventHandler(this.mnuTrend_Click);
            // 
            // mnuHistorical
            // 
            this.mnuHistorical.Name = "mnuHistorical";
            this.mnuHistorical.Text = "Historical";
            this.mnuHistorical.Click += new System.EventHandler(this.mnuHistorical_Click);
            // 
            // mnuAlarm
            // 
            this.mnuAlarm.Name = "mnuAlarm";
            this.mnuAlarm.Text = "Alarm";
            this.mnuAlarm.Click += new System.EventHandler(this.mnuAlarm_Click);
            // 
            // mnuBilling
            // 
            this.mnuBilling.Name = "mnuBilling";
            this.mnuBilling.Text = "Billing";
            this.mnuBilling.Click += new System.EventHandler(this.mnuBilling_Click);
            // 
            // pnlMeters
            // 
            this.pnlMeters.AutoScroll = true;
            this.pnlMeters.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlMeters.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlMeters.Location = new System.Drawing.Point(0, 24);
            this.pnlMeters.Name = "pnlMeters";
            this.pnlMeters.Size = new System.Drawing.Size(1024, 50);
            this.pnlMeters.TabIndex = 1;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // MainUI
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.pnlMeters);
            this.Controls.Add(this.menuStrip1);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "velleTo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem mnuMonitoring;
        private System.Windows.Forms.ToolStripMenuItem mnuTrend;
        private System.Windows.Forms.ToolStripMenuItem mnuHistorical;
        private System.Windows.Forms.ToolStripMenuItem mnuAlarm;
        private System.Windows.Forms.ToolStripMenuItem mnuBilling;
        private System.Windows.Forms.Panel pnlMeters;
        private System.Windows.Forms.Timer timer1;
    }
}
