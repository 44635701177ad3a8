namespace velleTo
{
    partial class HeaderMonitorUI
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
            this.SuspendLayout();
            // 
            // lblKwh
            // 
            this.lblKwh.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKwh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKwh.Location = new System.Drawing.Point(957, 0);
            this.lblKwh.Name = "lblKwh";
            this.lblKwh.Size = new System.Drawing.Size(143, 25);
            this.lblKwh.TabIndex = 13;
            this.lblKwh.Text = "kWh";
            this.lblKwh.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblDemand
            // 
            this.lblDemand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDemand.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblDemand.Location = new System.Drawing.Point(887, 0);
            this.lblDemand.Name = "lblDemand";
            this.lblDemand.Size = new System.Drawing.Size(70, 25);
            this.lblDemand.TabIndex = 12;
            this.lblDemand.Text = "Demand";
            this.lblDemand.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPF
            // 
            this.lblPF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPF.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblPF.Location = new System.Drawing.Point(842, 0);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new System.Drawing.Size(45, 25);
            this.lblPF.TabIndex = 11;
            this.lblPF.Text = "PF";
            this.lblPF.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKVA
            // 
            this.lblKVA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKVA.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKVA.Location = new System.Drawing.Point(772, 0);
            this.lblKVA.Name = "lblKVA";
            this.lblKVA.Size = new System.Drawing.Size(70, 25);
            this.lblKVA.TabIndex = 10;
            this.lblKVA.Text = "kVA";
            this.lblKVA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKVar
            // 
            this.lblKVar.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKVar.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKVar.Location = new System.Drawing.Point(702, 0);
            this.lblKVar.Name = "lblKVar";
            this.lblKVar.Size = new System.Drawing.Size(70, 25);
            this.lblKVar.TabIndex = 9;
            this.lblKVar.Text = "kVar";
            this.lblKVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKW
            // 
            this.lblKW.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblKW.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblKW.Location = new System.Drawing.Point(632, 0);
            this.lblKW.Name = "lblKW";
            this.lblKW.Size = new System.Drawing.Size(70, 25);
            this.lblKW.TabIndex = 8;
            this.lblKW.Text = "kW";
            this.lblKW.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent3
            // 
            this.lblCurrent3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrent3.Location = new System.Drawing.Point(562, 0);
            this.lblCurrent3.Name = "lblCurrent3";
            this.lblCurrent3.Size = new System.Drawing.Size(70, 25);
            this.lblCurrent3.TabIndex = 7;
            this.lblCurrent3.Text = "I3";
            this.lblCurrent3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent2
            // 
            this.lblCurrent2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrent2.Location = new System.Drawing.Point(492, 0);
            this.lblCurrent2.Name = "lblCurrent2";
            this.lblCurrent2.Size = new System.Drawing.Size(70, 25);
            this.lblCurrent2.TabIndex = 6;
            this.lblCurrent2.Text = "I2";
            this.lblCurrent2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCurrent1
            // 
            this.lblCurrent1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCurrent1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblCurrent1.Location = new System.Drawing.Point(422, 0);
            this.lblCurrent1.Name = "lblCurrent1";
            this.lblCurrent1.Size = new System.Drawing.Size(70, 25);
            this.lblCurrent1.TabIndex = 5;
            this.lblCurrent1.Text = "I1";
            this.lblCurrent1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVolts3
            // 
            this.lblVolts3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVolts3.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVolts3.Location = new System.Drawing.Point(352, 0);
            this.lblVolts3.Name = "lblVolts3";
            this.lblVolts3.Size = new System.Drawing.Size(70, 25);
            this.lblVolts3.TabIndex = 4;
            this.lblVolts3.Text = "V31";
            this.lblVolts3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVolts2
            // 
            this.lblVolts2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVolts2.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVolts2.Location = new System.Drawing.Point(282, 0);
            this.lblVolts2.Name = "lblVolts2";
            this.lblVolts2.Size = new System.Drawing.Size(70, 25);
            this.lblVolts2.TabIndex = 3;
            this.lblVolts2.Text = "V23";
            this.lblVolts2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblVolts1
            // 
            this.lblVolts1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblVolts1.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblVolts1.Location = new System.Drawing.Point(212, 0);
            this.lblVolts1.Name = "lblVolts1";
            this.lblVolts1.Size = new System.Drawing.Size(70, 25);
            this.lblVolts1.TabIndex = 2;
            this.lblVolts1.Text = "V12";
            this.lblVolts1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMeterName
            // 
            this.lblMeterName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMeterName.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblMeterName.Location = new System.Drawing.Point(81, 0);
            this.lblMeterName.Name = "lblMeterName";
            this.lblMeterName.Size = new System.Drawing.Size(131, 25);
            this.lblMeterName.TabIndex = 1;
            this.lblMeterName.Text = "Meter";
            this.lblMeterName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblZone
            // 
            this.lblZone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblZone.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblZone.Location = new System.Drawing.Point(0, 0);
            this.lblZone.Name = "lblZone";
            this.lblZone.Size = new System.Drawing.Size(81, 25);
            this.lblZone.TabIndex = 0;
            this.lblZone.Text = "Zone";
            this.lblZone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // HeaderMonitorUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.SteelBlue;
            this.Controls.Add(this.lblKwh);
            this.Controls.Add(this.lblDemand);
            this.Controls.Add(this.lblPF);
            this.Controls.Add(this.lblKVA);
            this.Controls.Add(this.lblKVar);
            this.Controls.Add(this.lblKW);
            this.Controls.Add(this.lblCurrent3);
            this.Controls.Add(this.lblCurrent2);
            this.Controls.Add(this.lblCurrent1);
            this.Controls.Add(this.lblVolts3);
            this.Controls.Add(this.lblVolts2);
            this.Controls.Add(this.lblVolts1);
            this.Controls.Add(this.lblMeterName);
            this.Controls.Add(this.lblZone);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "HeaderMonitorUI";
            this.Size = new System.Drawing.Size(1100, 24);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblZone;
        private System.Windows.Forms.Label lblMeterName;
        private System.Windows.Forms.Label lblVolts1;
        private System.Windows.Forms.Label lblVolts2;
        private System.Windows.Forms.Label lblVolts3;
        private System.Windows.Forms.Label lblCurrent1;
        private System.Windows.Forms.Label lblCurrent2;
        private System.Windows.Forms.Label lblCurrent3;
        private System.Windows.Forms.Label lblKW;
        private System.Windows.Forms.Label lblKVar;
        private System.Windows.Forms.Label lblKVA;
        private System.Windows.Forms.Label lblPF;
        private System.Windows.Forms.Label lblDemand;
        private System.Windows.Forms.Label lblKwh;
    }
}
