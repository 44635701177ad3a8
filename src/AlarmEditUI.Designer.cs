namespace velleTo
{
    partial class AlarmEditUI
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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDesc = new System.Windows.Forms.Label();
            this.txtDesc = new System.Windows.Forms.TextBox();
            this.lblMeter = new System.Windows.Forms.Label();
            this.cboMeter = new System.Windows.Forms.ComboBox();
            this.lblValueType = new System.Windows.Forms.Label();
            this.cboValueType = new System.Windows.Forms.ComboBox();
            this.lblHi = new System.Windows.Forms.Label();
            this.numHi = new System.Windows.Forms.NumericUpDown();
            this.lblHysHi = new System.Windows.Forms.Label();
            this.numHysHi = new System.Windows.Forms.NumericUpDown();
            this.lblLo = new System.Windows.Forms.Label();
            this.numLo = new System.Windows.Forms.NumericUpDown();
            this.lblHysLo = new System.Windows.Forms.Label();
            this.numHysLo = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHysHi)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHysLo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDesc
            // 
            this.lblDesc.AutoSize = true;
            this.lblDesc.Location = new System.Drawing.Point(12, 18);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.TabIndex = 0;
            this.lblDesc.Text = "Description";
            // 
            // txtDesc
            // 
            this.txtDesc.Location = new System.Drawing.Point(130, 15);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(220, 22);
            this.txtDesc.TabIndex = 1;
            // 
            // lblMeter
            // 
            this.lblMeter.AutoSize = true;
            this.lblMeter.Location = new System.Drawing.Point(12, 50);
            this.lblMeter.Name = "lblMeter";
            this.lblMeter.TabIndex = 2;
            this.lblMeter.Text = "Meter";
            // 
            // cboMeter
            // 
            this.cboMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMeter.Location = new System.Drawing.Point(130, 47);
            this.cboMeter.Name = "cboMeter";
            this.cboMeter.Size = new System.Drawing.Size(220, 22);
            this.cboMeter.TabIndex = 3;
            this.cboMeter.SelectedIndexChanged += new System.EventHandler(this.cboMeter_SelectedIndexChanged);
            // 
            // lblValueType
            // 
            this.lblValueType.AutoSize = true;
            this.lblValueType.Location = new System.Drawing.Point(12, 82);
            this.lblValueType.Name = "lblValueType";
            this.lblValueType.TabIndex = 4;
            this.lblValueType.Text = "Value Type";
            // 
            // cboValueType
            // 
            this.cboValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueType.Location = new System.Drawing.Point(130, 79);
            this.cboValueType.Name = "cboValueType";
            this.cboValueType.Size = new System.Drawing.Size(220, 22);
            this.cboValueType.TabIndex = 5;
            // 
            // lblHi
            // 
            this.lblHi.AutoSize = true;
            this.lblHi.Location = new System.Drawing.Point(12, 114);
            this.lblHi.Name = "lblHi";
            this.lblHi.TabIndex = 6;
            this.lblHi.Text = "High Alarm";
            // 
            // numHi
            // 
            this.numHi.DecimalPlaces = 2;
            this.numHi.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numHi.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.numHi.Location = new System.Drawing.Point(130, 111);
            this.numHi.Name = "numHi";
            this.numHi.Size = new System.Drawing.Size(220, 22);
            this.numHi.TabIndex = 7;
            // 
            // lblHysHi
            // 
            this.lblHysHi.AutoSize = true;
            this.lblHysHi.Location = new System.Drawing.Point(12, 146);
            this.lblHysHi.Name = "lblHysHi";
            this.lblHysHi.TabIndex = 8;
            this.lblHysHi.Text = "High Hysteresis";
            // 
            // numHysHi
            // 
            this.numHysHi.DecimalPlaces = 2;
            this.numHysHi.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numHysHi.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.numHysHi.Location = new System.Drawing.Point(130, 143);
            this.numHysHi.Name = "numHysHi";
            this.numHysHi.Size = new System.Drawing.Size(220, 22);
            this.numHysHi.TabIndex = 9;
            // 
            // lblLo
            // 
            this.lblLo.AutoSize = true;
            this.lblLo.Location = new System.Drawing.Point(12, 178);
            this.lblLo.Name = "lblLo";
            this.lblLo.TabIndex = 10;
            this.lblLo.Text = "Low Alarm";
            // 
            // numLo
            // 
            this.numLo.DecimalPlaces = 2;
            this.numLo.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numLo.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.numLo.Location = new System.Drawing.Point(130, 175);
            this.numLo.Name = "numLo";
            this.numLo.Size = new System.Drawing.Size(220, 22);
            this.numLo.TabIndex = 11;
            // 
            // lblHysLo
            // 
            this.lblHysLo.AutoSize = true;
            this.lblHysLo.Location = new System.Drawing.Point(12, 210);
            this.lblHysLo.Name = "lblHysLo";
            this.lblHysLo.TabIndex = 12;
            this.lblHysLo.Text = "Low Hysteresis";
            // 
            // numHysLo
            // 
            this.numHysLo.DecimalPlaces = 2;
            this.numHysLo.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.numHysLo.Minimum = new decimal(new int[] { 10000000, 0, 0, -2147483648 });
            this.numHysLo.Location = new System.Drawing.Point(130, 207);
            this.numHysLo.Name = "numHysLo";
            this.numHysLo.Size = new System.Drawing.Size(220, 22);
            this.numHysLo.TabIndex = 13;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(170, 245);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(85, 28);
            this.btnOK.TabIndex = 14;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(265, 245);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 28);
            this.btnCancel.TabIndex = 15;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AlarmEditUI
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 285);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.numHysLo);
            this.Controls.Add(this.lblHysLo);
            this.Controls.Add(this.numLo);
            this.Controls.Add(this.lblLo);
            this.Controls.Add(this.numHysHi);
            this.Controls.Add(this.lblHysHi);
            this.Controls.Add(this.numHi);
            this.Controls.Add(this.lblHi);
            this.Controls.Add(this.cboValueType);
            this.Controls.Add(this.lblValueType);
            this.Controls.Add(this.cboMeter);
            this.Controls.Add(this.lblMeter);
            this.Controls.Add(this.txtDesc);
            this.Controls.Add(this.lblDesc);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmEditUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm";
            this.Load += new System.EventHandler(this.AlarmEditUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHysHi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHysLo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDesc;
        private System.Windows.Forms.TextBox txtDesc;
        private System.Windows.Forms.Label lblMeter;
        private System.Windows.Forms.ComboBox cboMeter;
        private System.Windows.Forms.Label lblValueType;
        private System.Windows.Forms.ComboBox cboValueType;
        private System.Windows.Forms.Label lblHi;
        private System.Windows.Forms.NumericUpDown numHi;
        private System.Windows.Forms.Label lblHysHi;
        private System.Windows.Forms.NumericUpDown numHysHi;
        private System.Windows.Forms.Label lblLo;
        private System.Windows.Forms.NumericUpDown numLo;
        private System.Windows.Forms.Label lblHysLo;
        private System.Windows.Forms.NumericUpDown numHysLo;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
