namespace velleTo
{
    partial class MonitoringUI
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblV1n = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lblKW = new System.Windows.Forms.Label();
            this.lblKW3 = new System.Windows.Forms.Label();
            this.lblKW2 = new System.Windows.Forms.Label();
            this.lblKW1 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.lblIn = new System.Windows.Forms.Label();
            this.lblI3 = new System.Windows.Forms.Label();
            this.lblI2 = new System.Windows.Forms.Label();
            this.lblI1 = new System.Windows.Forms.Label();
            this.lblFreq = new System.Windows.Forms.Label();
            this.lblV31 = new System.Windows.Forms.Label();
            this.lblV23 = new System.Windows.Forms.Label();
            this.lblV12 = new System.Windows.Forms.Label();
            this.lblV3n = new System.Windows.Forms.Label();
            this.lblV2n = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblkVAh = new System.Windows.Forms.Label();
            this.lblkVarh = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.lblkWh = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.lblPF = new System.Windows.Forms.Label();
            this.lblPF3 = new System.Windows.Forms.Label();
            this.lblPF2 = new System.Windows.Forms.Label();
            this.lblPF1 = new System.Windows.Forms.Label();
            this.lblKVA = new System.Windows.Forms.Label();
            this.lblKVA3 = new System.Windows.Forms.Label();
            this.lblKVA2 = new System.Windows.Forms.Label();
            this.lblKVA1 = new System.Windows.Forms.Label();
            this.lblKVar = new System.Windows.Forms.Label();
            this.lblKVar3 = new System.Windows.Forms.Label();
            this.lblKVar2 = new System.Windows.Forms.Label();
            this.lblKVar1 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.gridMeter = new System.Windows.Forms.DataGridView();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblThdV3 = new System.Windows.Forms.Label();
            this.lblThdV2 = new System.Windows.Forms.Label();
            this.lblThdV1 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblThdI3 = new System.Windows.Forms.Label();
            this.lblThdI2 = new System.Windows.Forms.Label();
            this.lblThdI1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.lblThdV3Max = new System.Windows.Forms.Label();
            this.lblThdV2Max = new System.Windows.Forms.Label();
            this.lblThdV1Max = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblFreqMax = new System.Windows.Forms.Label();
            this.lblV31Max = new System.Windows.Forms.Label();
            this.lblV23Max = new System.Windows.Forms.Label();
            this.lblV12Max = new System.Windows.Forms.Label();
            this.lblV3nMax = new System.Windows.Forms.Label();
            this.lblV2nMax = new System.Windows.Forms.Label();
            this.lblV1nMax = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.lblThdI3Max = new System.Windows.Forms.Label();
            this.lblThdI2Max = new System.Windows.Forms.Label();
            this.lblThdI1Max = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.lblInMax = new System.Windows.Forms.Label();
            this.lblI3Max = new System.Windows.Forms.Label();
            this.lblI2Max = new System.Windows.Forms.Label();
            this.lblI1Max = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.lblPFMax = new System.Windows.Forms.Label();
            this.lblPF3Max = new System.Windows.Forms.Label();
            this.lblPF2Max = new System.Windows.Forms.Label();
            this.lblPF1Max = new System.Windows.Forms.Label();
            this.lblKVAMax = new System.Windows.Forms.Label();
            this.lblKVA3Max = new System.Windows.Forms.Label();
            this.lblKVA2Max = new System.Windows.Forms.Label();
            this.lblKVA1Max = new System.Windows.Forms.Label();
            this.lblKVarMax = new System.Windows.Forms.Label();
            this.lblKVar3Max = new System.Windows.Forms.Label();
            this.lblKVar2Max = new System.Windows.Forms.Label();
            this.lblKVar1Max = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.lblKWMax = new System.Windows.Forms.Label();
            this.lblKW3Max = new System.Windows.Forms.Label();
            this.lblKW2Max = new System.Windows.Forms.Label();
            this.lblKW1Max = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.label66 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.lblPFMin = new System.Windows.Forms.Label();
            this.lblPF3Min = new System.Windows.Forms.Label();
            this.lblPF2Min = new System.Windows.Forms.Label();
            this.lblPF1Min = new System.Windows.Forms.Label();
            this.lblKVAMin = new System.Windows.Forms.Label();
            this.lblKVA3Min = new System.Windows.Forms.Label();
            this.lblKVA2Min = new System.Windows.Forms.Label();
            this.lblKVA1Min = new System.Windows.Forms.Label();
            this.lblKVarMin = new System.Windows.Forms.Label();
            this.lblKVar3Min = new System.Windows.Forms.Label();
            this.lblKVar2Min = new System.Windows.Forms.Label();
            this.lblKVar1Min = new System.Windows.Forms.Label();
            this.label79 = new System.Windows.Forms.Label();
            this.label80 = new System.Windows.Forms.Label();
            this.lblKWMin = new System.Windows.Forms.Label();
            this.lblKW3Min = new System.Windows.Forms.Label();
            this.lblKW2Min = new System.Windows.Forms.Label();
            this.lblKW1Min = new System.Windows.Forms.Label();
            this.label85 = new System.Windows.Forms.Label();
            this.label86 = new System.Windows.Forms.Label();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.lblThdI3Min = new System.Windows.Forms.Label();
            this.lblThdI2Min = new System.Windows.Forms.Label();
            this.lblThdI1Min = new System.Windows.Forms.Label();
            this.label90 = new System.Windows.Forms.Label();
            this.lblInMin = new System.Windows.Forms.Label();
            this.lblI3Min = new System.Windows.Forms.Label();
            this.lblI2Min = new System.Windows.Forms.Label();
            this.lblI1Min = new System.Windows.Forms.Label();
            this.label95 = new System.Windows.Forms.Label();
            this.label96 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.label98 = new System.Windows.Forms.Label();
            this.label99 = new System.Windows.Forms.Label();
            this.label100 = new System.Windows.Forms.Label();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.lblThdV3Min = new System.Windows.Forms.Label();
            this.lblThdV2Min = new System.Windows.Forms.Label();
            this.lblThdV1Min = new System.Windows.Forms.Label();
            this.label104 = new System.Windows.Forms.Label();
            this.lblFreqMin = new System.Windows.Forms.Label();
            this.lblV31Min = new System.Windows.Forms.Label();
            this.lblV23Min = new System.Windows.Forms.Label();
            this.lblV12Min = new System.Windows.Forms.Label();
            this.lblV3nMin = new System.Windows.Forms.Label();
            this.lblV2nMin = new System.Windows.Forms.Label();
            this.lblV1nMin = new System.Windows.Forms.Label();
            this.label112 = new System.Windows.Forms.Label();
            this.label113 = new System.Windows.Forms.Label();
            this.label114 = new System.Windows.Forms.Label();
            this.lblMeterName = new System.Windows.Forms.Label();
            this.btnTableStyle = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ledStatus = new ZALLERA.CATInstrumentControls.LED();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.gaugeVolt1 = new AGaugeApp.AGauge();
            this.gaugeVolt3 = new AGaugeApp.AGauge();
            this.gaugeVolt2 = new AGaugeApp.AGauge();
            this.lblGaugeV3 = new System.Windows.Forms.Label();
            this.lblGaugeV2 = new System.Windows.Forms.Label();
            this.lblGaugeV1 = new System.Windows.Forms.Label();
            this.gaugeA1 = new AGaugeApp.AGauge();
            this.gaugeA3 = new AGaugeApp.AGauge();
            this.gaugeA2 = new AGaugeApp.AGauge();
            this.lblGaugeW3 = new System.Windows.Forms.Label();
            this.lblGaugeW2 = new System.Windows.Forms.Label();
            this.lblGaugeW1 = new System.Windows.Forms.Label();
            this.gaugeKw3 = new AGaugeApp.AGauge();
            this.gaugeKw2 = new AGaugeApp.AGauge();
            this.gaugeKw1 = new AGaugeApp.AGauge();
            this.lblGaugeA3 = new System.Windows.Forms.Label();
            this.lblGaugeA2 = new System.Windows.Forms.Label();
            this.lblGaugeA1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numMaxVolt = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numMaxkW = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.numMaxCurrent = new System.Windows.Forms.NumericUpDown();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.lblIsys = new System.Windows.Forms.Label();
            this.lblVLL = new System.Windows.Forms.Label();
            this.lblVLN = new System.Windows.Forms.Label();
            this.lblIsysMax = new System.Windows.Forms.Label();
            this.lblVLLMax = new System.Windows.Forms.Label();
            this.lblVLNMax = new System.Windows.Forms.Label();
            this.lblIsysMin = new System.Windows.Forms.Label();
            this.lblVLLMin = new System.Windows.Forms.Label();
            this.lblVLNMin = new System.Windows.Forms.Label();
            this.lblDemand = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDemandMax = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lblDemandMin = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.btnResetMax = new System.Windows.Forms.Button();
            this.btnResetMin = new System.Windows.Forms.Button();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxVolt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxCurrent)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxkW)).BeginInit();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.splitContainer1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1184, 661);
            this.panel3.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.panel1);
            this.splitContainer1.Size = new System.Drawing.Size(1184, 661);
            this.splitContainer1.SplitterDistance = 280;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gridMeter);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(280, 661);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Meter";
            // 
            // gridMeter
            // 
            this.gridMeter.AllowUserToAddRows = false;
            this.gridMeter.AllowUserToDeleteRows = false;
            this.gridMeter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2,
            this.Column3,
            this.Column4});
            this.gridMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridMeter.Location = new System.Drawing.Point(3, 17);
            this.gridMeter.MultiSelect = false;
            this.gridMeter.Name = "gridMeter";
            this.gridMeter.ReadOnly = true;
            this.gridMeter.RowHeadersVisible = false;
            this.gridMeter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridMeter.Size = new System.Drawing.Size(274, 641);
            this.gridMeter.TabIndex = 0;
            this.gridMeter.SelectionChanged += new System.EventHandler(this.gridMeter_SelectionChanged);
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "MeterID";
            this.Column1.HeaderText = "ID";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 40;
            // 
            // Column2
            // 
            this.Column2.DataPropertyName = "MeterName";
            this.Column2.HeaderText = "Meter";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Width = 100;
            // 
            // Column3
            // 
            this.Column3.DataPropertyName = "MeterZone";
            this.Column3.HeaderText = "Zone";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Width = 50;
            // 
            // Column4
            // 
            this.Column4.DataPropertyName = "MeterTypeName";
            this.Column4.HeaderText = "Type";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Width = 80;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnResetMin);
            this.panel1.Controls.Add(this.btnResetMax);
            this.panel1.Controls.Add(this.btnTableStyle);
            this.panel1.Controls.Add(this.ledStatus);
            this.panel1.Controls.Add(this.lblMeterName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(900, 40);
            this.panel1.TabIndex = 0;
            // 
            // lblMeterName
            // 
            this.lblMeterName.Location = new System.Drawing.Point(40, 8);
            this.lblMeterName.Name = "lblMeterName";
            this.lblMeterName.Size = new System.Drawing.Size(400, 24);
            this.lblMeterName.TabIndex = 0;
            this.lblMeterName.Text = "Meter";
            // 
            // ledStatus
            // 
            this.ledStatus.Location = new System.Drawing.Point(8, 8);
            this.ledStatus.Name = "ledStatus";
            this.ledStatus.Size = new System.Drawing.Size(24, 24);
            this.ledStatus.TabIndex = 1;
            // 
            // btnTableStyle
            // 
            this.btnTableStyle.Location = new System.Drawing.Point(460, 6);
            this.btnTableStyle.Name = "btnTableStyle";
            this.btnTableStyle.Size = new System.Drawing.Size(100, 28);
            this.btnTableStyle.TabIndex = 2;
            this.btnTableStyle.Text = "Table Style";
            this.btnTableStyle.UseVisualStyleBackColor = true;
            this.btnTableStyle.Click += new System.EventHandler(this.btnTableStyle_Click);
            // 
            // btnResetMax
            // 
            this.btnResetMax.Location = new System.Drawing.Point(570, 6);
            this.btnResetMax.Name = "btnResetMax";
            this.btnResetMax.Size = new System.Drawing.Size(100, 28);
            this.btnResetMax.TabIndex = 3;
            this.btnResetMax.Text = "Reset Max";
            this.btnResetMax.UseVisualStyleBackColor = true;
            this.btnResetMax.Click += new System.EventHandler(this.btnResetMax_Click);
            // 
            // btnResetMin
            // 
            this.btnResetMin.Location = new System.Drawing.Point(680, 6);
            this.btnResetMin.Name = "btnResetMin";
            this.btnResetMin.Size = new System.Drawing.Size(100, 28);
            this.btnResetMin.TabIndex = 4;
            this.btnResetMin.Text = "Reset Min";
            this.btnResetMin.UseVisualStyleBackColor = true;
            this.btnResetMin.Click += new System.EventHandler(this.btnResetMin_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(100, 26);
            this.tabControl1.Location = new System.Drawing.Point(0, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(900, 621);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(892, 587);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Current";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBox5);
            this.tabPage2.Controls.Add(this.groupBox6);
            this.tabPage2.Controls.Add(this.groupBox7);
            this.tabPage2.Location = new System.Drawing.Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(892, 587);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Max";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.groupBox10);
            this.tabPage3.Controls.Add(this.groupBox9);
            this.tabPage3.Controls.Add(this.groupBox8);
            this.tabPage3.Location = new System.Drawing.Point(4, 30);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(892, 587);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Min";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.gaugeVolt1);
            this.tabPage4.Controls.Add(this.lblGaugeV1);
            this.tabPage4.Controls.Add(this.gaugeVolt2);
            this.tabPage4.Controls.Add(this.lblGaugeV2);
            this.tabPage4.Controls.Add(this.gaugeVolt3);
            this.tabPage4.Controls.Add(this.lblGaugeV3);
            this.tabPage4.Controls.Add(this.gaugeA1);
            this.tabPage4.Controls.Add(this.lblGaugeA1);
            this.tabPage4.Controls.Add(this.gaugeA2);
            this.tabPage4.Controls.Add(this.lblGaugeA2);
            this.tabPage4.Controls.Add(this.gaugeA3);
            this.tabPage4.Controls.Add(this.lblGaugeA3);
            this.tabPage4.Controls.Add(this.gaugeKw1);
            this.tabPage4.Controls.Add(this.lblGaugeW1);
            this.tabPage4.Controls.Add(this.gaugeKw2);
            this.tabPage4.Controls.Add(this.lblGaugeW2);
            this.tabPage4.Controls.Add(this.gaugeKw3);
            this.tabPage4.Controls.Add(this.lblGaugeW3);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.numMaxVolt);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.numMaxCurrent);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.numMaxkW);
            this.tabPage4.Location = new System.Drawing.Point(4, 30);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(892, 587);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Gauge";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // groupBox2 controls
            // 
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.lblV1n);
            this.groupBox2.Controls.Add(this.lblV2n);
            this.groupBox2.Controls.Add(this.lblV3n);
            this.groupBox2.Controls.Add(this.lblVLN);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.lblV12);
            this.groupBox2.Controls.Add(this.lblV23);
            this.groupBox2.Controls.Add(this.lblV31);
            this.groupBox2.Controls.Add(this.lblVLL);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.lblFreq);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lblThdV1);
            this.groupBox2.Controls.Add(this.lblThdV2);
            this.groupBox2.Controls.Add(this.lblThdV3);
            // 
            // groupBox3 controls
            // 
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Controls.Add(this.lblI1);
            this.groupBox3.Controls.Add(this.lblI2);
            this.groupBox3.Controls.Add(this.lblI3);
            this.groupBox3.Controls.Add(this.lblIsys);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.lblIn);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.lblThdI1);
            this.groupBox3.Controls.Add(this.lblThdI2);
            this.groupBox3.Controls.Add(this.lblThdI3);
            this.groupBox3.Controls.Add(this.label16);
            this.groupBox3.Controls.Add(this.lblDemand);
            // 
            // groupBox4 controls
            // 
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.lblKW1);
            this.groupBox4.Controls.Add(this.lblKW2);
            this.groupBox4.Controls.Add(this.lblKW3);
            this.groupBox4.Controls.Add(this.lblKW);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.lblKVar1);
            this.groupBox4.Controls.Add(this.lblKVar2);
            this.groupBox4.Controls.Add(this.lblKVar3);
            this.groupBox4.Controls.Add(this.lblKVar);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.lblKVA1);
            this.groupBox4.Controls.Add(this.lblKVA2);
            this.groupBox4.Controls.Add(this.lblKVA3);
            this.groupBox4.Controls.Add(this.lblKVA);
            this.groupBox4.Controls.Add(this.label54);
            this.groupBox4.Controls.Add(this.lblPF1);
            this.groupBox4.Controls.Add(this.lblPF2);
            this.groupBox4.Controls.Add(this.lblPF3);
            this.groupBox4.Controls.Add(this.lblPF);
            this.groupBox4.Controls.Add(this.label59);
            this.groupBox4.Controls.Add(this.lblkWh);
            this.groupBox4.Controls.Add(this.label60);
            this.groupBox4.Controls.Add(this.lblkVarh);
            this.groupBox4.Controls.Add(this.label28);
            this.groupBox4.Controls.Add(this.lblkVAh);
            this.groupBox4.Controls.Add(this.label96);
            this.groupBox4.Controls.Add(this.label97);
            this.groupBox4.Controls.Add(this.label98);
            this.groupBox4.Controls.Add(this.label99);
            // 
            // groupBox5 controls
            // 
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.lblV1nMax);
            this.groupBox5.Controls.Add(this.lblV2nMax);
            this.groupBox5.Controls.Add(this.lblV3nMax);
            this.groupBox5.Controls.Add(this.lblVLNMax);
            this.groupBox5.Controls.Add(this.label9);
            this.groupBox5.Controls.Add(this.lblV12Max);
            this.groupBox5.Controls.Add(this.lblV23Max);
            this.groupBox5.Controls.Add(this.lblV31Max);
            this.groupBox5.Controls.Add(this.lblVLLMax);
            this.groupBox5.Controls.Add(this.label17);
            this.groupBox5.Controls.Add(this.lblFreqMax);
            this.groupBox5.Controls.Add(this.label10);
            this.groupBox5.Controls.Add(this.lblThdV1Max);
            this.groupBox5.Controls.Add(this.lblThdV2Max);
            this.groupBox5.Controls.Add(this.lblThdV3Max);
            // 
            // groupBox6 controls
            // 
            this.groupBox6.Controls.Add(this.label23);
            this.groupBox6.Controls.Add(this.lblI1Max);
            this.groupBox6.Controls.Add(this.lblI2Max);
            this.groupBox6.Controls.Add(this.lblI3Max);
            this.groupBox6.Controls.Add(this.lblIsysMax);
            this.groupBox6.Controls.Add(this.label24);
            this.groupBox6.Controls.Add(this.lblInMax);
            this.groupBox6.Controls.Add(this.label29);
            this.groupBox6.Controls.Add(this.lblThdI1Max);
            this.groupBox6.Controls.Add(this.lblThdI2Max);
            this.groupBox6.Controls.Add(this.lblThdI3Max);
            this.groupBox6.Controls.Add(this.label30);
            this.groupBox6.Controls.Add(this.lblDemandMax);
            // 
            // groupBox7 controls
            // 
            this.groupBox7.Controls.Add(this.label31);
            this.groupBox7.Controls.Add(this.lblKW1Max);
            this.groupBox7.Controls.Add(this.lblKW2Max);
            this.groupBox7.Controls.Add(this.lblKW3Max);
            this.groupBox7.Controls.Add(this.lblKWMax);
            this.groupBox7.Controls.Add(this.label32);
            this.groupBox7.Controls.Add(this.lblKVar1Max);
            this.groupBox7.Controls.Add(this.lblKVar2Max);
            this.groupBox7.Controls.Add(this.lblKVar3Max);
            this.groupBox7.Controls.Add(this.lblKVarMax);
            this.groupBox7.Controls.Add(this.label33);
            this.groupBox7.Controls.Add(this.lblKVA1Max);
            this.groupBox7.Controls.Add(this.lblKVA2Max);
            this.groupBox7.Controls.Add(this.lblKVA3Max);
            this.groupBox7.Controls.Add(this.lblKVAMax);
            this.groupBox7.Controls.Add(this.label37);
            this.groupBox7.Controls.Add(this.lblPF1Max);
            this.groupBox7.Controls.Add(this.lblPF2Max);
            this.groupBox7.Controls.Add(this.lblPF3Max);
            this.groupBox7.Controls.Add(this.lblPFMax);
            this.groupBox7.Controls.Add(this.label100);
            this.groupBox7.Controls.Add(this.label104);
            this.groupBox7.Controls.Add(this.label112);
            this.groupBox7.Controls.Add(this.label113);
            // 
            // groupBox10 controls
            // 
            this.groupBox10.Controls.Add(this.label42);
            this.groupBox10.Controls.Add(this.lblV1nMin);
            this.groupBox10.Controls.Add(this.lblV2nMin);
            this.groupBox10.Controls.Add(this.lblV3nMin);
            this.groupBox10.Controls.Add(this.lblVLNMin);
            this.groupBox10.Controls.Add(this.label43);
            this.groupBox10.Controls.Add(this.lblV12Min);
            this.groupBox10.Controls.Add(this.lblV23Min);
            this.groupBox10.Controls.Add(this.lblV31Min);
            this.groupBox10.Controls.Add(this.lblVLLMin);
            this.groupBox10.Controls.Add(this.label57);
            this.groupBox10.Controls.Add(this.lblFreqMin);
            this.groupBox10.Controls.Add(this.label58);
            this.groupBox10.Controls.Add(this.lblThdV1Min);
            this.groupBox10.Controls.Add(this.lblThdV2Min);
            this.groupBox10.Controls.Add(this.lblThdV3Min);
            // 
            // groupBox9 controls
            // 
            this.groupBox9.Controls.Add(this.label65);
            this.groupBox9.Controls.Add(this.lblI1Min);
            this.groupBox9.Controls.Add(this.lblI2Min);
            this.groupBox9.Controls.Add(this.lblI3Min);
            this.groupBox9.Controls.Add(this.lblIsysMin);
            this.groupBox9.Controls.Add(this.label66);
            this.groupBox9.Controls.Add(this.lblInMin);
            this.groupBox9.Controls.Add(this.label79);
            this.groupBox9.Controls.Add(this.lblThdI1Min);
            this.groupBox9.Controls.Add(this.lblThdI2Min);
            this.groupBox9.Controls.Add(this.lblThdI3Min);
            this.groupBox9.Controls.Add(this.label80);
            this.groupBox9.Controls.Add(this.lblDemandMin);
            // 
            // groupBox8 controls
            // 
            this.groupBox8.Controls.Add(this.label85);
            this.groupBox8.Controls.Add(this.lblKW1Min);
            this.groupBox8.Controls.Add(this.lblKW2Min);
            this.groupBox8.Controls.Add(this.lblKW3Min);
            this.groupBox8.Controls.Add(this.lblKWMin);
            this.groupBox8.Controls.Add(this.label86);
            this.groupBox8.Controls.Add(this.lblKVar1Min);
            this.groupBox8.Controls.Add(this.lblKVar2Min);
            this.groupBox8.Controls.Add(this.lblKVar3Min);
            this.groupBox8.Controls.Add(this.lblKVarMin);
            this.groupBox8.Controls.Add(this.label90);
            this.groupBox8.Controls.Add(this.lblKVA1Min);
            this.groupBox8.Controls.Add(this.lblKVA2Min);
            this.groupBox8.Controls.Add(this.lblKVA3Min);
            this.groupBox8.Controls.Add(this.lblKVAMin);
            this.groupBox8.Controls.Add(this.label95);
            this.groupBox8.Controls.Add(this.lblPF1Min);
            this.groupBox8.Controls.Add(this.lblPF2Min);
            this.groupBox8.Controls.Add(this.lblPF3Min);
            this.groupBox8.Controls.Add(this.lblPFMin);
            this.groupBox8.Controls.Add(this.label114);
            this.groupBox8.Controls.Add(this.label4);
            this.groupBox8.Controls.Add(this.label18);
            this.groupBox8.Controls.Add(this.label20);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(6, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(430, 142);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Voltage (V)";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(8, 22);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(70, 22);
            this.label5.TabIndex = 2;
            this.label5.Text = "V L-N";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblV1n
            // 
            this.lblV1n.BackColor = System.Drawing.Color.Black;
            this.lblV1n.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV1n.ForeColor = System.Drawing.Color.Lime;
            this.lblV1n.Location = new System.Drawing.Point(80, 22);
            this.lblV1n.Name = "lblV1n";
            this.lblV1n.Size = new System.Drawing.Size(80, 22);
            this.lblV1n.TabIndex = 3;
            this.lblV1n.Text = "0";
            this.lblV1n.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV2n
            // 
            this.lblV2n.BackColor = System.Drawing.Color.Black;
            this.lblV2n.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV2n.ForeColor = System.Drawing.Color.Lime;
            this.lblV2n.Location = new System.Drawing.Point(166, 22);
            this.lblV2n.Name = "lblV2n";
            this.lblV2n.Size = new System.Drawing.Size(80, 22);
            this.lblV2n.TabIndex = 4;
            this.lblV2n.Text = "0";
            this.lblV2n.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV3n
            // 
            this.lblV3n.BackColor = System.Drawing.Color.Black;
            this.lblV3n.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV3n.ForeColor = System.Drawing.Color.Lime;
            this.lblV3n.Location = new System.Drawing.Point(252, 22);
            this.lblV3n.Name = "lblV3n";
            this.lblV3n.Size = new System.Drawing.Size(80, 22);
            this.lblV3n.TabIndex = 5;
            this.lblV3n.Text = "0";
            this.lblV3n.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLN
            // 
            this.lblVLN.BackColor = System.Drawing.Color.Black;
            this.lblVLN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVLN.ForeColor = System.Drawing.Color.Lime;
            this.lblVLN.Location = new System.Drawing.Point(338, 22);
            this.lblVLN.Name = "lblVLN";
            this.lblVLN.Size = new System.Drawing.Size(80, 22);
            this.lblVLN.TabIndex = 6;
            this.lblVLN.Text = "0";
            this.lblVLN.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVLN.Visible = false;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(8, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(70, 22);
            this.label6.TabIndex = 7;
            this.label6.Text = "V L-L";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblV12
            // 
            this.lblV12.BackColor = System.Drawing.Color.Black;
            this.lblV12.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV12.ForeColor = System.Drawing.Color.Lime;
            this.lblV12.Location = new System.Drawing.Point(80, 50);
            this.lblV12.Name = "lblV12";
            this.lblV12.Size = new System.Drawing.Size(80, 22);
            this.lblV12.TabIndex = 8;
            this.lblV12.Text = "0";
            this.lblV12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV23
            // 
            this.lblV23.BackColor = System.Drawing.Color.Black;
            this.lblV23.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV23.ForeColor = System.Drawing.Color.Lime;
            this.lblV23.Location = new System.Drawing.Point(166, 50);
            this.lblV23.Name = "lblV23";
            this.lblV23.Size = new System.Drawing.Size(80, 22);
            this.lblV23.TabIndex = 9;
            this.lblV23.Text = "0";
            this.lblV23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV31
            // 
            this.lblV31.BackColor = System.Drawing.Color.Black;
            this.lblV31.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV31.ForeColor = System.Drawing.Color.Lime;
            this.lblV31.Location = new System.Drawing.Point(252, 50);
            this.lblV31.Name = "lblV31";
            this.lblV31.Size = new System.Drawing.Size(80, 22);
            this.lblV31.TabIndex = 10;
            this.lblV31.Text = "0";
            this.lblV31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLL
            // 
            this.lblVLL.BackColor = System.Drawing.Color.Black;
            this.lblVLL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVLL.ForeColor = System.Drawing.Color.Lime;
            this.lblVLL.Location = new System.Drawing.Point(338, 50);
            this.lblVLL.Name = "lblVLL";
            this.lblVLL.Size = new System.Drawing.Size(80, 22);
            this.lblVLL.TabIndex = 11;
            this.lblVLL.Text = "0";
            this.lblVLL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVLL.Visible = false;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(8, 78);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(70, 22);
            this.label3.TabIndex = 12;
            this.label3.Text = "Frequency";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFreq
            // 
            this.lblFreq.BackColor = System.Drawing.Color.Black;
            this.lblFreq.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFreq.ForeColor = System.Drawing.Color.Lime;
            this.lblFreq.Location = new System.Drawing.Point(80, 78);
            this.lblFreq.Name = "lblFreq";
            this.lblFreq.Size = new System.Drawing.Size(80, 22);
            this.lblFreq.TabIndex = 13;
            this.lblFreq.Text = "0";
            this.lblFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(8, 106);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(70, 22);
            this.label2.TabIndex = 14;
            this.label2.Text = "THD V (%)";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThdV1
            // 
            this.lblThdV1.BackColor = System.Drawing.Color.Black;
            this.lblThdV1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV1.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV1.Location = new System.Drawing.Point(80, 106);
            this.lblThdV1.Name = "lblThdV1";
            this.lblThdV1.Size = new System.Drawing.Size(80, 22);
            this.lblThdV1.TabIndex = 15;
            this.lblThdV1.Text = "0";
            this.lblThdV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdV2
            // 
            this.lblThdV2.BackColor = System.Drawing.Color.Black;
            this.lblThdV2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV2.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV2.Location = new System.Drawing.Point(166, 106);
            this.lblThdV2.Name = "lblThdV2";
            this.lblThdV2.Size = new System.Drawing.Size(80, 22);
            this.lblThdV2.TabIndex = 16;
            this.lblThdV2.Text = "0";
            this.lblThdV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdV3
            // 
            this.lblThdV3.BackColor = System.Drawing.Color.Black;
            this.lblThdV3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV3.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV3.Location = new System.Drawing.Point(252, 106);
            this.lblThdV3.Name = "lblThdV3";
            this.lblThdV3.Size = new System.Drawing.Size(80, 22);
            this.lblThdV3.TabIndex = 17;
            this.lblThdV3.Text = "0";
            this.lblThdV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox3
            // 
            this.groupBox3.Location = new System.Drawing.Point(6, 160);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(430, 142);
            this.groupBox3.TabIndex = 18;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Current (A)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(8, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 22);
            this.label1.TabIndex = 19;
            this.label1.Text = "I";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblI1
            // 
            this.lblI1.BackColor = System.Drawing.Color.Black;
            this.lblI1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI1.ForeColor = System.Drawing.Color.Lime;
            this.lblI1.Location = new System.Drawing.Point(80, 22);
            this.lblI1.Name = "lblI1";
            this.lblI1.Size = new System.Drawing.Size(80, 22);
            this.lblI1.TabIndex = 20;
            this.lblI1.Text = "0";
            this.lblI1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblI2
            // 
            this.lblI2.BackColor = System.Drawing.Color.Black;
            this.lblI2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2.ForeColor = System.Drawing.Color.Lime;
            this.lblI2.Location = new System.Drawing.Point(166, 22);
            this.lblI2.Name = "lblI2";
            this.lblI2.Size = new System.Drawing.Size(80, 22);
            this.lblI2.TabIndex = 21;
            this.lblI2.Text = "0";
            this.lblI2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblI3
            // 
            this.lblI3.BackColor = System.Drawing.Color.Black;
            this.lblI3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI3.ForeColor = System.Drawing.Color.Lime;
            this.lblI3.Location = new System.Drawing.Point(252, 22);
            this.lblI3.Name = "lblI3";
            this.lblI3.Size = new System.Drawing.Size(80, 22);
            this.lblI3.TabIndex = 22;
            this.lblI3.Text = "0";
            this.lblI3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIsys
            // 
            this.lblIsys.BackColor = System.Drawing.Color.Black;
            this.lblIsys.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIsys.ForeColor = System.Drawing.Color.Lime;
            this.lblIsys.Location = new System.Drawing.Point(338, 22);
            this.lblIsys.Name = "lblIsys";
            this.lblIsys.Size = new System.Drawing.Size(80, 22);
            this.lblIsys.TabIndex = 23;
            this.lblIsys.Text = "0";
            this.lblIsys.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIsys.Visible = false;
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(8, 50);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(70, 22);
            this.label25.TabIndex = 24;
            this.label25.Text = "In";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblIn
            // 
            this.lblIn.BackColor = System.Drawing.Color.Black;
            this.lblIn.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIn.ForeColor = System.Drawing.Color.Lime;
            this.lblIn.Location = new System.Drawing.Point(80, 50);
            this.lblIn.Name = "lblIn";
            this.lblIn.Size = new System.Drawing.Size(80, 22);
            this.lblIn.TabIndex = 25;
            this.lblIn.Text = "0";
            this.lblIn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(8, 78);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(70, 22);
            this.label26.TabIndex = 26;
            this.label26.Text = "THD I (%)";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThdI1
            // 
            this.lblThdI1.BackColor = System.Drawing.Color.Black;
            this.lblThdI1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI1.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI1.Location = new System.Drawing.Point(80, 78);
            this.lblThdI1.Name = "lblThdI1";
            this.lblThdI1.Size = new System.Drawing.Size(80, 22);
            this.lblThdI1.TabIndex = 27;
            this.lblThdI1.Text = "0";
            this.lblThdI1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdI2
            // 
            this.lblThdI2.BackColor = System.Drawing.Color.Black;
            this.lblThdI2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI2.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI2.Location = new System.Drawing.Point(166, 78);
            this.lblThdI2.Name = "lblThdI2";
            this.lblThdI2.Size = new System.Drawing.Size(80, 22);
            this.lblThdI2.TabIndex = 28;
            this.lblThdI2.Text = "0";
            this.lblThdI2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdI3
            // 
            this.lblThdI3.BackColor = System.Drawing.Color.Black;
            this.lblThdI3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI3.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI3.Location = new System.Drawing.Point(252, 78);
            this.lblThdI3.Name = "lblThdI3";
            this.lblThdI3.Size = new System.Drawing.Size(80, 22);
            this.lblThdI3.TabIndex = 29;
            this.lblThdI3.Text = "0";
            this.lblThdI3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(8, 106);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(70, 22);
            this.label16.TabIndex = 30;
            this.label16.Text = "Demand";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDemand
            // 
            this.lblDemand.BackColor = System.Drawing.Color.Black;
            this.lblDemand.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDemand.ForeColor = System.Drawing.Color.Lime;
            this.lblDemand.Location = new System.Drawing.Point(80, 106);
            this.lblDemand.Name = "lblDemand";
            this.lblDemand.Size = new System.Drawing.Size(80, 22);
            this.lblDemand.TabIndex = 31;
            this.lblDemand.Text = "0";
            this.lblDemand.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox4
            // 
            this.groupBox4.Location = new System.Drawing.Point(442, 6);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(430, 248);
            this.groupBox4.TabIndex = 32;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Power";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(8, 44);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(70, 22);
            this.label15.TabIndex = 33;
            this.label15.Text = "kW";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKW1
            // 
            this.lblKW1.BackColor = System.Drawing.Color.Black;
            this.lblKW1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW1.ForeColor = System.Drawing.Color.Lime;
            this.lblKW1.Location = new System.Drawing.Point(80, 44);
            this.lblKW1.Name = "lblKW1";
            this.lblKW1.Size = new System.Drawing.Size(80, 22);
            this.lblKW1.TabIndex = 34;
            this.lblKW1.Text = "0";
            this.lblKW1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW2
            // 
            this.lblKW2.BackColor = System.Drawing.Color.Black;
            this.lblKW2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW2.ForeColor = System.Drawing.Color.Lime;
            this.lblKW2.Location = new System.Drawing.Point(166, 44);
            this.lblKW2.Name = "lblKW2";
            this.lblKW2.Size = new System.Drawing.Size(80, 22);
            this.lblKW2.TabIndex = 35;
            this.lblKW2.Text = "0";
            this.lblKW2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW3
            // 
            this.lblKW3.BackColor = System.Drawing.Color.Black;
            this.lblKW3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW3.ForeColor = System.Drawing.Color.Lime;
            this.lblKW3.Location = new System.Drawing.Point(252, 44);
            this.lblKW3.Name = "lblKW3";
            this.lblKW3.Size = new System.Drawing.Size(80, 22);
            this.lblKW3.TabIndex = 36;
            this.lblKW3.Text = "0";
            this.lblKW3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW
            // 
            this.lblKW.BackColor = System.Drawing.Color.Black;
            this.lblKW.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW.ForeColor = System.Drawing.Color.Lime;
            this.lblKW.Location = new System.Drawing.Point(338, 44);
            this.lblKW.Name = "lblKW";
            this.lblKW.Size = new System.Drawing.Size(80, 22);
            this.lblKW.TabIndex = 37;
            this.lblKW.Text = "0";
            this.lblKW.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(8, 72);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 22);
            this.label14.TabIndex = 38;
            this.label14.Text = "kVar";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKVar1
            // 
            this.lblKVar1.BackColor = System.Drawing.Color.Black;
            this.lblKVar1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar1.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar1.Location = new System.Drawing.Point(80, 72);
            this.lblKVar1.Name = "lblKVar1";
            this.lblKVar1.Size = new System.Drawing.Size(80, 22);
            this.lblKVar1.TabIndex = 39;
            this.lblKVar1.Text = "0";
            this.lblKVar1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar2
            // 
            this.lblKVar2.BackColor = System.Drawing.Color.Black;
            this.lblKVar2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar2.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar2.Location = new System.Drawing.Point(166, 72);
            this.lblKVar2.Name = "lblKVar2";
            this.lblKVar2.Size = new System.Drawing.Size(80, 22);
            this.lblKVar2.TabIndex = 40;
            this.lblKVar2.Text = "0";
            this.lblKVar2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar3
            // 
            this.lblKVar3.BackColor = System.Drawing.Color.Black;
            this.lblKVar3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar3.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar3.Location = new System.Drawing.Point(252, 72);
            this.lblKVar3.Name = "lblKVar3";
            this.lblKVar3.Size = new System.Drawing.Size(80, 22);
            this.lblKVar3.TabIndex = 41;
            this.lblKVar3.Text = "0";
            this.lblKVar3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar
            // 
            this.lblKVar.BackColor = System.Drawing.Color.Black;
            this.lblKVar.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar.Location = new System.Drawing.Point(338, 72);
            this.lblKVar.Name = "lblKVar";
            this.lblKVar.Size = new System.Drawing.Size(80, 22);
            this.lblKVar.TabIndex = 42;
            this.lblKVar.Text = "0";
            this.lblKVar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(8, 100);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(70, 22);
            this.label13.TabIndex = 43;
            this.label13.Text = "kVA";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKVA1
            // 
            this.lblKVA1.BackColor = System.Drawing.Color.Black;
            this.lblKVA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA1.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA1.Location = new System.Drawing.Point(80, 100);
            this.lblKVA1.Name = "lblKVA1";
            this.lblKVA1.Size = new System.Drawing.Size(80, 22);
            this.lblKVA1.TabIndex = 44;
            this.lblKVA1.Text = "0";
            this.lblKVA1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA2
            // 
            this.lblKVA2.BackColor = System.Drawing.Color.Black;
            this.lblKVA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA2.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA2.Location = new System.Drawing.Point(166, 100);
            this.lblKVA2.Name = "lblKVA2";
            this.lblKVA2.Size = new System.Drawing.Size(80, 22);
            this.lblKVA2.TabIndex = 45;
            this.lblKVA2.Text = "0";
            this.lblKVA2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA3
            // 
            this.lblKVA3.BackColor = System.Drawing.Color.Black;
            this.lblKVA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA3.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA3.Location = new System.Drawing.Point(252, 100);
            this.lblKVA3.Name = "lblKVA3";
            this.lblKVA3.Size = new System.Drawing.Size(80, 22);
            this.lblKVA3.TabIndex = 46;
            this.lblKVA3.Text = "0";
            this.lblKVA3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA
            // 
            this.lblKVA.BackColor = System.Drawing.Color.Black;
            this.lblKVA.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA.Location = new System.Drawing.Point(338, 100);
            this.lblKVA.Name = "lblKVA";
            this.lblKVA.Size = new System.Drawing.Size(80, 22);
            this.lblKVA.TabIndex = 47;
            this.lblKVA.Text = "0";
            this.lblKVA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(8, 128);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(70, 22);
            this.label54.TabIndex = 48;
            this.label54.Text = "PF";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPF1
            // 
            this.lblPF1.BackColor = System.Drawing.Color.Black;
            this.lblPF1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF1.ForeColor = System.Drawing.Color.Lime;
            this.lblPF1.Location = new System.Drawing.Point(80, 128);
            this.lblPF1.Name = "lblPF1";
            this.lblPF1.Size = new System.Drawing.Size(80, 22);
            this.lblPF1.TabIndex = 49;
            this.lblPF1.Text = "0";
            this.lblPF1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF2
            // 
            this.lblPF2.BackColor = System.Drawing.Color.Black;
            this.lblPF2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF2.ForeColor = System.Drawing.Color.Lime;
            this.lblPF2.Location = new System.Drawing.Point(166, 128);
            this.lblPF2.Name = "lblPF2";
            this.lblPF2.Size = new System.Drawing.Size(80, 22);
            this.lblPF2.TabIndex = 50;
            this.lblPF2.Text = "0";
            this.lblPF2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF3
            // 
            this.lblPF3.BackColor = System.Drawing.Color.Black;
            this.lblPF3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF3.ForeColor = System.Drawing.Color.Lime;
            this.lblPF3.Location = new System.Drawing.Point(252, 128);
            this.lblPF3.Name = "lblPF3";
            this.lblPF3.Size = new System.Drawing.Size(80, 22);
            this.lblPF3.TabIndex = 51;
            this.lblPF3.Text = "0";
            this.lblPF3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF
            // 
            this.lblPF.BackColor = System.Drawing.Color.Black;
            this.lblPF.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF.ForeColor = System.Drawing.Color.Lime;
            this.lblPF.Location = new System.Drawing.Point(338, 128);
            this.lblPF.Name = "lblPF";
            this.lblPF.Size = new System.Drawing.Size(80, 22);
            this.lblPF.TabIndex = 52;
            this.lblPF.Text = "0";
            this.lblPF.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(8, 156);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(70, 22);
            this.label59.TabIndex = 53;
            this.label59.Text = "kWh";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblkWh
            // 
            this.lblkWh.BackColor = System.Drawing.Color.Black;
            this.lblkWh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblkWh.ForeColor = System.Drawing.Color.Lime;
            this.lblkWh.Location = new System.Drawing.Point(80, 156);
            this.lblkWh.Name = "lblkWh";
            this.lblkWh.Size = new System.Drawing.Size(80, 22);
            this.lblkWh.TabIndex = 54;
            this.lblkWh.Text = "0";
            this.lblkWh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(8, 184);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(70, 22);
            this.label60.TabIndex = 55;
            this.label60.Text = "kVarh";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblkVarh
            // 
            this.lblkVarh.BackColor = System.Drawing.Color.Black;
            this.lblkVarh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblkVarh.ForeColor = System.Drawing.Color.Lime;
            this.lblkVarh.Location = new System.Drawing.Point(80, 184);
            this.lblkVarh.Name = "lblkVarh";
            this.lblkVarh.Size = new System.Drawing.Size(80, 22);
            this.lblkVarh.TabIndex = 56;
            this.lblkVarh.Text = "0";
            this.lblkVarh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(8, 212);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(70, 22);
            this.label28.TabIndex = 57;
            this.label28.Text = "kVAh";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblkVAh
            // 
            this.lblkVAh.BackColor = System.Drawing.Color.Black;
            this.lblkVAh.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblkVAh.ForeColor = System.Drawing.Color.Lime;
            this.lblkVAh.Location = new System.Drawing.Point(80, 212);
            this.lblkVAh.Name = "lblkVAh";
            this.lblkVAh.Size = new System.Drawing.Size(80, 22);
            this.lblkVAh.TabIndex = 58;
            this.lblkVAh.Text = "0";
            this.lblkVAh.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox5
            // 
            this.groupBox5.Location = new System.Drawing.Point(6, 6);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(430, 142);
            this.groupBox5.TabIndex = 59;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Voltage (V)";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(8, 22);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(70, 22);
            this.label27.TabIndex = 60;
            this.label27.Text = "V L-N";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblV1nMax
            // 
            this.lblV1nMax.BackColor = System.Drawing.Color.Black;
            this.lblV1nMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV1nMax.ForeColor = System.Drawing.Color.Lime;
            this.lblV1nMax.Location = new System.Drawing.Point(80, 22);
            this.lblV1nMax.Name = "lblV1nMax";
            this.lblV1nMax.Size = new System.Drawing.Size(80, 22);
            this.lblV1nMax.TabIndex = 61;
            this.lblV1nMax.Text = "0";
            this.lblV1nMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV2nMax
            // 
            this.lblV2nMax.BackColor = System.Drawing.Color.Black;
            this.lblV2nMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV2nMax.ForeColor = System.Drawing.Color.Lime;
            this.lblV2nMax.Location = new System.Drawing.Point(166, 22);
            this.lblV2nMax.Name = "lblV2nMax";
            this.lblV2nMax.Size = new System.Drawing.Size(80, 22);
            this.lblV2nMax.TabIndex = 62;
            this.lblV2nMax.Text = "0";
            this.lblV2nMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV3nMax
            // 
            this.lblV3nMax.BackColor = System.Drawing.Color.Black;
            this.lblV3nMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV3nMax.ForeColor = System.Drawing.Color.Lime;
            this.lblV3nMax.Location = new System.Drawing.Point(252, 22);
            this.lblV3nMax.Name = "lblV3nMax";
            this.lblV3nMax.Size = new System.Drawing.Size(80, 22);
            this.lblV3nMax.TabIndex = 63;
            this.lblV3nMax.Text = "0";
            this.lblV3nMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLNMax
            // 
            this.lblVLNMax.BackColor = System.Drawing.Color.Black;
            this.lblVLNMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVLNMax.ForeColor = System.Drawing.Color.Lime;
            this.lblVLNMax.Location = new System.Drawing.Point(338, 22);
            this.lblVLNMax.Name = "lblVLNMax";
            this.lblVLNMax.Size = new System.Drawing.Size(80, 22);
            this.lblVLNMax.TabIndex = 64;
            this.lblVLNMax.Text = "0";
            this.lblVLNMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVLNMax.Visible = false;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 50);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(70, 22);
            this.label9.TabIndex = 65;
            this.label9.Text = "V L-L";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblV12Max
            // 
            this.lblV12Max.BackColor = System.Drawing.Color.Black;
            this.lblV12Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV12Max.ForeColor = System.Drawing.Color.Lime;
            this.lblV12Max.Location = new System.Drawing.Point(80, 50);
            this.lblV12Max.Name = "lblV12Max";
            this.lblV12Max.Size = new System.Drawing.Size(80, 22);
            this.lblV12Max.TabIndex = 66;
            this.lblV12Max.Text = "0";
            this.lblV12Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV23Max
            // 
            this.lblV23Max.BackColor = System.Drawing.Color.Black;
            this.lblV23Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV23Max.ForeColor = System.Drawing.Color.Lime;
            this.lblV23Max.Location = new System.Drawing.Point(166, 50);
            this.lblV23Max.Name = "lblV23Max";
            this.lblV23Max.Size = new System.Drawing.Size(80, 22);
            this.lblV23Max.TabIndex = 67;
            this.lblV23Max.Text = "0";
            this.lblV23Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV31Max
            // 
            this.lblV31Max.BackColor = System.Drawing.Color.Black;
            this.lblV31Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV31Max.ForeColor = System.Drawing.Color.Lime;
            this.lblV31Max.Location = new System.Drawing.Point(252, 50);
            this.lblV31Max.Name = "lblV31Max";
            this.lblV31Max.Size = new System.Drawing.Size(80, 22);
            this.lblV31Max.TabIndex = 68;
            this.lblV31Max.Text = "0";
            this.lblV31Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLLMax
            // 
            this.lblVLLMax.BackColor = System.Drawing.Color.Black;
            this.lblVLLMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVLLMax.ForeColor = System.Drawing.Color.Lime;
            this.lblVLLMax.Location = new System.Drawing.Point(338, 50);
            this.lblVLLMax.Name = "lblVLLMax";
            this.lblVLLMax.Size = new System.Drawing.Size(80, 22);
            this.lblVLLMax.TabIndex = 69;
            this.lblVLLMax.Text = "0";
            this.lblVLLMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVLLMax.Visible = false;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(8, 78);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(70, 22);
            this.label17.TabIndex = 70;
            this.label17.Text = "Frequency";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFreqMax
            // 
            this.lblFreqMax.BackColor = System.Drawing.Color.Black;
            this.lblFreqMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFreqMax.ForeColor = System.Drawing.Color.Lime;
            this.lblFreqMax.Location = new System.Drawing.Point(80, 78);
            this.lblFreqMax.Name = "lblFreqMax";
            this.lblFreqMax.Size = new System.Drawing.Size(80, 22);
            this.lblFreqMax.TabIndex = 71;
            this.lblFreqMax.Text = "0";
            this.lblFreqMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(8, 106);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(70, 22);
            this.label10.TabIndex = 72;
            this.label10.Text = "THD V (%)";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThdV1Max
            // 
            this.lblThdV1Max.BackColor = System.Drawing.Color.Black;
            this.lblThdV1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV1Max.Location = new System.Drawing.Point(80, 106);
            this.lblThdV1Max.Name = "lblThdV1Max";
            this.lblThdV1Max.Size = new System.Drawing.Size(80, 22);
            this.lblThdV1Max.TabIndex = 73;
            this.lblThdV1Max.Text = "0";
            this.lblThdV1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdV2Max
            // 
            this.lblThdV2Max.BackColor = System.Drawing.Color.Black;
            this.lblThdV2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV2Max.Location = new System.Drawing.Point(166, 106);
            this.lblThdV2Max.Name = "lblThdV2Max";
            this.lblThdV2Max.Size = new System.Drawing.Size(80, 22);
            this.lblThdV2Max.TabIndex = 74;
            this.lblThdV2Max.Text = "0";
            this.lblThdV2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdV3Max
            // 
            this.lblThdV3Max.BackColor = System.Drawing.Color.Black;
            this.lblThdV3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV3Max.Location = new System.Drawing.Point(252, 106);
            this.lblThdV3Max.Name = "lblThdV3Max";
            this.lblThdV3Max.Size = new System.Drawing.Size(80, 22);
            this.lblThdV3Max.TabIndex = 75;
            this.lblThdV3Max.Text = "0";
            this.lblThdV3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox6
            // 
            this.groupBox6.Location = new System.Drawing.Point(6, 160);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(430, 142);
            this.groupBox6.TabIndex = 76;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Current (A)";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(8, 22);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(70, 22);
            this.label23.TabIndex = 77;
            this.label23.Text = "I";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblI1Max
            // 
            this.lblI1Max.BackColor = System.Drawing.Color.Black;
            this.lblI1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblI1Max.Location = new System.Drawing.Point(80, 22);
            this.lblI1Max.Name = "lblI1Max";
            this.lblI1Max.Size = new System.Drawing.Size(80, 22);
            this.lblI1Max.TabIndex = 78;
            this.lblI1Max.Text = "0";
            this.lblI1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblI2Max
            // 
            this.lblI2Max.BackColor = System.Drawing.Color.Black;
            this.lblI2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblI2Max.Location = new System.Drawing.Point(166, 22);
            this.lblI2Max.Name = "lblI2Max";
            this.lblI2Max.Size = new System.Drawing.Size(80, 22);
            this.lblI2Max.TabIndex = 79;
            this.lblI2Max.Text = "0";
            this.lblI2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblI3Max
            // 
            this.lblI3Max.BackColor = System.Drawing.Color.Black;
            this.lblI3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblI3Max.Location = new System.Drawing.Point(252, 22);
            this.lblI3Max.Name = "lblI3Max";
            this.lblI3Max.Size = new System.Drawing.Size(80, 22);
            this.lblI3Max.TabIndex = 80;
            this.lblI3Max.Text = "0";
            this.lblI3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIsysMax
            // 
            this.lblIsysMax.BackColor = System.Drawing.Color.Black;
            this.lblIsysMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIsysMax.ForeColor = System.Drawing.Color.Lime;
            this.lblIsysMax.Location = new System.Drawing.Point(338, 22);
            this.lblIsysMax.Name = "lblIsysMax";
            this.lblIsysMax.Size = new System.Drawing.Size(80, 22);
            this.lblIsysMax.TabIndex = 81;
            this.lblIsysMax.Text = "0";
            this.lblIsysMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIsysMax.Visible = false;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(8, 50);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(70, 22);
            this.label24.TabIndex = 82;
            this.label24.Text = "In";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInMax
            // 
            this.lblInMax.BackColor = System.Drawing.Color.Black;
            this.lblInMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInMax.ForeColor = System.Drawing.Color.Lime;
            this.lblInMax.Location = new System.Drawing.Point(80, 50);
            this.lblInMax.Name = "lblInMax";
            this.lblInMax.Size = new System.Drawing.Size(80, 22);
            this.lblInMax.TabIndex = 83;
            this.lblInMax.Text = "0";
            this.lblInMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(8, 78);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(70, 22);
            this.label29.TabIndex = 84;
            this.label29.Text = "THD I (%)";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThdI1Max
            // 
            this.lblThdI1Max.BackColor = System.Drawing.Color.Black;
            this.lblThdI1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI1Max.Location = new System.Drawing.Point(80, 78);
            this.lblThdI1Max.Name = "lblThdI1Max";
            this.lblThdI1Max.Size = new System.Drawing.Size(80, 22);
            this.lblThdI1Max.TabIndex = 85;
            this.lblThdI1Max.Text = "0";
            this.lblThdI1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdI2Max
            // 
            this.lblThdI2Max.BackColor = System.Drawing.Color.Black;
            this.lblThdI2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI2Max.Location = new System.Drawing.Point(166, 78);
            this.lblThdI2Max.Name = "lblThdI2Max";
            this.lblThdI2Max.Size = new System.Drawing.Size(80, 22);
            this.lblThdI2Max.TabIndex = 86;
            this.lblThdI2Max.Text = "0";
            this.lblThdI2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdI3Max
            // 
            this.lblThdI3Max.BackColor = System.Drawing.Color.Black;
            this.lblThdI3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI3Max.Location = new System.Drawing.Point(252, 78);
            this.lblThdI3Max.Name = "lblThdI3Max";
            this.lblThdI3Max.Size = new System.Drawing.Size(80, 22);
            this.lblThdI3Max.TabIndex = 87;
            this.lblThdI3Max.Text = "0";
            this.lblThdI3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(8, 106);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(70, 22);
            this.label30.TabIndex = 88;
            this.label30.Text = "Demand";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDemandMax
            // 
            this.lblDemandMax.BackColor = System.Drawing.Color.Black;
            this.lblDemandMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDemandMax.ForeColor = System.Drawing.Color.Lime;
            this.lblDemandMax.Location = new System.Drawing.Point(80, 106);
            this.lblDemandMax.Name = "lblDemandMax";
            this.lblDemandMax.Size = new System.Drawing.Size(80, 22);
            this.lblDemandMax.TabIndex = 89;
            this.lblDemandMax.Text = "0";
            this.lblDemandMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox7
            // 
            this.groupBox7.Location = new System.Drawing.Point(442, 6);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(430, 164);
            this.groupBox7.TabIndex = 90;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Power";
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(8, 44);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(70, 22);
            this.label31.TabIndex = 91;
            this.label31.Text = "kW";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKW1Max
            // 
            this.lblKW1Max.BackColor = System.Drawing.Color.Black;
            this.lblKW1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKW1Max.Location = new System.Drawing.Point(80, 44);
            this.lblKW1Max.Name = "lblKW1Max";
            this.lblKW1Max.Size = new System.Drawing.Size(80, 22);
            this.lblKW1Max.TabIndex = 92;
            this.lblKW1Max.Text = "0";
            this.lblKW1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW2Max
            // 
            this.lblKW2Max.BackColor = System.Drawing.Color.Black;
            this.lblKW2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKW2Max.Location = new System.Drawing.Point(166, 44);
            this.lblKW2Max.Name = "lblKW2Max";
            this.lblKW2Max.Size = new System.Drawing.Size(80, 22);
            this.lblKW2Max.TabIndex = 93;
            this.lblKW2Max.Text = "0";
            this.lblKW2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW3Max
            // 
            this.lblKW3Max.BackColor = System.Drawing.Color.Black;
            this.lblKW3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKW3Max.Location = new System.Drawing.Point(252, 44);
            this.lblKW3Max.Name = "lblKW3Max";
            this.lblKW3Max.Size = new System.Drawing.Size(80, 22);
            this.lblKW3Max.TabIndex = 94;
            this.lblKW3Max.Text = "0";
            this.lblKW3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKWMax
            // 
            this.lblKWMax.BackColor = System.Drawing.Color.Black;
            this.lblKWMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKWMax.ForeColor = System.Drawing.Color.Lime;
            this.lblKWMax.Location = new System.Drawing.Point(338, 44);
            this.lblKWMax.Name = "lblKWMax";
            this.lblKWMax.Size = new System.Drawing.Size(80, 22);
            this.lblKWMax.TabIndex = 95;
            this.lblKWMax.Text = "0";
            this.lblKWMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(8, 72);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(70, 22);
            this.label32.TabIndex = 96;
            this.label32.Text = "kVar";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKVar1Max
            // 
            this.lblKVar1Max.BackColor = System.Drawing.Color.Black;
            this.lblKVar1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar1Max.Location = new System.Drawing.Point(80, 72);
            this.lblKVar1Max.Name = "lblKVar1Max";
            this.lblKVar1Max.Size = new System.Drawing.Size(80, 22);
            this.lblKVar1Max.TabIndex = 97;
            this.lblKVar1Max.Text = "0";
            this.lblKVar1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar2Max
            // 
            this.lblKVar2Max.BackColor = System.Drawing.Color.Black;
            this.lblKVar2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar2Max.Location = new System.Drawing.Point(166, 72);
            this.lblKVar2Max.Name = "lblKVar2Max";
            this.lblKVar2Max.Size = new System.Drawing.Size(80, 22);
            this.lblKVar2Max.TabIndex = 98;
            this.lblKVar2Max.Text = "0";
            this.lblKVar2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar3Max
            // 
            this.lblKVar3Max.BackColor = System.Drawing.Color.Black;
            this.lblKVar3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar3Max.Location = new System.Drawing.Point(252, 72);
            this.lblKVar3Max.Name = "lblKVar3Max";
            this.lblKVar3Max.Size = new System.Drawing.Size(80, 22);
            this.lblKVar3Max.TabIndex = 99;
            this.lblKVar3Max.Text = "0";
            this.lblKVar3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVarMax
            // 
            this.lblKVarMax.BackColor = System.Drawing.Color.Black;
            this.lblKVarMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVarMax.ForeColor = System.Drawing.Color.Lime;
            this.lblKVarMax.Location = new System.Drawing.Point(338, 72);
            this.lblKVarMax.Name = "lblKVarMax";
            this.lblKVarMax.Size = new System.Drawing.Size(80, 22);
            this.lblKVarMax.TabIndex = 100;
            this.lblKVarMax.Text = "0";
            this.lblKVarMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(8, 100);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 22);
            this.label33.TabIndex = 101;
            this.label33.Text = "kVA";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKVA1Max
            // 
            this.lblKVA1Max.BackColor = System.Drawing.Color.Black;
            this.lblKVA1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA1Max.Location = new System.Drawing.Point(80, 100);
            this.lblKVA1Max.Name = "lblKVA1Max";
            this.lblKVA1Max.Size = new System.Drawing.Size(80, 22);
            this.lblKVA1Max.TabIndex = 102;
            this.lblKVA1Max.Text = "0";
            this.lblKVA1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA2Max
            // 
            this.lblKVA2Max.BackColor = System.Drawing.Color.Black;
            this.lblKVA2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA2Max.Location = new System.Drawing.Point(166, 100);
            this.lblKVA2Max.Name = "lblKVA2Max";
            this.lblKVA2Max.Size = new System.Drawing.Size(80, 22);
            this.lblKVA2Max.TabIndex = 103;
            this.lblKVA2Max.Text = "0";
            this.lblKVA2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA3Max
            // 
            this.lblKVA3Max.BackColor = System.Drawing.Color.Black;
            this.lblKVA3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA3Max.Location = new System.Drawing.Point(252, 100);
            this.lblKVA3Max.Name = "lblKVA3Max";
            this.lblKVA3Max.Size = new System.Drawing.Size(80, 22);
            this.lblKVA3Max.TabIndex = 104;
            this.lblKVA3Max.Text = "0";
            this.lblKVA3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVAMax
            // 
            this.lblKVAMax.BackColor = System.Drawing.Color.Black;
            this.lblKVAMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVAMax.ForeColor = System.Drawing.Color.Lime;
            this.lblKVAMax.Location = new System.Drawing.Point(338, 100);
            this.lblKVAMax.Name = "lblKVAMax";
            this.lblKVAMax.Size = new System.Drawing.Size(80, 22);
            this.lblKVAMax.TabIndex = 105;
            this.lblKVAMax.Text = "0";
            this.lblKVAMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(8, 128);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(70, 22);
            this.label37.TabIndex = 106;
            this.label37.Text = "PF";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPF1Max
            // 
            this.lblPF1Max.BackColor = System.Drawing.Color.Black;
            this.lblPF1Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF1Max.ForeColor = System.Drawing.Color.Lime;
            this.lblPF1Max.Location = new System.Drawing.Point(80, 128);
            this.lblPF1Max.Name = "lblPF1Max";
            this.lblPF1Max.Size = new System.Drawing.Size(80, 22);
            this.lblPF1Max.TabIndex = 107;
            this.lblPF1Max.Text = "0";
            this.lblPF1Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF2Max
            // 
            this.lblPF2Max.BackColor = System.Drawing.Color.Black;
            this.lblPF2Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF2Max.ForeColor = System.Drawing.Color.Lime;
            this.lblPF2Max.Location = new System.Drawing.Point(166, 128);
            this.lblPF2Max.Name = "lblPF2Max";
            this.lblPF2Max.Size = new System.Drawing.Size(80, 22);
            this.lblPF2Max.TabIndex = 108;
            this.lblPF2Max.Text = "0";
            this.lblPF2Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF3Max
            // 
            this.lblPF3Max.BackColor = System.Drawing.Color.Black;
            this.lblPF3Max.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF3Max.ForeColor = System.Drawing.Color.Lime;
            this.lblPF3Max.Location = new System.Drawing.Point(252, 128);
            this.lblPF3Max.Name = "lblPF3Max";
            this.lblPF3Max.Size = new System.Drawing.Size(80, 22);
            this.lblPF3Max.TabIndex = 109;
            this.lblPF3Max.Text = "0";
            this.lblPF3Max.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPFMax
            // 
            this.lblPFMax.BackColor = System.Drawing.Color.Black;
            this.lblPFMax.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPFMax.ForeColor = System.Drawing.Color.Lime;
            this.lblPFMax.Location = new System.Drawing.Point(338, 128);
            this.lblPFMax.Name = "lblPFMax";
            this.lblPFMax.Size = new System.Drawing.Size(80, 22);
            this.lblPFMax.TabIndex = 110;
            this.lblPFMax.Text = "0";
            this.lblPFMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox10
            // 
            this.groupBox10.Location = new System.Drawing.Point(6, 6);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(430, 142);
            this.groupBox10.TabIndex = 111;
            this.groupBox10.TabStop = false;
            this.groupBox10.Text = "Voltage (V)";
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(8, 22);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(70, 22);
            this.label42.TabIndex = 112;
            this.label42.Text = "V L-N";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblV1nMin
            // 
            this.lblV1nMin.BackColor = System.Drawing.Color.Black;
            this.lblV1nMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV1nMin.ForeColor = System.Drawing.Color.Lime;
            this.lblV1nMin.Location = new System.Drawing.Point(80, 22);
            this.lblV1nMin.Name = "lblV1nMin";
            this.lblV1nMin.Size = new System.Drawing.Size(80, 22);
            this.lblV1nMin.TabIndex = 113;
            this.lblV1nMin.Text = "0";
            this.lblV1nMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV2nMin
            // 
            this.lblV2nMin.BackColor = System.Drawing.Color.Black;
            this.lblV2nMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV2nMin.ForeColor = System.Drawing.Color.Lime;
            this.lblV2nMin.Location = new System.Drawing.Point(166, 22);
            this.lblV2nMin.Name = "lblV2nMin";
            this.lblV2nMin.Size = new System.Drawing.Size(80, 22);
            this.lblV2nMin.TabIndex = 114;
            this.lblV2nMin.Text = "0";
            this.lblV2nMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV3nMin
            // 
            this.lblV3nMin.BackColor = System.Drawing.Color.Black;
            this.lblV3nMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV3nMin.ForeColor = System.Drawing.Color.Lime;
            this.lblV3nMin.Location = new System.Drawing.Point(252, 22);
            this.lblV3nMin.Name = "lblV3nMin";
            this.lblV3nMin.Size = new System.Drawing.Size(80, 22);
            this.lblV3nMin.TabIndex = 115;
            this.lblV3nMin.Text = "0";
            this.lblV3nMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLNMin
            // 
            this.lblVLNMin.BackColor = System.Drawing.Color.Black;
            this.lblVLNMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVLNMin.ForeColor = System.Drawing.Color.Lime;
            this.lblVLNMin.Location = new System.Drawing.Point(338, 22);
            this.lblVLNMin.Name = "lblVLNMin";
            this.lblVLNMin.Size = new System.Drawing.Size(80, 22);
            this.lblVLNMin.TabIndex = 116;
            this.lblVLNMin.Text = "0";
            this.lblVLNMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVLNMin.Visible = false;
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(8, 50);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(70, 22);
            this.label43.TabIndex = 117;
            this.label43.Text = "V L-L";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblV12Min
            // 
            this.lblV12Min.BackColor = System.Drawing.Color.Black;
            this.lblV12Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV12Min.ForeColor = System.Drawing.Color.Lime;
            this.lblV12Min.Location = new System.Drawing.Point(80, 50);
            this.lblV12Min.Name = "lblV12Min";
            this.lblV12Min.Size = new System.Drawing.Size(80, 22);
            this.lblV12Min.TabIndex = 118;
            this.lblV12Min.Text = "0";
            this.lblV12Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV23Min
            // 
            this.lblV23Min.BackColor = System.Drawing.Color.Black;
            this.lblV23Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV23Min.ForeColor = System.Drawing.Color.Lime;
            this.lblV23Min.Location = new System.Drawing.Point(166, 50);
            this.lblV23Min.Name = "lblV23Min";
            this.lblV23Min.Size = new System.Drawing.Size(80, 22);
            this.lblV23Min.TabIndex = 119;
            this.lblV23Min.Text = "0";
            this.lblV23Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblV31Min
            // 
            this.lblV31Min.BackColor = System.Drawing.Color.Black;
            this.lblV31Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblV31Min.ForeColor = System.Drawing.Color.Lime;
            this.lblV31Min.Location = new System.Drawing.Point(252, 50);
            this.lblV31Min.Name = "lblV31Min";
            this.lblV31Min.Size = new System.Drawing.Size(80, 22);
            this.lblV31Min.TabIndex = 120;
            this.lblV31Min.Text = "0";
            this.lblV31Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVLLMin
            // 
            this.lblVLLMin.BackColor = System.Drawing.Color.Black;
            this.lblVLLMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblVLLMin.ForeColor = System.Drawing.Color.Lime;
            this.lblVLLMin.Location = new System.Drawing.Point(338, 50);
            this.lblVLLMin.Name = "lblVLLMin";
            this.lblVLLMin.Size = new System.Drawing.Size(80, 22);
            this.lblVLLMin.TabIndex = 121;
            this.lblVLLMin.Text = "0";
            this.lblVLLMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVLLMin.Visible = false;
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(8, 78);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(70, 22);
            this.label57.TabIndex = 122;
            this.label57.Text = "Frequency";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblFreqMin
            // 
            this.lblFreqMin.BackColor = System.Drawing.Color.Black;
            this.lblFreqMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblFreqMin.ForeColor = System.Drawing.Color.Lime;
            this.lblFreqMin.Location = new System.Drawing.Point(80, 78);
            this.lblFreqMin.Name = "lblFreqMin";
            this.lblFreqMin.Size = new System.Drawing.Size(80, 22);
            this.lblFreqMin.TabIndex = 123;
            this.lblFreqMin.Text = "0";
            this.lblFreqMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(8, 106);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(70, 22);
            this.label58.TabIndex = 124;
            this.label58.Text = "THD V (%)";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThdV1Min
            // 
            this.lblThdV1Min.BackColor = System.Drawing.Color.Black;
            this.lblThdV1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV1Min.Location = new System.Drawing.Point(80, 106);
            this.lblThdV1Min.Name = "lblThdV1Min";
            this.lblThdV1Min.Size = new System.Drawing.Size(80, 22);
            this.lblThdV1Min.TabIndex = 125;
            this.lblThdV1Min.Text = "0";
            this.lblThdV1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdV2Min
            // 
            this.lblThdV2Min.BackColor = System.Drawing.Color.Black;
            this.lblThdV2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV2Min.Location = new System.Drawing.Point(166, 106);
            this.lblThdV2Min.Name = "lblThdV2Min";
            this.lblThdV2Min.Size = new System.Drawing.Size(80, 22);
            this.lblThdV2Min.TabIndex = 126;
            this.lblThdV2Min.Text = "0";
            this.lblThdV2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdV3Min
            // 
            this.lblThdV3Min.BackColor = System.Drawing.Color.Black;
            this.lblThdV3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdV3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblThdV3Min.Location = new System.Drawing.Point(252, 106);
            this.lblThdV3Min.Name = "lblThdV3Min";
            this.lblThdV3Min.Size = new System.Drawing.Size(80, 22);
            this.lblThdV3Min.TabIndex = 127;
            this.lblThdV3Min.Text = "0";
            this.lblThdV3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox9
            // 
            this.groupBox9.Location = new System.Drawing.Point(6, 160);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(430, 142);
            this.groupBox9.TabIndex = 128;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Current (A)";
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(8, 22);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(70, 22);
            this.label65.TabIndex = 129;
            this.label65.Text = "I";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblI1Min
            // 
            this.lblI1Min.BackColor = System.Drawing.Color.Black;
            this.lblI1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblI1Min.Location = new System.Drawing.Point(80, 22);
            this.lblI1Min.Name = "lblI1Min";
            this.lblI1Min.Size = new System.Drawing.Size(80, 22);
            this.lblI1Min.TabIndex = 130;
            this.lblI1Min.Text = "0";
            this.lblI1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblI2Min
            // 
            this.lblI2Min.BackColor = System.Drawing.Color.Black;
            this.lblI2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblI2Min.Location = new System.Drawing.Point(166, 22);
            this.lblI2Min.Name = "lblI2Min";
            this.lblI2Min.Size = new System.Drawing.Size(80, 22);
            this.lblI2Min.TabIndex = 131;
            this.lblI2Min.Text = "0";
            this.lblI2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblI3Min
            // 
            this.lblI3Min.BackColor = System.Drawing.Color.Black;
            this.lblI3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblI3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblI3Min.Location = new System.Drawing.Point(252, 22);
            this.lblI3Min.Name = "lblI3Min";
            this.lblI3Min.Size = new System.Drawing.Size(80, 22);
            this.lblI3Min.TabIndex = 132;
            this.lblI3Min.Text = "0";
            this.lblI3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblIsysMin
            // 
            this.lblIsysMin.BackColor = System.Drawing.Color.Black;
            this.lblIsysMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblIsysMin.ForeColor = System.Drawing.Color.Lime;
            this.lblIsysMin.Location = new System.Drawing.Point(338, 22);
            this.lblIsysMin.Name = "lblIsysMin";
            this.lblIsysMin.Size = new System.Drawing.Size(80, 22);
            this.lblIsysMin.TabIndex = 133;
            this.lblIsysMin.Text = "0";
            this.lblIsysMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblIsysMin.Visible = false;
            // 
            // label66
            // 
            this.label66.Location = new System.Drawing.Point(8, 50);
            this.label66.Name = "label66";
            this.label66.Size = new System.Drawing.Size(70, 22);
            this.label66.TabIndex = 134;
            this.label66.Text = "In";
            this.label66.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInMin
            // 
            this.lblInMin.BackColor = System.Drawing.Color.Black;
            this.lblInMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInMin.ForeColor = System.Drawing.Color.Lime;
            this.lblInMin.Location = new System.Drawing.Point(80, 50);
            this.lblInMin.Name = "lblInMin";
            this.lblInMin.Size = new System.Drawing.Size(80, 22);
            this.lblInMin.TabIndex = 135;
            this.lblInMin.Text = "0";
            this.lblInMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label79
            // 
            this.label79.Location = new System.Drawing.Point(8, 78);
            this.label79.Name = "label79";
            this.label79.Size = new System.Drawing.Size(70, 22);
            this.label79.TabIndex = 136;
            this.label79.Text = "THD I (%)";
            this.label79.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThdI1Min
            // 
            this.lblThdI1Min.BackColor = System.Drawing.Color.Black;
            this.lblThdI1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI1Min.Location = new System.Drawing.Point(80, 78);
            this.lblThdI1Min.Name = "lblThdI1Min";
            this.lblThdI1Min.Size = new System.Drawing.Size(80, 22);
            this.lblThdI1Min.TabIndex = 137;
            this.lblThdI1Min.Text = "0";
            this.lblThdI1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdI2Min
            // 
            this.lblThdI2Min.BackColor = System.Drawing.Color.Black;
            this.lblThdI2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI2Min.Location = new System.Drawing.Point(166, 78);
            this.lblThdI2Min.Name = "lblThdI2Min";
            this.lblThdI2Min.Size = new System.Drawing.Size(80, 22);
            this.lblThdI2Min.TabIndex = 138;
            this.lblThdI2Min.Text = "0";
            this.lblThdI2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblThdI3Min
            // 
            this.lblThdI3Min.BackColor = System.Drawing.Color.Black;
            this.lblThdI3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblThdI3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblThdI3Min.Location = new System.Drawing.Point(252, 78);
            this.lblThdI3Min.Name = "lblThdI3Min";
            this.lblThdI3Min.Size = new System.Drawing.Size(80, 22);
            this.lblThdI3Min.TabIndex = 139;
            this.lblThdI3Min.Text = "0";
            this.lblThdI3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label80
            // 
            this.label80.Location = new System.Drawing.Point(8, 106);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(70, 22);
            this.label80.TabIndex = 140;
            this.label80.Text = "Demand";
            this.label80.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDemandMin
            // 
            this.lblDemandMin.BackColor = System.Drawing.Color.Black;
            this.lblDemandMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblDemandMin.ForeColor = System.Drawing.Color.Lime;
            this.lblDemandMin.Location = new System.Drawing.Point(80, 106);
            this.lblDemandMin.Name = "lblDemandMin";
            this.lblDemandMin.Size = new System.Drawing.Size(80, 22);
            this.lblDemandMin.TabIndex = 141;
            this.lblDemandMin.Text = "0";
            this.lblDemandMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // groupBox8
            // 
            this.groupBox8.Location = new System.Drawing.Point(442, 6);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(430, 164);
            this.groupBox8.TabIndex = 142;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Power";
            // 
            // label85
            // 
            this.label85.Location = new System.Drawing.Point(8, 44);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(70, 22);
            this.label85.TabIndex = 143;
            this.label85.Text = "kW";
            this.label85.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKW1Min
            // 
            this.lblKW1Min.BackColor = System.Drawing.Color.Black;
            this.lblKW1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKW1Min.Location = new System.Drawing.Point(80, 44);
            this.lblKW1Min.Name = "lblKW1Min";
            this.lblKW1Min.Size = new System.Drawing.Size(80, 22);
            this.lblKW1Min.TabIndex = 144;
            this.lblKW1Min.Text = "0";
            this.lblKW1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW2Min
            // 
            this.lblKW2Min.BackColor = System.Drawing.Color.Black;
            this.lblKW2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKW2Min.Location = new System.Drawing.Point(166, 44);
            this.lblKW2Min.Name = "lblKW2Min";
            this.lblKW2Min.Size = new System.Drawing.Size(80, 22);
            this.lblKW2Min.TabIndex = 145;
            this.lblKW2Min.Text = "0";
            this.lblKW2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKW3Min
            // 
            this.lblKW3Min.BackColor = System.Drawing.Color.Black;
            this.lblKW3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKW3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKW3Min.Location = new System.Drawing.Point(252, 44);
            this.lblKW3Min.Name = "lblKW3Min";
            this.lblKW3Min.Size = new System.Drawing.Size(80, 22);
            this.lblKW3Min.TabIndex = 146;
            this.lblKW3Min.Text = "0";
            this.lblKW3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKWMin
            // 
            this.lblKWMin.BackColor = System.Drawing.Color.Black;
            this.lblKWMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKWMin.ForeColor = System.Drawing.Color.Lime;
            this.lblKWMin.Location = new System.Drawing.Point(338, 44);
            this.lblKWMin.Name = "lblKWMin";
            this.lblKWMin.Size = new System.Drawing.Size(80, 22);
            this.lblKWMin.TabIndex = 147;
            this.lblKWMin.Text = "0";
            this.lblKWMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label86
            // 
            this.label86.Location = new System.Drawing.Point(8, 72);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(70, 22);
            this.label86.TabIndex = 148;
            this.label86.Text = "kVar";
            this.label86.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKVar1Min
            // 
            this.lblKVar1Min.BackColor = System.Drawing.Color.Black;
            this.lblKVar1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar1Min.Location = new System.Drawing.Point(80, 72);
            this.lblKVar1Min.Name = "lblKVar1Min";
            this.lblKVar1Min.Size = new System.Drawing.Size(80, 22);
            this.lblKVar1Min.TabIndex = 149;
            this.lblKVar1Min.Text = "0";
            this.lblKVar1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar2Min
            // 
            this.lblKVar2Min.BackColor = System.Drawing.Color.Black;
            this.lblKVar2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar2Min.Location = new System.Drawing.Point(166, 72);
            this.lblKVar2Min.Name = "lblKVar2Min";
            this.lblKVar2Min.Size = new System.Drawing.Size(80, 22);
            this.lblKVar2Min.TabIndex = 150;
            this.lblKVar2Min.Text = "0";
            this.lblKVar2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVar3Min
            // 
            this.lblKVar3Min.BackColor = System.Drawing.Color.Black;
            this.lblKVar3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVar3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKVar3Min.Location = new System.Drawing.Point(252, 72);
            this.lblKVar3Min.Name = "lblKVar3Min";
            this.lblKVar3Min.Size = new System.Drawing.Size(80, 22);
            this.lblKVar3Min.TabIndex = 151;
            this.lblKVar3Min.Text = "0";
            this.lblKVar3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVarMin
            // 
            this.lblKVarMin.BackColor = System.Drawing.Color.Black;
            this.lblKVarMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVarMin.ForeColor = System.Drawing.Color.Lime;
            this.lblKVarMin.Location = new System.Drawing.Point(338, 72);
            this.lblKVarMin.Name = "lblKVarMin";
            this.lblKVarMin.Size = new System.Drawing.Size(80, 22);
            this.lblKVarMin.TabIndex = 152;
            this.lblKVarMin.Text = "0";
            this.lblKVarMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label90
            // 
            this.label90.Location = new System.Drawing.Point(8, 100);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(70, 22);
            this.label90.TabIndex = 153;
            this.label90.Text = "kVA";
            this.label90.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblKVA1Min
            // 
            this.lblKVA1Min.BackColor = System.Drawing.Color.Black;
            this.lblKVA1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA1Min.Location = new System.Drawing.Point(80, 100);
            this.lblKVA1Min.Name = "lblKVA1Min";
            this.lblKVA1Min.Size = new System.Drawing.Size(80, 22);
            this.lblKVA1Min.TabIndex = 154;
            this.lblKVA1Min.Text = "0";
            this.lblKVA1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA2Min
            // 
            this.lblKVA2Min.BackColor = System.Drawing.Color.Black;
            this.lblKVA2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA2Min.Location = new System.Drawing.Point(166, 100);
            this.lblKVA2Min.Name = "lblKVA2Min";
            this.lblKVA2Min.Size = new System.Drawing.Size(80, 22);
            this.lblKVA2Min.TabIndex = 155;
            this.lblKVA2Min.Text = "0";
            this.lblKVA2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVA3Min
            // 
            this.lblKVA3Min.BackColor = System.Drawing.Color.Black;
            this.lblKVA3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVA3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblKVA3Min.Location = new System.Drawing.Point(252, 100);
            this.lblKVA3Min.Name = "lblKVA3Min";
            this.lblKVA3Min.Size = new System.Drawing.Size(80, 22);
            this.lblKVA3Min.TabIndex = 156;
            this.lblKVA3Min.Text = "0";
            this.lblKVA3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblKVAMin
            // 
            this.lblKVAMin.BackColor = System.Drawing.Color.Black;
            this.lblKVAMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblKVAMin.ForeColor = System.Drawing.Color.Lime;
            this.lblKVAMin.Location = new System.Drawing.Point(338, 100);
            this.lblKVAMin.Name = "lblKVAMin";
            this.lblKVAMin.Size = new System.Drawing.Size(80, 22);
            this.lblKVAMin.TabIndex = 157;
            this.lblKVAMin.Text = "0";
            this.lblKVAMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label95
            // 
            this.label95.Location = new System.Drawing.Point(8, 128);
            this.label95.Name = "label95";
            this.label95.Size = new System.Drawing.Size(70, 22);
            this.label95.TabIndex = 158;
            this.label95.Text = "PF";
            this.label95.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPF1Min
            // 
            this.lblPF1Min.BackColor = System.Drawing.Color.Black;
            this.lblPF1Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF1Min.ForeColor = System.Drawing.Color.Lime;
            this.lblPF1Min.Location = new System.Drawing.Point(80, 128);
            this.lblPF1Min.Name = "lblPF1Min";
            this.lblPF1Min.Size = new System.Drawing.Size(80, 22);
            this.lblPF1Min.TabIndex = 159;
            this.lblPF1Min.Text = "0";
            this.lblPF1Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF2Min
            // 
            this.lblPF2Min.BackColor = System.Drawing.Color.Black;
            this.lblPF2Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF2Min.ForeColor = System.Drawing.Color.Lime;
            this.lblPF2Min.Location = new System.Drawing.Point(166, 128);
            this.lblPF2Min.Name = "lblPF2Min";
            this.lblPF2Min.Size = new System.Drawing.Size(80, 22);
            this.lblPF2Min.TabIndex = 160;
            this.lblPF2Min.Text = "0";
            this.lblPF2Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPF3Min
            // 
            this.lblPF3Min.BackColor = System.Drawing.Color.Black;
            this.lblPF3Min.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPF3Min.ForeColor = System.Drawing.Color.Lime;
            this.lblPF3Min.Location = new System.Drawing.Point(252, 128);
            this.lblPF3Min.Name = "lblPF3Min";
            this.lblPF3Min.Size = new System.Drawing.Size(80, 22);
            this.lblPF3Min.TabIndex = 161;
            this.lblPF3Min.Text = "0";
            this.lblPF3Min.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPFMin
            // 
            this.lblPFMin.BackColor = System.Drawing.Color.Black;
            this.lblPFMin.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblPFMin.ForeColor = System.Drawing.Color.Lime;
            this.lblPFMin.Location = new System.Drawing.Point(338, 128);
            this.lblPFMin.Name = "lblPFMin";
            this.lblPFMin.Size = new System.Drawing.Size(80, 22);
            this.lblPFMin.TabIndex = 162;
            this.lblPFMin.Text = "0";
            this.lblPFMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeVolt1
            // 
            this.gaugeVolt1.Location = new System.Drawing.Point(6, 6);
            this.gaugeVolt1.MaxValue = 450F;
            this.gaugeVolt1.Name = "gaugeVolt1";
            this.gaugeVolt1.ScaleLinesMajorStepValue = 45F;
            this.gaugeVolt1.Size = new System.Drawing.Size(140, 140);
            this.gaugeVolt1.TabIndex = 163;
            // 
            // lblGaugeV1
            // 
            this.lblGaugeV1.BackColor = System.Drawing.Color.Black;
            this.lblGaugeV1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeV1.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeV1.Location = new System.Drawing.Point(36, 146);
            this.lblGaugeV1.Name = "lblGaugeV1";
            this.lblGaugeV1.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeV1.TabIndex = 164;
            this.lblGaugeV1.Text = "0";
            this.lblGaugeV1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeVolt2
            // 
            this.gaugeVolt2.Location = new System.Drawing.Point(196, 6);
            this.gaugeVolt2.MaxValue = 450F;
            this.gaugeVolt2.Name = "gaugeVolt2";
            this.gaugeVolt2.ScaleLinesMajorStepValue = 45F;
            this.gaugeVolt2.Size = new System.Drawing.Size(140, 140);
            this.gaugeVolt2.TabIndex = 165;
            // 
            // lblGaugeV2
            // 
            this.lblGaugeV2.BackColor = System.Drawing.Color.Black;
            this.lblGaugeV2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeV2.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeV2.Location = new System.Drawing.Point(226, 146);
            this.lblGaugeV2.Name = "lblGaugeV2";
            this.lblGaugeV2.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeV2.TabIndex = 166;
            this.lblGaugeV2.Text = "0";
            this.lblGaugeV2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeVolt3
            // 
            this.gaugeVolt3.Location = new System.Drawing.Point(386, 6);
            this.gaugeVolt3.MaxValue = 450F;
            this.gaugeVolt3.Name = "gaugeVolt3";
            this.gaugeVolt3.ScaleLinesMajorStepValue = 45F;
            this.gaugeVolt3.Size = new System.Drawing.Size(140, 140);
            this.gaugeVolt3.TabIndex = 167;
            // 
            // lblGaugeV3
            // 
            this.lblGaugeV3.BackColor = System.Drawing.Color.Black;
            this.lblGaugeV3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeV3.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeV3.Location = new System.Drawing.Point(416, 146);
            this.lblGaugeV3.Name = "lblGaugeV3";
            this.lblGaugeV3.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeV3.TabIndex = 168;
            this.lblGaugeV3.Text = "0";
            this.lblGaugeV3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeA1
            // 
            this.gaugeA1.Location = new System.Drawing.Point(6, 176);
            this.gaugeA1.MaxValue = 500F;
            this.gaugeA1.Name = "gaugeA1";
            this.gaugeA1.ScaleLinesMajorStepValue = 50F;
            this.gaugeA1.Size = new System.Drawing.Size(140, 140);
            this.gaugeA1.TabIndex = 169;
            // 
            // lblGaugeA1
            // 
            this.lblGaugeA1.BackColor = System.Drawing.Color.Black;
            this.lblGaugeA1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeA1.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeA1.Location = new System.Drawing.Point(36, 316);
            this.lblGaugeA1.Name = "lblGaugeA1";
            this.lblGaugeA1.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeA1.TabIndex = 170;
            this.lblGaugeA1.Text = "0";
            this.lblGaugeA1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeA2
            // 
            this.gaugeA2.Location = new System.Drawing.Point(196, 176);
            this.gaugeA2.MaxValue = 500F;
            this.gaugeA2.Name = "gaugeA2";
            this.gaugeA2.ScaleLinesMajorStepValue = 50F;
            this.gaugeA2.Size = new System.Drawing.Size(140, 140);
            this.gaugeA2.TabIndex = 171;
            // 
            // lblGaugeA2
            // 
            this.lblGaugeA2.BackColor = System.Drawing.Color.Black;
            this.lblGaugeA2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeA2.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeA2.Location = new System.Drawing.Point(226, 316);
            this.lblGaugeA2.Name = "lblGaugeA2";
            this.lblGaugeA2.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeA2.TabIndex = 172;
            this.lblGaugeA2.Text = "0";
            this.lblGaugeA2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeA3
            // 
            this.gaugeA3.Location = new System.Drawing.Point(386, 176);
            this.gaugeA3.MaxValue = 500F;
            this.gaugeA3.Name = "gaugeA3";
            this.gaugeA3.ScaleLinesMajorStepValue = 50F;
            this.gaugeA3.Size = new System.Drawing.Size(140, 140);
            this.gaugeA3.TabIndex = 173;
            // 
            // lblGaugeA3
            // 
            this.lblGaugeA3.BackColor = System.Drawing.Color.Black;
            this.lblGaugeA3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeA3.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeA3.Location = new System.Drawing.Point(416, 316);
            this.lblGaugeA3.Name = "lblGaugeA3";
            this.lblGaugeA3.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeA3.TabIndex = 174;
            this.lblGaugeA3.Text = "0";
            this.lblGaugeA3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeKw1
            // 
            this.gaugeKw1.Location = new System.Drawing.Point(6, 346);
            this.gaugeKw1.MaxValue = 100F;
            this.gaugeKw1.Name = "gaugeKw1";
            this.gaugeKw1.ScaleLinesMajorStepValue = 10F;
            this.gaugeKw1.Size = new System.Drawing.Size(140, 140);
            this.gaugeKw1.TabIndex = 175;
            // 
            // lblGaugeW1
            // 
            this.lblGaugeW1.BackColor = System.Drawing.Color.Black;
            this.lblGaugeW1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeW1.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeW1.Location = new System.Drawing.Point(36, 486);
            this.lblGaugeW1.Name = "lblGaugeW1";
            this.lblGaugeW1.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeW1.TabIndex = 176;
            this.lblGaugeW1.Text = "0";
            this.lblGaugeW1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeKw2
            // 
            this.gaugeKw2.Location = new System.Drawing.Point(196, 346);
            this.gaugeKw2.MaxValue = 100F;
            this.gaugeKw2.Name = "gaugeKw2";
            this.gaugeKw2.ScaleLinesMajorStepValue = 10F;
            this.gaugeKw2.Size = new System.Drawing.Size(140, 140);
            this.gaugeKw2.TabIndex = 177;
            // 
            // lblGaugeW2
            // 
            this.lblGaugeW2.BackColor = System.Drawing.Color.Black;
            this.lblGaugeW2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeW2.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeW2.Location = new System.Drawing.Point(226, 486);
            this.lblGaugeW2.Name = "lblGaugeW2";
            this.lblGaugeW2.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeW2.TabIndex = 178;
            this.lblGaugeW2.Text = "0";
            this.lblGaugeW2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gaugeKw3
            // 
            this.gaugeKw3.Location = new System.Drawing.Point(386, 346);
            this.gaugeKw3.MaxValue = 100F;
            this.gaugeKw3.Name = "gaugeKw3";
            this.gaugeKw3.ScaleLinesMajorStepValue = 10F;
            this.gaugeKw3.Size = new System.Drawing.Size(140, 140);
            this.gaugeKw3.TabIndex = 179;
            // 
            // lblGaugeW3
            // 
            this.lblGaugeW3.BackColor = System.Drawing.Color.Black;
            this.lblGaugeW3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblGaugeW3.ForeColor = System.Drawing.Color.Lime;
            this.lblGaugeW3.Location = new System.Drawing.Point(416, 486);
            this.lblGaugeW3.Name = "lblGaugeW3";
            this.lblGaugeW3.Size = new System.Drawing.Size(80, 22);
            this.lblGaugeW3.TabIndex = 180;
            this.lblGaugeW3.Text = "0";
            this.lblGaugeW3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(590, 20);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 22);
            this.label7.TabIndex = 181;
            this.label7.Text = "Max Volt";
            // 
            // numMaxVolt
            // 
            this.numMaxVolt.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMaxVolt.Location = new System.Drawing.Point(590, 44);
            this.numMaxVolt.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMaxVolt.Name = "numMaxVolt";
            this.numMaxVolt.Size = new System.Drawing.Size(100, 22);
            this.numMaxVolt.TabIndex = 182;
            this.numMaxVolt.ValueChanged += new System.EventHandler(this.numMaxVolt_ValueChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(590, 80);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(100, 22);
            this.label8.TabIndex = 183;
            this.label8.Text = "Max Current";
            // 
            // numMaxCurrent
            // 
            this.numMaxCurrent.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMaxCurrent.Location = new System.Drawing.Point(590, 104);
            this.numMaxCurrent.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMaxCurrent.Name = "numMaxCurrent";
            this.numMaxCurrent.Size = new System.Drawing.Size(100, 22);
            this.numMaxCurrent.TabIndex = 184;
            this.numMaxCurrent.ValueChanged += new System.EventHandler(this.numMaxCurrent_ValueChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(590, 140);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(100, 22);
            this.label12.TabIndex = 185;
            this.label12.Text = "Max kW";
            // 
            // numMaxkW
            // 
            this.numMaxkW.Increment = new decimal(new int[] { 10, 0, 0, 0 });
            this.numMaxkW.Location = new System.Drawing.Point(590, 164);
            this.numMaxkW.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numMaxkW.Name = "numMaxkW";
            this.numMaxkW.Size = new System.Drawing.Size(100, 22);
            this.numMaxkW.TabIndex = 186;
            this.numMaxkW.ValueChanged += new System.EventHandler(this.numMaxkW_ValueChanged);
            // 
            // label96
            // 
            this.label96.Location = new System.Drawing.Point(80, 18);
            this.label96.Name = "label96";
            this.label96.Size = new System.Drawing.Size(80, 22);
            this.label96.TabIndex = 187;
            this.label96.Text = "L1";
            this.label96.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label97
            // 
            this.label97.Location = new System.Drawing.Point(166, 18);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(80, 22);
            this.label97.TabIndex = 188;
            this.label97.Text = "L2";
            this.label97.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label98
            // 
            this.label98.Location = new System.Drawing.Point(252, 18);
            this.label98.Name = "label98";
            this.label98.Size = new System.Drawing.Size(80, 22);
            this.label98.TabIndex = 189;
            this.label98.Text = "L3";
            this.label98.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label99
            // 
            this.label99.Location = new System.Drawing.Point(338, 18);
            this.label99.Name = "label99";
            this.label99.Size = new System.Drawing.Size(80, 22);
            this.label99.TabIndex = 190;
            this.label99.Text = "Total";
            this.label99.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label100
            // 
            this.label100.Location = new System.Drawing.Point(80, 18);
            this.label100.Name = "label100";
            this.label100.Size = new System.Drawing.Size(80, 22);
            this.label100.TabIndex = 191;
            this.label100.Text = "L1";
            this.label100.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label104
            // 
            this.label104.Location = new System.Drawing.Point(166, 18);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(80, 22);
            this.label104.TabIndex = 192;
            this.label104.Text = "L2";
            this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label112
            // 
            this.label112.Location = new System.Drawing.Point(252, 18);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(80, 22);
            this.label112.TabIndex = 193;
            this.label112.Text = "L3";
            this.label112.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label113
            // 
            this.label113.Location = new System.Drawing.Point(338, 18);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(80, 22);
            this.label113.TabIndex = 194;
            this.label113.Text = "Total";
            this.label113.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label114
            // 
            this.label114.Location = new System.Drawing.Point(80, 18);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(80, 22);
            this.label114.TabIndex = 195;
            this.label114.Text = "L1";
            this.label114.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(166, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(80, 22);
            this.label4.TabIndex = 196;
            this.label4.Text = "L2";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(252, 18);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(80, 22);
            this.label18.TabIndex = 197;
            this.label18.Text = "L3";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(338, 18);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(80, 22);
            this.label20.TabIndex = 198;
            this.label20.Text = "Total";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // MonitoringUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1184, 661);
            this.Controls.Add(this.panel3);
            this.Name = "MonitoringUI";
            this.Text = "Monitoring";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MonitoringUI_FormClosing);
            this.Load += new System.EventHandler(this.MonitoringUI_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numMaxVolt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxCurrent)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMaxkW)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMeter)).EndInit();
            this.groupBox9.ResumeLayout(false);
            this.groupBox8.ResumeLayout(false);
            this.groupBox7.ResumeLayout(false);
            this.groupBox6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox10.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
