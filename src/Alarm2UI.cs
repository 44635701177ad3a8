/*
 * Lets the user manage alarm definitions in an upper grid and watch logged alarm events in a lower
 * list. On load it binds the grid to every alarm, fills the list with 30 log rows, subscribes to
 * GlobalCommon.OnAlarm and reads the sound setting from the registry; the handler is removed again
 * when the form closes. Each raised alarm is marshalled to the UI thread when needed, and its log
 * row is appended to the list. Add, edit and delete reload the grid from AlarmList after a change,
 * while Clear, Export and the sound checkbox act on the event log and the registry.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ZedGraph;
using ITCAT.CATCommon;

#endregion

namespace velleTo
{
	public class Alarm2UI : Form
	{
		private System.ComponentModel.IContainer components = null;
		private SplitContainer splitContainer1;
		private DataGridView gridAlarm;
		private Panel panel1;
		private Button btnAdd;
		private Panel panel2;
		private Panel panel3;
		private Button btnClear;
		private CheckBox chAlarmSound;
		private DataGridViewTextBoxColumn Column8;
		private DataGridViewLinkColumn Column1;
		private DataGridViewLinkColumn Column2;
		private DataGridViewTextBoxColumn Column3;
		private DataGridViewTextBoxColumn Column4;
		private DataGridViewTextBoxColumn Column5;
		private DataGridViewTextBoxColumn Column6;
		private DataGridViewTextBoxColumn Column11;
		private DataGridViewTextBoxColumn Column7;
		private DataGridViewTextBoxColumn Column12;
		private Button btnExport;
		private ListView lstAlarm;
		private ColumnHeader columnHeader1;
		private ColumnHeader columnHeader2;
		private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
		private ColumnHeader columnHeader5;
		private ColumnHeader columnHeader6;

		/// <summary>
		/// Matches UpdateDataGridCallback so that Control.Invoke can run it on the UI thread.
		/// </summary>
		private delegate void UpdateDataGridDelegate(MessageAlarm pMsgAlarm);

		public Alarm2UI()
		{
			InitializeComponent();
            GlobalCommon.changeFont(this);
		}

		#region Events

		private void AlarmUI_Load(object sender, EventArgs e)
		{
			// Turned off before DataSource is set, so only the designer columns appear, each bound
			// through its DataPropertyName.
			gridAlarm.AutoGenerateColumns = false;
			gridAlarm.DataSource = new AlarmList().openAll();
			DataTable m_dt;
			ListViewItem m_lstItem;

			// Each row is inserted at index 0, so the list shows the table's rows in reverse
			// order; the live callback appends at the end instead.
			m_dt = new TranslogList().openLatest(30);
			lstAlarm.Items.Clear();
			foreach (DataRow myRow in m_dt.Rows)
			{
				m_lstItem = new ListViewItem(
					CATConvert.ToDateTime( myRow["LogDate"]).ToString("dd/MM/yyyy HH:mm:ss"));
				m_lstItem.SubItems.Add(myRow["MeterName"].ToString());
                m_lstItem.SubItems.Add(myRow["ValueTypeName"].ToString());
				m_lstItem.SubItems.Add(CATConvert.ToDecimal(myRow["AlarmSetpoint"]).ToString("#,##0.00"));
                m_lstItem.SubItems.Add(CATConvert.ToDecimal(myRow["AlarmValue"]).ToString("#,##0.00"));

                // Any AlarmType outside the three handled values gets no Type sub-item and keeps
                // the list's white text.
                if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmHi)
                {
                    m_lstItem.ForeColor = Color.Red;
                    m_lstItem.SubItems.Add("High");
                }
                else if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmLo)
                {
                    m_lstItem.ForeColor = Color.Yellow;
                    m_lstItem.SubItems.Add("Low");
                }
                else if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmNormal)
                {
                    m_lstItem.ForeColor = Color.Green;
                    m_lstItem.SubItems.Add("Normal");
                }
				
				lstAlarm.Items.Insert(0, m_lstItem);
			}

			// Subscribed here rather than in the constructor, and balanced by the removal in
			// AlarmUI_FormClosed.
			GlobalCommon.OnAlarm += new GlobalCommon.AlarmHandler(GlobalCommon_OnAlarm);

			// Setting Checked here can raise chAlarmSound_CheckedChanged, which writes the same
			// value back to the registry.
			chAlarmSound.Checked = CATConvert.ToInt(RegistryMgr.GetRegistry(
				"MCS_ABB", "AlarmSound")) == 1;
		}

		private void AlarmUI_FormClosed(object sender, FormClosedEventArgs e)
		{
			// Removal works with a fresh delegate because delegates compare equal by target and
			// method.
			GlobalCommon.OnAlarm -= new GlobalCommon.AlarmHandler(GlobalCommon_OnAlarm);
		}

		void GlobalCommon_OnAlarm(object myObject, AlarmArgs myArgs)
		{
			// OnAlarm may be raised off the UI thread; Invoke blocks the raising thread until the
			// list has been updated.
			if (lstAlarm.InvokeRequired)
			{
				lstAlarm.Invoke(new UpdateDataGridDelegate(UpdateDataGridCallback), myArgs.MsgAlarm);
			}
			else
			{
				UpdateDataGridCallback( myArgs.MsgAlarm);
			}
		}

		private void gridAlarm_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			try
			{
				// A negative row index means the header row was clicked.
				if (e.RowIndex < 0
					)
				{
					return;
				}
				// Column 0 is the hidden AlarmID column, so the id is read before deciding which
				// link was hit.
				int alarmID = CATConvert.ToInt(gridAlarm[0, e.RowIndex].Value);

				// Indices 1 and 2 are the Edit and Delete link columns, in the order set by
				// Columns.AddRange in InitializeComponent.
				if (e.ColumnIndex == 1
					)
				{
					AlarmEditUI editUI = new AlarmEditUI(alarmID);

					if (editUI.ShowDialog() == DialogResult.OK
						)
					{
						gridAlarm.DataSource = new AlarmList().openAll();
					}
					
					return;
				}

				if (e.ColumnIndex == 2
					)
				{
					if (MessageBox.Show("Do you want to delete ?", "Confirm",
						MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes
					   )
					{
						//Remove in Global Alarms then Delete in DB
						if (GlobalCommon._Alarms.ContainsKey(alarmID)
							)
						{
							GlobalCommon._Alarms.Remove(alarmID);
						}

						// The grid is reloaded only after the database delete, so a failing delete
						// leaves the grid unchanged and goes to ErrorMgr.
						new Alarm(alarmID).delete();
						this.gridAlarm.DataSource = new AlarmList().openAll();
					}

					return;
				}
			}
			catch (Exception ex)
			{
				ErrorMgr.Handle(ex);
			}
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			// The parameterless AlarmEditUI is the add path; the grid reloads only when the dialog
			// returns OK.
			AlarmEditUI editUI = new AlarmEditUI();

			if (editUI.ShowDialog() == DialogResult.OK
				)
			{
				gridAlarm.DataSource = new AlarmList().openAll();
			}
		}

		private void btnRefresh_Click(object sender, EventArgs e)
		{
		}

		#endregion

		/// <summary>
		/// Loads the log rows for the alarm's TranslogID, appends each one at the bottom and
		/// scrolls to it.
		/// </summary>
		private void UpdateDataGridCallback( MessageAlarm pMsgAlarm)
		{
			DataTable m_dt;
			ListViewItem m_lstItem;

			m_dt = new TranslogList().openByID(pMsgAlarm.TranslogID);

			foreach (DataRow myRow in m_dt.Rows)
			{
				m_lstItem = new ListViewItem(
					CATConvert.ToDateTime( myRow["LogDate"]).ToString("dd/MM/yyyy HH:mm:ss"));
				m_lstItem.SubItems.Add(myRow["MeterName"].ToString());
                m_lstItem.SubItems.Add(myRow["ValueTypeName"].ToString());
				m_lstItem.SubItems.Add(CATConvert.ToDecimal(myRow["AlarmSetpoint"]).ToString("#,##0.00"));
                m_lstItem.SubItems.Add(CATConvert.ToDecimal(myRow["AlarmValue"]).ToString("#,##0.00"));

                if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmHi)
                {
                    m_lstItem.ForeColor = Color.Red;
                    m_lstItem.SubItems.Add("High");
                }
                else if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmLo)
                {
                    m_lstItem.ForeColor = Color.Yellow;
                    m_lstItem.SubItems.Add("Low");
                }
                else if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmNormal)
                {
                    m_lstItem.ForeColor = Color.Green;
                    m_lstItem.SubItems.Add("Normal");
                }
				
				lstAlarm.Items.Add(m_lstItem);
				lstAlarm.Items[lstAlarm.Items.Count-1].EnsureVisible();
			}

			// Removes at most one item per call, from the top. For example, 1001 items drop to
			// 1000, so the cap holds only while each call adds a single row.
			if (lstAlarm.Items.Count > 1000)
			{
				lstAlarm.Items.RemoveAt(0);
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Deletes every log record in the database before emptying the list; the alarm
			// definitions in the grid are not touched.
			new Translog().deleteAll();
			lstAlarm.Items.Clear();
		}

		private void chAlarmSound_CheckedChanged(object sender, EventArgs e)
		{
			if (chAlarmSound.Checked)
			{
				// Stored as the text "1" or "0", which AlarmUI_Load reads back and compares with
				// 1.
				RegistryMgr.SetRegistry("MCS_ABB", "AlarmSound", "1");
			}
			else
			{
				RegistryMgr.SetRegistry("MCS_ABB", "AlarmSound", "0");
			}
		}

        private void btnExport_Click(object sender, EventArgs e)
        {
            StreamWriter m_StreamWriter = null;
            try
            {
                SaveFileDialog m_SaveFileDialog = new SaveFileDialog();
                DataTable m_dt;

                // The file is written with tab separators, and every line, the header included,
                // ends with a tab before the newline.
                m_SaveFileDialog.Filter = "CSV files (*.csv)|*.csv";

                if (m_SaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    // The false argument overwrites any existing file, and Encoding.Unicode writes
                    // UTF-16.
                    m_StreamWriter = new StreamWriter( m_SaveFileDialog.FileName, false, Encoding.Unicode);

                    // The very large limit makes openLatest return every logged event for the
                    // export.
                    m_dt = new TranslogList().openLatest(999999999);
                    m_StreamWriter.Write("Date Time");
                    m_StreamWriter.Write("\t");
                    m_StreamWriter.Write("Meter");
                    m_StreamWriter.Write("\t");
                    m_StreamWriter.Write("Value Type");
                    m_StreamWriter.Write("\t");
                    m_StreamWriter.Write("Set Point");
                    m_StreamWriter.Write("\t");
                    m_StreamWriter.Write("Valve");
                    m_StreamWriter.Write("\t");
                    m_StreamWriter.Write("Type");
                    m_StreamWriter.Write("\t");
                    m_StreamWriter.Write(m_StreamWriter.NewLine);

                    foreach (DataRow myRow in m_dt.Rows)
                    {
                        // Raw ToString values are written here, not the date and number formats
                        // used in the on-screen list.
                        m_StreamWriter.Write(myRow["LogDate"].ToString());
                        m_StreamWriter.Write("\t");
                        m_StreamWriter.Write(myRow["MeterName"].ToString());
                        m_StreamWriter.Write("\t");
                        m_StreamWriter.Write(myRow["ValueTypeName"].ToString());
                        m_StreamWriter.Write("\t");
                        m_StreamWriter.Write(myRow["AlarmSetpoint"].ToString());
                        m_StreamWriter.Write("\t");
                        m_StreamWriter.Write(myRow["AlarmValue"].ToString());
                        m_StreamWriter.Write("\t");

                        if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmHi)
                        {
                            m_StreamWriter.Write("High");
                        }
                        else if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmLo)
                        {
                            m_StreamWriter.Write("Low");
                        }
                        else if (CATConvert.ToInt(myRow["AlarmType"]) == (int)enumAlarmType.AlarmNormal)
                        {
                            m_StreamWriter.Write("Normal");
                        }

                        m_StreamWriter.Write("\t");
                        m_StreamWriter.Write(m_StreamWriter.NewLine);
                    }

                    // Closed before the success message so that the file is complete when the user
                    // is told.
                    m_StreamWriter.Close();

                    MessageBox.Show("Export Event alarm to '" + m_SaveFileDialog.FileName + "' Successfully.");
                }
            }
            catch (Exception ex)
            {
                Cursor.Current = Cursors.Default;
                // The writer is null when the failure happened before the file was opened.
                if (m_StreamWriter != null)
                    m_StreamWriter.Close();
                ErrorMgr.Handle(ex);
            }
            finally
            {
                // Runs on every path, including when the dialog is cancelled.
                Cursor.Current = Cursors.Default;
            }
        }

		protected override void Dispose(bool disposing)
		{
			// Only managed components are released, and only when called from Dispose rather than
			// from a finaliser.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order of the grid columns in AddRange fixes the indices that
		/// gridAlarm_CellContentClick tests.
		/// </summary>
		private void InitializeComponent()
		{
			DataGridViewCellStyle highAlarmStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle highHysteresisStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle lowAlarmStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle lowHysteresisStyle = new DataGridViewCellStyle();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Alarm2UI));
			this.splitContainer1 = new SplitContainer();
			this.gridAlarm = new DataGridView();
			this.Column8 = new DataGridViewTextBoxColumn();
			this.Column1 = new DataGridViewLinkColumn();
			this.Column2 = new DataGridViewLinkColumn();
			this.Column3 = new DataGridViewTextBoxColumn();
			this.Column4 = new DataGridViewTextBoxColumn();
			this.Column5 = new DataGridViewTextBoxColumn();
			this.Column6 = new DataGridViewTextBoxColumn();
			this.Column11 = new DataGridViewTextBoxColumn();
			this.Column7 = new DataGridViewTextBoxColumn();
			this.Column12 = new DataGridViewTextBoxColumn();
			this.panel1 = new Panel();
			this.btnAdd = new Button();
			this.lstAlarm = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader6 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader5 = new ColumnHeader();
			this.panel2 = new Panel();
			this.btnExport = new Button();
			this.panel3 = new Panel();
			this.chAlarmSound = new CheckBox();
			this.btnClear = new Button();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAlarm)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = DockStyle.Fill;
			this.splitContainer1.Location = new Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = Orientation.Horizontal;
			this.splitContainer1.Panel1.Controls.Add(this.gridAlarm);
			this.splitContainer1.Panel1.Controls.Add(this.panel1);
			this.splitContainer1.Panel2.Controls.Add(this.lstAlarm);
			this.splitContainer1.Panel2.Controls.Add(this.panel2);
			this.splitContainer1.Size = new Size(855, 547);
			this.splitContainer1.SplitterDistance = 236;
			this.splitContainer1.TabIndex = 0;
			// 
			// gridAlarm
			// 
			this.gridAlarm.AllowUserToAddRows = false;
			this.gridAlarm.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.gridAlarm.Columns.AddRange(new DataGridViewColumn[] {
				this.Column8,
				this.Column1,
				this.Column2,
				this.Column3,
				this.Column4,
				this.Column5,
				this.Column6,
				this.Column11,
				this.Column7,
				this.Column12});
			this.gridAlarm.Dock = DockStyle.Fill;
			this.gridAlarm.Location = new Point(0, 0);
			this.gridAlarm.Name = "gridAlarm";
			this.gridAlarm.RowTemplate.DefaultCellStyle.SelectionBackColor = Color.White;
			this.gridAlarm.RowTemplate.DefaultCellStyle.SelectionForeColor = Color.Black;
			this.gridAlarm.Size = new Size(855, 199);
			this.gridAlarm.TabIndex = 1;
			this.gridAlarm.CellContentClick += new DataGridViewCellEventHandler(this.gridAlarm_CellContentClick);
			// 
			// Column8
			// 
			this.Column8.DataPropertyName = "AlarmID";
			this.Column8.Frozen = true;
			this.Column8.HeaderText = "AlarmID";
			this.Column8.Name = "Column8";
			this.Column8.ReadOnly = true;
			this.Column8.Visible = false;
			// 
			// Column1
			// 
			this.Column1.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Column1.Frozen = true;
			this.Column1.HeaderText = "Edit";
			this.Column1.Name = "Column1";
			this.Column1.ReadOnly = true;
			this.Column1.Text = "edit";
			this.Column1.ToolTipText = "edit alarm";
			this.Column1.UseColumnTextForLinkValue = true;
			this.Column1.Width = 37;
			// 
			// Column2
			// 
			this.Column2.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Column2.Frozen = true;
			this.Column2.HeaderText = "Delete";
			this.Column2.Name = "Column2";
			this.Column2.ReadOnly = true;
			this.Column2.Text = "delete";
			this.Column2.ToolTipText = "delete alarm";
			this.Column2.UseColumnTextForLinkValue = true;
			this.Column2.Width = 54;
			// 
			// Column3
			// 
			this.Column3.AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
			this.Column3.DataPropertyName = "AlarmDesc";
			this.Column3.HeaderText = "Description";
			this.Column3.Name = "Column3";
			this.Column3.ReadOnly = true;
			this.Column3.Resizable = DataGridViewTriState.True;
			this.Column3.Visible = false;
			// 
			// Column4
			// 
			this.Column4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column4.DataPropertyName = "MeterName";
			this.Column4.HeaderText = "Meter Name";
			this.Column4.Name = "Column4";
			this.Column4.ReadOnly = true;
			// 
			// Column5
			// 
			this.Column5.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.Column5.DataPropertyName = "ValueTypeName";
			this.Column5.HeaderText = "Value Type";
			this.Column5.Name = "Column5";
			this.Column5.ReadOnly = true;
			// 
			// Column6
			// 
			this.Column6.DataPropertyName = "Hi";
			highAlarmStyle.Alignment = DataGridViewContentAlignment.TopRight;
			highAlarmStyle.Format = "#,##0.###";
			this.Column6.DefaultCellStyle = highAlarmStyle;
			this.Column6.HeaderText = "High Alarm";
			this.Column6.Name = "Column6";
			this.Column6.ReadOnly = true;
			// 
			// Column11
			// 
			this.Column11.DataPropertyName = "HysHiAlarm";
			highHysteresisStyle.Alignment = DataGridViewContentAlignment.TopRight;
			highHysteresisStyle.Format = "#,##0.##";
			this.Column11.DefaultCellStyle = highHysteresisStyle;
			this.Column11.HeaderText = "High Hysteresis";
			this.Column11.Name = "Column11";
			this.Column11.ReadOnly = true;
			this.Column11.Width = 117;
			// 
			// Column7
			// 
			this.Column7.DataPropertyName = "Lo";
			lowAlarmStyle.Alignment = DataGridViewContentAlignment.TopRight;
			lowAlarmStyle.Format = "#,##0.###";
			this.Column7.DefaultCellStyle = lowAlarmStyle;
			this.Column7.HeaderText = "Low Alarm";
			this.Column7.Name = "Column7";
			this.Column7.ReadOnly = true;
			// 
			// Column12
			// 
			this.Column12.DataPropertyName = "HysLoAlarm";
			lowHysteresisStyle.Alignment = DataGridViewContentAlignment.TopRight;
			lowHysteresisStyle.Format = "#,##0.##";
			this.Column12.DefaultCellStyle = lowHysteresisStyle;
			this.Column12.HeaderText = "Low Hysteresis";
			this.Column12.Name = "Column12";
			this.Column12.ReadOnly = true;
			this.Column12.Width = 114;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAdd);
			this.panel1.Dock = DockStyle.Bottom;
			this.panel1.Location = new Point(0, 199);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(855, 37);
			this.panel1.TabIndex = 0;
			// 
			// btnAdd
			// 
			this.btnAdd.BackColor = Color.FromArgb(0, 118, 183);
			this.btnAdd.BackgroundImageLayout = ImageLayout.None;
			this.btnAdd.FlatStyle = FlatStyle.Popup;
			this.btnAdd.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.btnAdd.ForeColor = Color.White;
			this.btnAdd.Location = new Point(11, 4);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new Size(80, 26);
			this.btnAdd.TabIndex = 0;
			this.btnAdd.Text = "Add";
			this.btnAdd.UseVisualStyleBackColor = false;
			this.btnAdd.Click += new EventHandler(this.btnAdd_Click);
			// 
			// lstAlarm
			// 
			this.lstAlarm.BackColor = Color.Black;
			this.lstAlarm.Columns.AddRange(new ColumnHeader[] {
				this.columnHeader1,
				this.columnHeader2,
				this.columnHeader6,
				this.columnHeader3,
				this.columnHeader4,
				this.columnHeader5});
			this.lstAlarm.Dock = DockStyle.Fill;
			this.lstAlarm.ForeColor = Color.White;
			this.lstAlarm.FullRowSelect = true;
			this.lstAlarm.Location = new Point(0, 0);
			this.lstAlarm.Name = "lstAlarm";
			this.lstAlarm.Size = new Size(855, 270);
			this.lstAlarm.TabIndex = 5;
			this.lstAlarm.UseCompatibleStateImageBehavior = false;
			this.lstAlarm.View = View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Date Time";
			this.columnHeader1.Width = 150;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Meter";
			this.columnHeader2.Width = 260;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "Value Type";
			this.columnHeader6.Width = 150;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Setpoint";
			this.columnHeader3.TextAlign = HorizontalAlignment.Right;
			this.columnHeader3.Width = 100;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Value";
			this.columnHeader4.TextAlign = HorizontalAlignment.Right;
			this.columnHeader4.Width = 100;
			// 
			// columnHeader5
			// 
			this.columnHeader5.Text = "Type";
			this.columnHeader5.Width = 100;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.btnExport);
			this.panel2.Controls.Add(this.panel3);
			this.panel2.Dock = DockStyle.Bottom;
			this.panel2.Location = new Point(0, 270);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(855, 37);
			this.panel2.TabIndex = 1;
			// 
			// btnExport
			// 
			this.btnExport.BackColor = Color.FromArgb(0, 118, 183);
			this.btnExport.BackgroundImageLayout = ImageLayout.None;
			this.btnExport.FlatStyle = FlatStyle.Popup;
			this.btnExport.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.btnExport.ForeColor = Color.White;
			this.btnExport.Location = new Point(11, 6);
			this.btnExport.Name = "btnExport";
			this.btnExport.Size = new Size(80, 26);
			this.btnExport.TabIndex = 3;
			this.btnExport.Text = "Export..";
			this.btnExport.UseVisualStyleBackColor = false;
			this.btnExport.Click += new EventHandler(this.btnExport_Click);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.chAlarmSound);
			this.panel3.Controls.Add(this.btnClear);
			this.panel3.Dock = DockStyle.Right;
			this.panel3.Location = new Point(612, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new Size(243, 37);
			this.panel3.TabIndex = 2;
			// 
			// chAlarmSound
			// 
			this.chAlarmSound.AutoSize = true;
			this.chAlarmSound.Location = new Point(15, 10);
			this.chAlarmSound.Name = "chAlarmSound";
			this.chAlarmSound.Size = new Size(104, 20);
			this.chAlarmSound.TabIndex = 2;
			this.chAlarmSound.Text = "Alarm Sound";
			this.chAlarmSound.UseVisualStyleBackColor = true;
			this.chAlarmSound.CheckedChanged += new EventHandler(this.chAlarmSound_CheckedChanged);
			// 
			// btnClear
			// 
			this.btnClear.BackColor = Color.FromArgb(0, 118, 183);
			this.btnClear.BackgroundImageLayout = ImageLayout.None;
			this.btnClear.FlatStyle = FlatStyle.Popup;
			this.btnClear.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(222)));
			this.btnClear.ForeColor = Color.White;
			this.btnClear.Location = new Point(151, 6);
			this.btnClear.Name = "btnClear";
			this.btnClear.Size = new Size(80, 26);
			this.btnClear.TabIndex = 1;
			this.btnClear.Text = "Clear";
			this.btnClear.UseVisualStyleBackColor = false;
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			// 
			// Alarm2UI
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(855, 547);
			this.Controls.Add(this.splitContainer1);
			this.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(222)));
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Alarm2UI";
			this.Text = "Alarm";
			this.Load += new EventHandler(this.AlarmUI_Load);
			this.FormClosed += new FormClosedEventHandler(this.AlarmUI_FormClosed);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAlarm)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel3.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
