using System.Windows.Forms;
using ZedGraph;
using System.Drawing;

namespace velleTo
{
    partial class TableMonitorUI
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
         {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.lblKwh = new System.Windows.Forms.Label();
            this.lblDemand = new System.Windows.Forms.Label();
            this.lblPF = new System.Windows.Forms.Label();
            this.lblKVA = new System.Windows.Forms.Label();
            this.lblKVar = new System.Windows.Forms.Label();
            this.lblKW = new System.Windows.Forms.Label();
            this.lblCurrent3 = new System.Windows.Forms.Label();
            this.lblCurrent2 = new System.Windows.Forms.Label();
            this.lblCurrent1 = new System.Windows.Forms.Label();
            this.lblVolts3 = new System.Windows.Forms.Label();
            this.lblVolts2 = new System.Windows.Forms.Label();
            this.lblVolts1 = new System.Windows.Forms.Label();
            this.lblMeterName = new System.Windows.Forms.Label();
            this.lblZone = new System.Windows.Forms.Label();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.splitContainer1.ForeColor = System.Drawing.Color.Black;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1Collapsed
            // 
            this.splitContainer1.Panel1Collapsed = true;
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.lblKwh);
            this.splitContainer1.Panel2.Controls.Add(this.lblDemand);
            this.splitContainer1.Panel2.Controls.Add(this.lblPF);
            this.splitContainer1.Panel2.Controls.Add(this.lblKVA);
            this.splitContainer1.Panel2.Controls.Add(this.lblKVar);
            this.splitContainer1.Panel2.Controls.Add(this.lblKW);
            this.splitContainer1.Panel2.Controls.Add(this.lblCurrent3);
            this.splitContainer1.Panel2.Controls.Add(this.lblCurrent2);
            this.splitContainer1.Panel2.Controls.Add(this.lblCurrent1);
            this.splitContainer1.Panel2.Controls.Add(this.lblVolts3);
            this.splitContainer1.Panel2.Controls.Add(this.lblVolts2);
            this.splitContainer1.Panel2.Controls.Add(this.lblVolts1);
            this.splitContainer1.Panel2.Controls.Add(this.lblMeterName);
            this.splitContainer1.Panel2.Controls.Add(this.lblZone);
            this.splitContainer1.Size = new System.Drawing.Size(1100, 24);
            this.splitContainer1.SplitterDistance = 0;
            this.splitContainer1.TabIndex = 1;
            // 
            // lblKwh
            // 
            this.lblKwh.BackColor = System.Drawing.Color.Transparent;
            this.lblKwh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKwh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKwh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKwh.ForeColor = System.Drawing.Color.Black;
            this.lblKwh.Location = new System.Drawing.Point(957, 0);
            this.lblKwh.Name = "lblKwh";
            this.lblKwh.Size = new System.Drawing.Size(143, 25);
            this.lblKwh.TabIndex = 12;
            this.lblKwh.Text = "10,0000";
            this.lblKwh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDemand
            // 
            this.lblDemand.BackColor = System.Drawing.Color.Transparent;
            this.lblDemand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDemand.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblDemand.ForeColor = System.Drawing.Color.Black;
            this.lblDemand.Location = new System.Drawing.Point(887, 0);
            this.lblDemand.Name = "lblDemand";
            this.lblDemand.Size = new System.Drawing.Size(70, 25);
            this.lblDemand.TabIndex = 11;
            this.lblDemand.Text = "0.00";
            this.lblDemand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF
            // 
            this.lblPF.BackColor = System.Drawing.Color.Transparent;
            this.lblPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPF.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPF.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblPF.ForeColor = System.Drawing.Color.Black;
            this.lblPF.Location = new System.Drawing.Point(842, 0);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new System.Drawing.Size(45, 25);
            this.lblPF.TabIndex = 10;
            this.lblPF.Text = "0.00";
            this.lblPF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA
            // 
            this.lblKVA.BackColor = System.Drawing.Color.Transparent;
            this.lblKVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKVA.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKVA.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKVA.ForeColor = System.Drawing.Color.Black;
            this.lblKVA.Location = new System.Drawing.Point(772, 0);
            this.lblKVA.Name = "lblKVA";
            this.lblKVA.Size = new System.Drawing.Size(70, 25);
            this.lblKVA.TabIndex = 9;
            this.lblKVA.Text = "0.00";
            this.lblKVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar
            // 
            this.lblKVar.BackColor = System.Drawing.Color.Transparent;
            this.lblKVar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKVar.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKVar.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKVar.ForeColor = System.Drawing.Color.Black;
            this.lblKVar.Location = new System.Drawing.Point(702, 0);
            this.lblKVar.Name = "lblKVar";
            this.lblKVar.Size = new System.Drawing.Size(70, 25);
            this.lblKVar.TabIndex = 8;
            this.lblKVar.Text = "0.00";
            this.lblKVar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW
            // 
            this.lblKW.BackColor = System.Drawing.Color.Transparent;
            this.lblKW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKW.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKW.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKW.ForeColor = System.Drawing.Color.Black;
            this.lblKW.Location = new System.Drawing.Point(632, 0);
            this.lblKW.Name = "lblKW";
            this.lblKW.Size = new System.Drawing.Size(70, 25);
            this.lblKW.TabIndex = 7;
            this.lblKW.Text = "0.00";
            this.lblKW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrent3
            // 
            this.lblCurrent3.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrent3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrent3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCurrent3.ForeColor = System.Drawing.Color.Black;
            this.lblCurrent3.Location = new System.Drawing.Point(562, 0);
            this.lblCurrent3.Name = "lblCurrent3";
            this.lblCurrent3.Size = new System.Drawing.Size(70, 25);
            this.lblCurrent3.TabIndex = 6;
            this.lblCurrent3.Text = "0.00";
            this.lblCurrent3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrent2
            // 
            this.lblCurrent2.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrent2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCurrent2.ForeColor = System.Drawing.Color.Black;
            this.lblCurrent2.Location = new System.Drawing.Point(492, 0);
            this.lblCurrent2.Name = "lblCurrent2";
            this.lblCurrent2.Size = new System.Drawing.Size(70, 25);
            this.lblCurrent2.TabIndex = 5;
            this.lblCurrent2.Text = "0.00";
            this.lblCurrent2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblCurrent1
            // 
            this.lblCurrent1.BackColor = System.Drawing.Color.Transparent;
            this.lblCurrent1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrent1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblCurrent1.ForeColor = System.Drawing.Color.Black;
            this.lblCurrent1.Location = new System.Drawing.Point(422, 0);
            this.lblCurrent1.Name = "lblCurrent1";
            this.lblCurrent1.Size = new System.Drawing.Size(70, 25);
            this.lblCurrent1.TabIndex = 4;
            this.lblCurrent1.Text = "0.00";
            this.lblCurrent1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolts3
            // 
            this.lblVolts3.BackColor = System.Drawing.Color.Transparent;
            this.lblVolts3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVolts3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVolts3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblVolts3.ForeColor = System.Drawing.Color.Black;
            this.lblVolts3.Location = new System.Drawing.Point(352, 0);
            this.lblVolts3.Name = "lblVolts3";
            this.lblVolts3.Size = new System.Drawing.Size(70, 25);
            this.lblVolts3.TabIndex = 3;
            this.lblVolts3.Text = "0.00";
            this.lblVolts3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolts2
            // 
            this.lblVolts2.BackColor = System.Drawing.Color.Transparent;
            this.lblVolts2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVolts2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVolts2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblVolts2.ForeColor = System.Drawing.Color.Black;
            this.lblVolts2.Location = new System.Drawing.Point(282, 0);
            this.lblVolts2.Name = "lblVolts2";
            this.lblVolts2.Size = new System.Drawing.Size(70, 25);
            this.lblVolts2.TabIndex = 2;
            this.lblVolts2.Text = "0.00";
            this.lblVolts2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolts1
            // 
            this.lblVolts1.BackColor = System.Drawing.Color.Transparent;
            this.lblVolts1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVolts1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVolts1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblVolts1.ForeColor = System.Drawing.Color.Black;
            this.lblVolts1.Location = new System.Drawing.Point(212, 0);
            this.lblVolts1.Name = "lblVolts1";
            this.lblVolts1.Size = new System.Drawing.Size(70, 25);
            this.lblVolts1.TabIndex = 1;
            this.lblVolts1.Text = "0.00";
            this.lblVolts1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMeterName
            // 
            this.lblMeterName.BackColor = System.Drawing.Color.Transparent;
            this.lblMeterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeterName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMeterName.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblMeterName.ForeColor = System.Drawing.Color.Black;
            this.lblMeterName.Location = new System.Drawing.Point(81, 0);
            this.lblMeterName.Name = "lblMeterName";
            this.lblMeterName.Size = new System.Drawing.Size(131, 25);
            this.lblMeterName.TabIndex = 14;
            this.lblMeterName.Text = "Metername";
            this.lblMeterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblZone
            // 
            this.lblZone.BackColor = System.Drawing.Color.Transparent;
            this.lblZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZone.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblZone.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblZone.ForeColor = System.Drawing.Color.Black;
            this.lblZone.Location = new System.Drawing.Point(0, 0);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(81, 25);
            this.lblZone.TabIndex = 15;
            this.lblZone.Text = "Zone";
            this.lblZone.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TableMonitorUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "TableMonitorUI";
            this.Size = new System.Drawing.Size(1100, 24);
            
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        
        }

        #endregion

        private System.Windows.Forms.Label lblMeterName;
        private System.Windows.Forms.Label lblKwh;
        private System.Windows.Forms.Label lblDemand;
        private System.Windows.Forms.Label lblPF;
        private System.Windows.Forms.Label lblKVA;
        private System.Windows.Forms.Label lblKVar;
        private System.Windows.Forms.Label lblKW;
        private System.Windows.Forms.Label lblCurrent3;
        private System.Windows.Forms.Label lblCurrent2;
        private System.Windows.Forms.Label lblCurrent1;
        private System.Windows.Forms.Label lblVolts3;
        private System.Windows.Forms.Label lblVolts2;
        private System.Windows.Forms.Label lblVolts1;
        public System.Windows.Forms.SplitContainer splitContainer1;
        
        private System.Windows.Forms.Label lblZone;
       
        #region Property


        private int _MeterID;
        private bool _IsAccess;

        private decimal _I1;
        private decimal _I2;
        private decimal _I3;
        private decimal _I_Max;
        private decimal _In;

        private decimal _V1;
        private decimal _V2;
        private decimal _V3;

        private decimal _V1_Max;
        private decimal _V2_Max;
        private decimal _V3_Max;

        private decimal _Frequency;

        private decimal _V12;
        private decimal _V23;
        private decimal _V31;

        private decimal _V12_Max;
        private decimal _V23_Max;
        private decimal _V31_Max;
        
        private decimal _P1;
        private decimal _P2;
        private decimal _P3;
        private decimal _P_Max;
        private decimal _P_Sum;

        private decimal _Q1;
        private decimal _Q2;
        private decimal _Q3;
        private decimal _Q_Max;
        private decimal _Q_Sum;

        private decimal _S1;
        private decimal _S2;
        private decimal _S3;
        private decimal _S_Max;
        private decimal _S_Sum;

        private decimal _PF1;
        private decimal _PF2;
        private decimal _PF3;
        private decimal _PF_Sum;

        private decimal _KWh_Plus;
        private decimal _KWh_Minus;

        private decimal _KVarh_Plus;
        private decimal _KVarh_Minus;

        private decimal _KVAh;

        private decimal _Demand;

        

        public int MeterID
        {
            get { return _MeterID; }
            set { _MeterID = value; }
        }

        /// <summary>
        /// zone in factory system, ex power system, utility system
        /// </summary>
        public string MeterZone
        {
            set
            {
                this.lblZone.Text = value;
            }
        }
        /// <summary>
        /// name of the meter shown in the row
        /// </summary>
        public string MeterName
        {
            set
            {
                this.lblMeterName.Text = value;
            }
        }

        /// <summary>
        /// false = meter offline and true = meter values ready to show
        /// </summary>
        public bool IsAccess
        {
            set
            {
                this._IsAccess = value;
            }
        }


        
        public decimal I1
        {
            get { return _I1; }
            set { _I1 = value; }
        }
       
        public decimal I2
        {
            get { return _I2; }
            set { _I2 = value; }
        }
        
        public decimal I3
        {
            get { return _I3; }
            set { _I3 = value; }
        }

        public decimal I_Max
        {
            get { return _I_Max; }
            set { _I_Max = value; }
        }
        public decimal In
        {
            get { return _In; }
            set { _In = value; }
        }



        
        public decimal V1
        {
            get { return _V1; }
            set { _V1 = value; }
        }
        
        public decimal V2
        {
            get { return _V2; }
            set { _V2 = value; }
        }
        
        public decimal V3
        {
            get { return _V3; }
            set { _V3 = value; }
        }

        public decimal V1_Max
        {
            get { return _V1_Max; }
            set { _V1_Max = value; }
        }
        public decimal V2_Max
        {
            get { return _V2_Max; }
            set { _V2_Max = value; }
        }
        public decimal V3_Max
        {
            get { return _V3_Max; }
            set { _V3_Max = value; }
        }


        public decimal Frequency
        {
            get { return _Frequency; }
            set { _Frequency = value; }
        }


        public decimal V12
        {
            get { return _V12; }
            set { _V12 = value; }
        }

        public decimal V23
        {
            get { return _V23; }
            set { _V23 = value; }
        }

        public decimal V31
        {
            get { return _V31; }
            set { _V31 = value; }
        }

        public decimal V12_Max
        {
            get { return _V12_Max; }
            set { _V12_Max = value; }
        }
        public decimal V23_Max
        {
            get { return _V23_Max; }
            set { _V23_Max = value; }
        }
        public decimal V31_Max
        {
            get { return _V31_Max; }
            set { _V31_Max = value; }
        }



        
        public decimal P1
        {
            get { return _P1; }
            set { _P1 = value; }
        }

        public decimal P2
        {
            get { return _P2; }
            set { _P2 = value; }
        }

        public decimal P3
        {
            get { return _P3; }
            set { _P3 = value; }
        }

        public decimal P_Max
        {
            get { return _P_Max; }
            set { _P_Max = value; }
        }
        public decimal P_Sum
        {
            get { return _P_Sum; }
            set { _P_Sum = value; }
        }

        
        
        public decimal Q1
        {
            get { return _Q1; }
            set { _Q1 = value; }
        }

        public decimal Q2
        {
            get { return _Q2; }
            set { _Q2 = value; }
        }

        public decimal Q3
        {
            get { return _Q3; }
            set { _Q3 = value; }
        }

        public decimal Q_Max
        {
            get { return _Q_Max; }
            set { _Q_Max = value; }
        }
        public decimal Q_Sum
        {
            get { return _Q_Sum; }
            set { _Q_Sum = value; }
        }


        
        
        public decimal S1
        {
            get { return _S1; }
            set { _S1 = value; }
        }

        public decimal S2
        {
            get { return _S2; }
            set { _S2 = value; }
        }

        public decimal S3
        {
            get { return _S3; }
            set { _S3 = value; }
        }

        public decimal S_Max
        {
            get { return _S_Max; }
            set { _S_Max = value; }
        }
        public decimal S_Sum
        {
            get { return _S_Sum; }
            set { _S_Sum = value; }
        }




        public decimal PF1
        {
            get { return _PF1; }
            set { _PF1 = value; }
        }

        public decimal PF2
        {
            get { return _PF2; }
            set { _PF2 = value; }
        }

        public decimal PF3
        {
            get { return _PF3; }
            set { _PF3 = value; }
        }
        public decimal PF_Sum
        {
            get { return _PF_Sum; }
            set { _PF_Sum = value; }
        }




        public decimal KWh_Plus
        {
            get { return _KWh_Plus; }
            set { _KWh_Plus = value; }
        }
        public decimal KWh_Minus
        {
            get { return _KWh_Minus; }
            set { _KWh_Minus = value; }
        }
        public decimal KVarh_Plus
        {
            get { return _KVarh_Plus; }
            set { _KVarh_Plus = value; }
        }
        public decimal KVarh_Minus
        {
            get { return _KVarh_Minus; }
            set { _KVarh_Minus = value; }
        }



        public decimal KVAh
        {
            get { return _KVAh; }
            set { _KVAh = value; }
        }
        public decimal Demand
        {
            get { return _Demand; }
            set { _Demand = value; }
        }
       
        #endregion
    }
}
