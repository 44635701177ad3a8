namespace velleTo
{
    partial class SingleLineCtrl
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lblMeterName = new System.Windows.Forms.Label();
            this.lblKwh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblMeterName
            // 
            this.lblMeterName.BackColor = System.Drawing.SystemColors.Control;
            this.lblMeterName.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.lblMeterName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMeterName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblMeterName.Location = new System.Drawing.Point(0, 0);
            this.lblMeterName.Name = "lblMeterName";
            this.lblMeterName.Size = new System.Drawing.Size(110, 17);
            this.lblMeterName.TabIndex = 0;
            this.lblMeterName.Text = "Meter";
            this.lblMeterName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblKwh
            // 
            this.lblKwh.BackColor = System.Drawing.Color.Black;
            this.lblKwh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblKwh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.lblKwh.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblKwh.Location = new System.Drawing.Point(35, 17);
            this.lblKwh.Name = "lblKwh";
            this.lblKwh.Size = new System.Drawing.Size(75, 22);
            this.lblKwh.TabIndex = 1;
            this.lblKwh.Text = "000000";
            this.lblKwh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Black;
            this.label1.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.label1.Dock = System.Windows.Forms.DockStyle.Left;
            this.label1.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.label1.Location = new System.Drawing.Point(0, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 22);
            this.label1.TabIndex = 2;
            this.label1.Text = "kWh";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SingleLineCtrl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.lblKwh);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMeterName);
            this.Name = "SingleLineCtrl";
            this.Size = new System.Drawing.Size(110, 39);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label lblMeterName;
        private System.Windows.Forms.Label lblKwh;
        private System.Windows.Forms.Label label1;
    }
}
