/*
 * Shows a borderless 600 by 375 splash form with a background image, centered on screen, which
 * closes on a click or on the first tick of its 5000 ms timer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ITCAT.CATCommon;

namespace velleTo
{
    public class LoadUI : Form
    {
        private IContainer components;
        private Timer timer1;

        public LoadUI()
        {
            InitializeComponent();
        }

        private void LoadUI_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The first tick closes the form, so it stays up for about five seconds unless it is
        /// clicked.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            this.Close();
        }

        private void LoadUI_Load(object sender, EventArgs e)
        {
            timer1.Start();
        }

        private void linkWeb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            System.Diagnostics.Process.Start("iexplore.exe", "www.vendor-site.example");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(LoadUI));
            timer1 = new Timer(components);
            this.SuspendLayout();
            timer1.Enabled = true;
            timer1.Interval = 5000;
            timer1.Tick += new EventHandler(timer1_Tick);
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackgroundImage = velleTo.Properties.Resources.Easy_View_1_0;
            this.BackgroundImageLayout = ImageLayout.None;
            this.ClientSize = new Size(600, 375);
            this.Font = new Font("Arial", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "LoadUI";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BRANELOR";
            this.Load += new EventHandler(LoadUI_Load);
            this.Click += new EventHandler(LoadUI_Click);
            this.ResumeLayout(false);
        }
    }
}
