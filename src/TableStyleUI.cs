/*
 * Shows every meter in GlobalCommon._CurRecords as a stack of TableMonitorUI rows under a header,
 * refreshed once a second. Load builds the controls once, in dictionary order, and then starts the
 * timer. Each tick looks up every row's MeterID in the same dictionary, copies that record's
 * readings into the control and calls UpdateValue. If any row's meter is missing from the
 * dictionary, the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ITCAT.CATCommon;

namespace velleTo
{
    public class TableStyleUI : Form
    {
        private IContainer components;
        private Panel pnlMain;
        private Timer timerTable;

        /// <summary>
        /// These give the next placement point. Ylocate grows by each control's height, so the
        /// controls stack with no gap starting at (10, 10).
        /// </summary>
        int Xlocate = 10;
        int Ylocate = 10;
        /// <summary>
        /// Holds one control per record in dictionary enumeration order; it stays null until Load
        /// runs.
        /// </summary>
        TableMonitorUI[] _TableCtrl;

        public TableStyleUI()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlMain fills the form with AutoScroll on, so rows below the 393 px client height can be
        /// scrolled to.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableStyleUI));
            pnlMain = new Panel();
            timerTable = new Timer(components);
            this.SuspendLayout();
            pnlMain.AutoScroll = true;
            pnlMain.Dock = DockStyle.Fill;
            pnlMain.Location = new Point(0, 0);
            pnlMain.Name = "pnlMain";
            pnlMain.Size = new Size(918, 393);
            pnlMain.TabIndex = 0;
            timerTable.Interval = 1000;
            timerTable.Tick += new EventHandler(timerTable_Tick);
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(918, 393);
            this.Controls.Add(pnlMain);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "TableStyleUI";
            this.Text = "Table Style";
            this.Load += new EventHandler(TableStyleUI_Load);
            this.ResumeLayout(false);
        }

        private void TableStyleUI_Load(object sender, EventArgs e)
        {
            HeaderMonitorUI pHeader = new HeaderMonitorUI();
            pHeader.Location = new Point(Xlocate, Ylocate);
            pnlMain.Controls.Add(pHeader);

            // With a header 30 px high, the first row goes at y = 40; if each row is 25 px high,
            // the next goes at y = 65.
            Ylocate += pHeader.Height;
            int index = 0;

            // The array is sized from the record count at load time, so records added later get no
            // row.
            _TableCtrl = new TableMonitorUI[GlobalCommon._CurRecords.Count];

            foreach (StorageRecord pStorageRecord in GlobalCommon._CurRecords.Values)
            {
                _TableCtrl[index] = new TableMonitorUI();
                _TableCtrl[index].Location = new Point(Xlocate, Ylocate);
                _TableCtrl[index].MeterZone = pStorageRecord.meter.MeterZone;
                _TableCtrl[index].MeterName = pStorageRecord.meter.MeterNo;
                _TableCtrl[index].MeterID = pStorageRecord.MeterID;
                _TableCtrl[index].IsAccess = pStorageRecord.meter.IsAccess;
                pnlMain.Controls.Add(_TableCtrl[index]);
                Ylocate += _TableCtrl[index].Height;

                // Rows 0, 2, 4 and so on get AliceBlue while odd rows keep the default, which
                // gives striping.
                if (index % 2 == 0)
                {
                    _TableCtrl[index].BackColor = Color.AliceBlue;
                }
                index++;
            }

            // The timer starts only after every row control exists and holds its MeterID.
            timerTable.Start();
        }

        private void timerTable_Tick(object sender, EventArgs e)
        {
            // Any exception thrown during a pass ends that tick silently, and the next tick one
            // second later tries again.
            try
            {
                foreach (TableMonitorUI pTableCtrl in _TableCtrl)
                {
                    if (pTableCtrl != null)
                    {
                        // One missing meter closes the whole form and skips the remaining rows of
                        // this pass.
                        if (!GlobalCommon._CurRecords.ContainsKey(pTableCtrl.MeterID))
                        {
                            this.Close();
                            return;
                        }
                        // Names map by meaning rather than spelling: U maps to V, KW to P, KVar to
                        // Q, KVA to S, NI to In, F to Frequency and PF to PF_Sum.
                        StorageRecord pStorageRecord = GlobalCommon._CurRecords[pTableCtrl.MeterID];
                        pTableCtrl.IsAccess = pStorageRecord.IsAccess;
                        pTableCtrl.I1 = pStorageRecord.I1;
                        pTableCtrl.I2 = pStorageRecord.I2;
                        pTableCtrl.I3 = pStorageRecord.I3;
                        pTableCtrl.In = pStorageRecord.NI;
                        pTableCtrl.V1 = pStorageRecord.U1;
                        pTableCtrl.V2 = pStorageRecord.U2;
                        pTableCtrl.V3 = pStorageRecord.U3;
                        pTableCtrl.Frequency = pStorageRecord.F;
                        pTableCtrl.V12 = pStorageRecord.U12;
                        pTableCtrl.V23 = pStorageRecord.U23;
                        pTableCtrl.V31 = pStorageRecord.U31;
                        pTableCtrl.PF_Sum = pStorageRecord.PF;
                        pTableCtrl.P1 = pStorageRecord.KW1;
                        pTableCtrl.P2 = pStorageRecord.KW2;
                        pTableCtrl.P3 = pStorageRecord.KW3;
                        pTableCtrl.P_Sum = pStorageRecord.KW;
                        pTableCtrl.Q1 = pStorageRecord.KVar1;
                        pTableCtrl.Q2 = pStorageRecord.KVar2;
                        pTableCtrl.Q3 = pStorageRecord.KVar3;
                        pTableCtrl.Q_Sum = pStorageRecord.KVar;
                        pTableCtrl.S1 = pStorageRecord.KVA1;
                        pTableCtrl.S2 = pStorageRecord.KVA2;
                        pTableCtrl.S3 = pStorageRecord.KVA3;
                        pTableCtrl.S_Sum = pStorageRecord.KVA;
                        pTableCtrl.KVAh = pStorageRecord.KVAh;

                        pTableCtrl.KWh_Plus = pStorageRecord.KWh_Plus;
                        pTableCtrl.KWh_Minus = pStorageRecord.KWh_Minus;
                        pTableCtrl.KVarh_Plus = pStorageRecord.KVarh_Plus;
                        pTableCtrl.KVarh_Minus = pStorageRecord.KVarh_Minus;
                        pTableCtrl.KVAh = pStorageRecord.KVAh;

                        pTableCtrl.PF1 = pStorageRecord.PF1;
                        pTableCtrl.PF2 = pStorageRecord.PF2;
                        pTableCtrl.PF3 = pStorageRecord.PF3;
                        pTableCtrl.Demand = pStorageRecord.Demand;


                        // Called after all properties are set, so the control shows the values
                        // from this single pass.
                        pTableCtrl.UpdateValue();
                    }
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
