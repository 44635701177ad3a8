/*
 * A Windows Forms window shows readings for the electric meter picked in a grid, refreshed by a
 * timer from record dictionaries in GlobalCommon that this form only reads, apart from its two
 * reset buttons. On load it restores the three gauge maximums from the registry, binds the active
 * meters to the grid, selects the first row and then starts the timer. Each tick looks up the
 * selected meter by the ID in the row's first cell and fills only the tab that is visible:
 * current, maximum, minimum or gauges. Changing a maximum box rescales its three gauges and writes
 * the value back to the same registry key the load reads.
 */
namespace velleTo
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Data;
	using ITCAT.CATCommon;
    using System.Data.SqlClient;
    using System.Threading;

	/// <summary>
	/// Summary description for MonitoringUI.
	/// </summary>
	public partial class MonitoringUI : System.Windows.Forms.Form
	{
		#region Constructor
		/// <summary>
		/// Only builds the designer controls; reading the registry, binding the grid and starting
		/// the timer all wait for MonitoringUI_Load.
		/// </summary>
		public MonitoringUI()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		#endregion

		#region MonitoringUI_Load
		/// <summary>
		/// Fonts are set first, then the three maximum boxes, then the grid, and the timer starts
		/// last, so the first tick already finds a bound grid with a selected row. Setting a
		/// NumericUpDown's Value raises ValueChanged when the value differs, which rescales the
		/// gauges and stores the value again.
		/// </summary>
		private void MonitoringUI_Load(object sender, System.EventArgs e)
		{
            // Set font family
            setFont();

            // A registry value that converts to 0 counts as unset and gets the fallback of 450;
            // otherwise the key is read a second time for the real value. NumericUpDown throws
            // when Value is set outside its Minimum..Maximum, so a stored value beyond the box's
            // limits fails the load here.
            if (CATConvert.ToDecimal(RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxVolt")) == 0)
                numMaxVolt.Value = 450;
            else
                numMaxVolt.Value = CATConvert.ToDecimal(RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxVolt"));
            // Same scheme for the current gauges, with a fallback of 500.
            if (CATConvert.ToDecimal(RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxCurrent")) == 0)
                numMaxCurrent.Value = 500;
            else
                numMaxCurrent.Value = CATConvert.ToDecimal(RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxCurrent"));
            // The kW fallback is the kW gauges' own maximum of 100.
            if (CATConvert.ToDecimal(RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxKw")) == 0)
                numMaxkW.Value = 100;
            else
                numMaxkW.Value = CATConvert.ToDecimal(RegistryMgr.GetRegistry("MCS_ABB", "GaugeMaxKw"));

            // The rows come from MeterList.openAllActive; the selection, timer and reset handlers
            // all read the meter ID from Cells[0], so the first grid column must hold it.
            DataTable dt = new MeterList().openAllActive();

            // With AutoGenerateColumns off, only the columns defined on the grid are shown,
            // whatever else the table holds.
            gridMeter.AutoGenerateColumns = false;
            gridMeter.DataSource = dt;
            // Selecting row 0 raises SelectionChanged, which fills the meter name and the
            // type-specific labels. With an empty table nothing is selected, and every tick skips
            // all of its work.
            if (dt.Rows.Count > 0)
                gridMeter.Rows[0].Selected = true;
            timer1.Start();
		}

        /// <summary>
        /// The walk in changeFont assigns its own sizes, so the two controls that need other sizes
        /// are set after it, where the walk can no longer overwrite them. Each control gets its own
        /// new Font object.
        /// </summary>
        private void setFont()
        {
            this.Font = new System.Drawing.Font("Helvetica Neue", 9, System.Drawing.FontStyle.Regular);
            tabPage1.Font = new System.Drawing.Font("Helvetica Neue", 9, System.Drawing.FontStyle.Regular);
            tabPage2.Font = new System.Drawing.Font("Helvetica Neue", 9, System.Drawing.FontStyle.Regular);
            tabPage3.Font = new System.Drawing.Font("Helvetica Neue", 9, System.Drawing.FontStyle.Regular);
            tabPage4.Font = new System.Drawing.Font("Helvetica Neue", 9, System.Drawing.FontStyle.Regular);
            changeFont(this);
            this.btnTableStyle.Font = new System.Drawing.Font("Helvetica Neue", 10, System.Drawing.FontStyle.Regular);
            this.lblMeterName.Font = new System.Drawing.Font("Helvetica Neue", 12, System.Drawing.FontStyle.Regular);
        }

        /// <summary>
        /// Walks the control tree depth first. Labels with a black background get 11 pt and other
        /// labels 9 pt; buttons get 10 pt; any other control keeps its font, but its children are
        /// still visited. A label inside a panel on a tab page is reached through two nested calls.
        /// </summary>
        private void changeFont(Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                if (item is System.Windows.Forms.Label)
                {
                    if (item.BackColor == System.Drawing.Color.Black)
                    {
                        item.Font = new System.Drawing.Font("Helvetica Neue", 11, System.Drawing.FontStyle.Regular);
                    }
                    else
                    {
                        item.Font = new System.Drawing.Font("Helvetica Neue", 9, System.Drawing.FontStyle.Regular);
                    }
                }
                else if (item is System.Windows.Forms.Button)
                {
                    item.Font = new System.Drawing.Font("Helvetica Neue", 10, System.Drawing.FontStyle.Regular);
                }
                if (item.Controls.Count > 0)
                {
                    changeFont(item);
                }
            }
        }

        #endregion
        
		#region gridMeter_SelectionChanged
		/// <summary>
		/// Runs on every selection change, including the one made at load. The Meter built from the
		/// row's ID supplies the name in the header label, and type 12 shows nine extra labels: the
		/// Isys, VLL and VLN values and their maximum and minimum; every other type hides them.
		/// With no row selected nothing changes, so the labels keep the previous meter's state.
		/// </summary>
		private void gridMeter_SelectionChanged(object sender, System.EventArgs e)
		{
			if (gridMeter.SelectedRows.Count > 0)
			{
				int meterID = CATConvert.ToInt(gridMeter.SelectedRows[0].Cells[0].Value);
				Meter meter = new Meter(meterID);
				lblMeterName.Text = meter.MeterName;
				if (meter.MeterTypeID == 12)
				{
					lblIsys.Visible = true;
					lblVLL.Visible = true;
					lblVLN.Visible = true;
					lblIsysMax.Visible = true;
					lblIsysMin.Visible = true;
					lblVLLMax.Visible = true;
					lblVLLMin.Visible = true;
					lblVLNMax.Visible = true;
					lblVLNMin.Visible = true;
				}
				else
				{
					lblIsys.Visible = false;
					lblVLL.Visible = false;
					lblVLN.Visible = false;
					lblIsysMax.Visible = false;
					lblIsysMin.Visible = false;
					lblVLLMax.Visible = false;
					lblVLLMin.Visible = false;
					lblVLNMax.Visible = false;
					lblVLNMin.Visible = false;
				}
			}
		}
		#endregion
		
		#region timer
		/// <summary>
		/// Only the visible tab is refreshed, so hidden tabs keep whatever values they showed last
		/// until they are selected again. Every lookup uses the meter ID taken from the selected
		/// row at the start of this tick.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				if (gridMeter.SelectedRows.Count > 0)
				{
					int meterID = CATConvert.ToInt(gridMeter.SelectedRows[0].Cells[0].Value);
                    // If the selected meter has no entry among the current records, the form
                    // closes itself and stops this tick before any label is written.
                    if (!GlobalCommon._CurRecords.ContainsKey(meterID))
                    {
                        this.Close();
                        return;
                    }
					// The status LED follows IsAccess on every tick, whichever tab is showing.
					ledStatus.Active = GlobalCommon._CurRecords[meterID].IsAccess;
					if (tabControl1.SelectedIndex == 0)
					{
						// When the meter can't be accessed, the labels show N/A instead of keeping
						// numbers from an earlier read.
						if (GlobalCommon._CurRecords[meterID].IsAccess)
						{
							//display CURRENT records
							lblDemand.Text = GlobalCommon._CurRecords[meterID].Demand.ToString("#,##0.##");
							// "#,##0.##" groups thousands and keeps at most two decimals, so
							// 1234.567 becomes "1,234.57" and 0.5 becomes "0.5"; the separators
							// follow the current culture.
							lblV1n.Text = GlobalCommon._CurRecords[meterID].U1.ToString("#,##0.##");
							lblV2n.Text = GlobalCommon._CurRecords[meterID].U2.ToString("#,##0.##");
							lblV3n.Text = GlobalCommon._CurRecords[meterID].U3.ToString("#,##0.##");
							lblVLN.Text = GlobalCommon._CurRecords[meterID].VLN.ToString("#,##0.##");
							lblV12.Text = GlobalCommon._CurRecords[meterID].U12.ToString("#,##0.##");
							lblV23.Text = GlobalCommon._CurRecords[meterID].U23.ToString("#,##0.##");
							lblV31.Text = GlobalCommon._CurRecords[meterID].U31.ToString("#,##0.##");
							lblVLL.Text = GlobalCommon._CurRecords[meterID].VLL.ToString("#,##0.##");
							lblFreq.Text = GlobalCommon._CurRecords[meterID].F.ToString("#,##0.##");
							lblI1.Text = GlobalCommon._CurRecords[meterID].I1.ToString("#,##0.##");
							lblI2.Text = GlobalCommon._CurRecords[meterID].I2.ToString("#,##0.##");
							lblI3.Text = GlobalCommon._CurRecords[meterID].I3.ToString("#,##0.##");
							lblIn.Text = GlobalCommon._CurRecords[meterID].NI.ToString("#,##0.##");
							lblIsys.Text = GlobalCommon._CurRecords[meterID].Isys.ToString("#,##0.##");
							lblKW1.Text = GlobalCommon._CurRecords[meterID].KW1.ToString("#,##0.##");
							lblKW2.Text = GlobalCommon._CurRecords[meterID].KW2.ToString("#,##0.##");
							lblKW3.Text = GlobalCommon._CurRecords[meterID].KW3.ToString("#,##0.##");
							lblKW.Text = GlobalCommon._CurRecords[meterID].KW.ToString("#,##0.##");
							lblKVA1.Text = GlobalCommon._CurRecords[meterID].KVA1.ToString("#,##0.##");
							lblKVA2.Text = GlobalCommon._CurRecords[meterID].KVA2.ToString("#,##0.##");
							lblKVA3.Text = GlobalCommon._CurRecords[meterID].KVA3.ToString("#,##0.##");
							lblKVA.Text = GlobalCommon._CurRecords[meterID].KVA.ToString("#,##0.##");
							lblKVar1.Text = GlobalCommon._CurRecords[meterID].KVar1.ToString("#,##0.##");
							lblKVar2.Text = GlobalCommon._CurRecords[meterID].KVar2.ToString("#,##0.##");
							lblKVar3.Text = GlobalCommon._CurRecords[meterID].KVar3.ToString("#,##0.##");
							lblKVar.Text = GlobalCommon._CurRecords[meterID].KVar.ToString("#,##0.##");
							lblPF1.Text = GlobalCommon._CurRecords[meterID].PF1.ToString("#,##0.##");
							lblPF2.Text = GlobalCommon._CurRecords[meterID].PF2.ToString("#,##0.##");
							lblPF3.Text = GlobalCommon._CurRecords[meterID].PF3.ToString("#,##0.##");
							lblPF.Text = GlobalCommon._CurRecords[meterID].PF.ToString("#,##0.##");
							lblkWh.Text = GlobalCommon._CurRecords[meterID].KWh_Plus.ToString("#,##0.##");
							lblkVarh.Text = GlobalCommon._CurRecords[meterID].KVarh_Plus.ToString("#,##0.##");
							lblkVAh.Text = GlobalCommon._CurRecords[meterID].KVAh.ToString("#,##0.##");
							lblThdV1.Text = GlobalCommon._CurRecords[meterID].ThdV1.ToString("#,##0.##");
							lblThdV2.Text = GlobalCommon._CurRecords[meterID].ThdV2.ToString("#,##0.##");
							lblThdV3.Text = GlobalCommon._CurRecords[meterID].ThdV3.ToString("#,##0.##");
							lblThdI1.Text = GlobalCommon._CurRecords[meterID].ThdI1.ToString("#,##0.##");
							lblThdI2.Text = GlobalCommon._CurRecords[meterID].ThdI2.ToString("#,##0.##");
							lblThdI3.Text = GlobalCommon._CurRecords[meterID].ThdI3.ToString("#,##0.##");
						}
						else
						{
							// Covers the same labels as the branch above, so none of them keeps an
							// old number when access drops.
							lblDemand.Text = "N/A";
							lblV1n.Text = "N/A";
							lblV2n.Text = "N/A";
							lblV3n.Text = "N/A";
							lblVLN.Text = "N/A";
							lblVLL.Text = "N/A";
							lblIsys.Text = "N/A";
							lblV12.Text = "N/A";
							lblV23.Text = "N/A";
							lblV31.Text = "N/A";
							lblFreq.Text = "N/A";
							lblI1.Text = "N/A";
							lblI2.Text = "N/A";
							lblI3.Text = "N/A";
							lblIn.Text = "N/A";
							lblKW1.Text = "N/A";
							lblKW2.Text = "N/A";
							lblKW3.Text = "N/A";
							lblKW.Text = "N/A";
							lblKVA1.Text = "N/A";
							lblKVA2.Text = "N/A";
							lblKVA3.Text = "N/A";
							lblKVA.Text = "N/A";
							lblKVar1.Text = "N/A";
							lblKVar2.Text = "N/A";
							lblKVar3.Text = "N/A";
							lblKVar.Text = "N/A";
							lblPF1.Text = "N/A";
							lblPF2.Text = "N/A";
							lblPF3.Text = "N/A";
							lblPF.Text = "N/A";
							lblkWh.Text = "N/A";
							lblkVarh.Text = "N/A";
							lblkVAh.Text = "N/A";
							lblThdV1.Text = "N/A";
							lblThdV2.Text = "N/A";
							lblThdV3.Text = "N/A";
							lblThdI1.Text = "N/A";
							lblThdI2.Text = "N/A";
							lblThdI3.Text = "N/A";
						}
					}
					else if (tabControl1.SelectedIndex == 1)
					{
						//display MAX records
						lblDemandMax.Text = GlobalCommon._MaxRecords[meterID].Demand.ToString("#,##0.##");
						// The maximum tab has no IsAccess check and no ContainsKey check of its
						// own; a failed lookup in _MaxRecords goes to the catch at the end of the
						// handler.
						lblV1nMax.Text = GlobalCommon._MaxRecords[meterID].U1.ToString("#,##0.##");
						lblV2nMax.Text = GlobalCommon._MaxRecords[meterID].U2.ToString("#,##0.##");
						lblV3nMax.Text = GlobalCommon._MaxRecords[meterID].U3.ToString("#,##0.##");
						lblVLNMax.Text = GlobalCommon._MaxRecords[meterID].VLN.ToString("#,##0.##");
						lblV12Max.Text = GlobalCommon._MaxRecords[meterID].U12.ToString("#,##0.##");
						lblV23Max.Text = GlobalCommon._MaxRecords[meterID].U23.ToString("#,##0.##");
						lblV31Max.Text = GlobalCommon._MaxRecords[meterID].U31.ToString("#,##0.##");
						lblVLLMax.Text = GlobalCommon._MaxRecords[meterID].VLL.ToString("#,##0.##");
						lblFreqMax.Text = GlobalCommon._MaxRecords[meterID].F.ToString("#,##0.##");
						lblI1Max.Text = GlobalCommon._MaxRecords[meterID].I1.ToString("#,##0.##");
						lblI2Max.Text = GlobalCommon._MaxRecords[meterID].I2.ToString("#,##0.##");
						lblI3Max.Text = GlobalCommon._MaxRecords[meterID].I3.ToString("#,##0.##");
						lblInMax.Text = GlobalCommon._MaxRecords[meterID].NI.ToString("#,##0.##");
						lblIsysMax.Text = GlobalCommon._MaxRecords[meterID].Isys.ToString("#,##0.##");
						lblKW1Max.Text = GlobalCommon._MaxRecords[meterID].KW1.ToString("#,##0.##");
						lblKW2Max.Text = GlobalCommon._MaxRecords[meterID].KW2.ToString("#,##0.##");
						lblKW3Max.Text = GlobalCommon._MaxRecords[meterID].KW3.ToString("#,##0.##");
						lblKWMax.Text = GlobalCommon._MaxRecords[meterID].KW.ToString("#,##0.##");
						lblKVA1Max.Text = GlobalCommon._MaxRecords[meterID].KVA1.ToString("#,##0.##");
						lblKVA2Max.Text = GlobalCommon._MaxRecords[meterID].KVA2.ToString("#,##0.##");
						lblKVA3Max.Text = GlobalCommon._MaxRecords[meterID].KVA3.ToString("#,##0.##");
						lblKVAMax.Text = GlobalCommon._MaxRecords[meterID].KVA.ToString("#,##0.##");
						lblKVar1Max.Text = GlobalCommon._MaxRecords[meterID].KVar1.ToString("#,##0.##");
						lblKVar2Max.Text = GlobalCommon._MaxRecords[meterID].KVar2.ToString("#,##0.##");
						lblKVar3Max.Text = GlobalCommon._MaxRecords[meterID].KVar3.ToString("#,##0.##");
						lblKVarMax.Text = GlobalCommon._MaxRecords[meterID].KVar.ToString("#,##0.##");
						lblPF1Max.Text = GlobalCommon._MaxRecords[meterID].PF1.ToString("#,##0.##");
						lblPF2Max.Text = GlobalCommon._MaxRecords[meterID].PF2.ToString("#,##0.##");
						lblPF3Max.Text = GlobalCommon._MaxRecords[meterID].PF3.ToString("#,##0.##");
						lblPFMax.Text = GlobalCommon._MaxRecords[meterID].PF.ToString("#,##0.##");
						lblThdV1Max.Text = GlobalCommon._MaxRecords[meterID].ThdV1.ToString("#,##0.##");
						lblThdV2Max.Text = GlobalCommon._MaxRecords[meterID].ThdV2.ToString("#,##0.##");
						lblThdV3Max.Text = GlobalCommon._MaxRecords[meterID].ThdV3.ToString("#,##0.##");
						lblThdI1Max.Text = GlobalCommon._MaxRecords[meterID].ThdI1.ToString("#,##0.##");
						lblThdI2Max.Text = GlobalCommon._MaxRecords[meterID].ThdI2.ToString("#,##0.##");
						lblThdI3Max.Text = GlobalCommon._MaxRecords[meterID].ThdI3.ToString("#,##0.##");
					}
					else if (tabControl1.SelectedIndex == 2)
					{
						//display MIN records
						lblDemandMin.Text = GlobalCommon._MinRecords[meterID].Demand.ToString("#,##0.##");
						// Mirrors the maximum tab, reading _MinRecords into the labels with the
						// Min suffix.
						lblV1nMin.Text = GlobalCommon._MinRecords[meterID].U1.ToString("#,##0.##");
						lblV2nMin.Text = GlobalCommon._MinRecords[meterID].U2.ToString("#,##0.##");
						lblV3nMin.Text = GlobalCommon._MinRecords[meterID].U3.ToString("#,##0.##");
						lblVLNMin.Text = GlobalCommon._MinRecords[meterID].VLN.ToString("#,##0.##");
						lblV12Min.Text = GlobalCommon._MinRecords[meterID].U12.ToString("#,##0.##");
						lblV23Min.Text = GlobalCommon._MinRecords[meterID].U23.ToString("#,##0.##");
						lblV31Min.Text = GlobalCommon._MinRecords[meterID].U31.ToString("#,##0.##");
						lblVLLMin.Text = GlobalCommon._MinRecords[meterID].VLL.ToString("#,##0.##");
						lblFreqMin.Text = GlobalCommon._MinRecords[meterID].F.ToString("#,##0.##");
						lblI1Min.Text = GlobalCommon._MinRecords[meterID].I1.ToString("#,##0.##");
						lblI2Min.Text = GlobalCommon._MinRecords[meterID].I2.ToString("#,##0.##");
						lblI3Min.Text = GlobalCommon._MinRecords[meterID].I3.ToString("#,##0.##");
						lblInMin.Text = GlobalCommon._MinRecords[meterID].NI.ToString("#,##0.##");
						lblIsysMin.Text = GlobalCommon._MinRecords[meterID].Isys.ToString("#,##0.##");
						lblKW1Min.Text = GlobalCommon._MinRecords[meterID].KW1.ToString("#,##0.##");
						lblKW2Min.Text = GlobalCommon._MinRecords[meterID].KW2.ToString("#,##0.##");
						lblKW3Min.Text = GlobalCommon._MinRecords[meterID].KW3.ToString("#,##0.##");
						lblKWMin.Text = GlobalCommon._MinRecords[meterID].KW.ToString("#,##0.##");
						lblKVA1Min.Text = GlobalCommon._MinRecords[meterID].KVA1.ToString("#,##0.##");
						lblKVA2Min.Text = GlobalCommon._MinRecords[meterID].KVA2.ToString("#,##0.##");
						lblKVA3Min.Text = GlobalCommon._MinRecords[meterID].KVA3.ToString("#,##0.##");
						lblKVAMin.Text = GlobalCommon._MinRecords[meterID].KVA.ToString("#,##0.##");
						lblKVar1Min.Text = GlobalCommon._MinRecords[meterID].KVar1.ToString("#,##0.##");
						lblKVar2Min.Text = GlobalCommon._MinRecords[meterID].KVar2.ToString("#,##0.##");
						lblKVar3Min.Text = GlobalCommon._MinRecords[meterID].KVar3.ToString("#,##0.##");
						lblKVarMin.Text = GlobalCommon._MinRecords[meterID].KVar.ToString("#,##0.##");
						lblPF1Min.Text = GlobalCommon._MinRecords[meterID].PF1.ToString("#,##0.##");
						lblPF2Min.Text = GlobalCommon._MinRecords[meterID].PF2.ToString("#,##0.##");
						lblPF3Min.Text = GlobalCommon._MinRecords[meterID].PF3.ToString("#,##0.##");
						lblPFMin.Text = GlobalCommon._MinRecords[meterID].PF.ToString("#,##0.##");
						lblThdV1Min.Text = GlobalCommon._MinRecords[meterID].ThdV1.ToString("#,##0.##");
						lblThdV2Min.Text = GlobalCommon._MinRecords[meterID].ThdV2.ToString("#,##0.##");
						lblThdV3Min.Text = GlobalCommon._MinRecords[meterID].ThdV3.ToString("#,##0.##");
						lblThdI1Min.Text = GlobalCommon._MinRecords[meterID].ThdI1.ToString("#,##0.##");
						lblThdI2Min.Text = GlobalCommon._MinRecords[meterID].ThdI2.ToString("#,##0.##");
						lblThdI3Min.Text = GlobalCommon._MinRecords[meterID].ThdI3.ToString("#,##0.##");
					}
					else if (tabControl1.SelectedIndex == 3)
					{
						//display GAUGE records
						gaugeVolt1.Value = (float)GlobalCommon._CurRecords[meterID].U12;
						// The gauge needles take the current values, cast to float, whether or not
						// the meter is accessible; only the text labels below switch to N/A.
						gaugeVolt2.Value = (float)GlobalCommon._CurRecords[meterID].U23;
						gaugeVolt3.Value = (float)GlobalCommon._CurRecords[meterID].U31;
						gaugeA1.Value = (float)GlobalCommon._CurRecords[meterID].I1;
						gaugeA2.Value = (float)GlobalCommon._CurRecords[meterID].I2;
						gaugeA3.Value = (float)GlobalCommon._CurRecords[meterID].I3;
						gaugeKw1.Value = (float)GlobalCommon._CurRecords[meterID].KW1;
						gaugeKw2.Value = (float)GlobalCommon._CurRecords[meterID].KW2;
						gaugeKw3.Value = (float)GlobalCommon._CurRecords[meterID].KW3;
						// The labels under the gauges use the same format as the current tab, so
						// needle and text show the same reading.
						if ( GlobalCommon._CurRecords[meterID].IsAccess)
						{
							lblGaugeV1.Text = GlobalCommon._CurRecords[meterID].U12.ToString("#,##0.##");
							lblGaugeV2.Text = GlobalCommon._CurRecords[meterID].U23.ToString("#,##0.##");
							lblGaugeV3.Text = GlobalCommon._CurRecords[meterID].U31.ToString("#,##0.##");
							lblGaugeA1.Text = GlobalCommon._CurRecords[meterID].I1.ToString("#,##0.##");
							lblGaugeA2.Text = GlobalCommon._CurRecords[meterID].I2.ToString("#,##0.##");
							lblGaugeA3.Text = GlobalCommon._CurRecords[meterID].I3.ToString("#,##0.##");
							lblGaugeW1.Text = GlobalCommon._CurRecords[meterID].KW1.ToString("#,##0.##");
							lblGaugeW2.Text = GlobalCommon._CurRecords[meterID].KW2.ToString("#,##0.##");
							lblGaugeW3.Text = GlobalCommon._CurRecords[meterID].KW3.ToString("#,##0.##");
						}
						else
						{
							lblGaugeV1.Text = "N/A";
							lblGaugeV2.Text = "N/A";
							lblGaugeV3.Text = "N/A";
							lblGaugeA1.Text = "N/A";
							lblGaugeA2.Text = "N/A";
							lblGaugeA3.Text = "N/A";
							lblGaugeW1.Text = "N/A";
							lblGaugeW2.Text = "N/A";
							lblGaugeW3.Text = "N/A";
						}
					}
				}
			}
			catch(Exception ex)
			{
				// The timer waits while the message is shown, so a failure that does not clear
				// shows one message at a time.
				timer1.Stop();
				// Only the exception message is shown; the rest of this tick's assignments are
				// skipped, and the next tick starts over from the selected row.
				MessageBox.Show(ex.Message);
				timer1.Start();
			}
		}
		#endregion

		#region MonitoringUI_FormClosing
		/// <summary>
		/// Nothing is done on closing, so the close is never cancelled here.
		/// </summary>
		private void MonitoringUI_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
		}
		#endregion MonitoringUI_FormClosing

		#region btnTableStyle_Click
		/// <summary>
		/// Goes through OpenMDI, so a second click brings the open table style window to the front
		/// instead of opening another one.
		/// </summary>
		private void btnTableStyle_Click(object sender, System.EventArgs e)
		{
			OpenMDI(new TableStyleUI());
		}
		#endregion
		
		#region OpenMDI
		/// <summary>
		/// An open child of the parent form is matched by its Name property, not by instance. When
		/// one matches, it is activated and pForm is never shown. ParentForm must be set, because
		/// its MdiChildren is read straight away.
		/// </summary>
		private void OpenMDI(Form pForm)
		{
			Form f = null;
			foreach (Form f1 in this.ParentForm.MdiChildren)
			{
				if (f1.Name == pForm.Name)
				{
					f = f1;
					break;
				}
			}

			if (f == null)
			{
				// MdiParent is set before Show, so the new form opens inside the parent window.
				pForm.MdiParent = this.ParentForm;
				pForm.Show();
			}
			else
				f.Activate();
		}
		#endregion
		
		#region ChangeGaugeMaxVolt
		private void numMaxVolt_ValueChanged(object sender, System.EventArgs e)
		{
			// All three volt gauges share one scale from 0 to the chosen maximum, and range 0 is
			// stretched to cover the whole scale.
			gaugeVolt1.MaxValue = (float)this.numMaxVolt.Value;
			gaugeVolt1.MinValue = 0;
			// The major scale step is a tenth of the maximum, giving ten major divisions: a
			// maximum of 450 gives a step of 45.
			gaugeVolt1.ScaleLinesMajorStepValue = (float)(this.numMaxVolt.Value/10);
			gaugeVolt1.Range_Idx = 0;
			gaugeVolt1.RangeEndValue = gaugeVolt1.MaxValue;

			gaugeVolt2.MaxValue = (float)this.numMaxVolt.Value;
			gaugeVolt2.MinValue = 0;
			gaugeVolt2.ScaleLinesMajorStepValue = (float)(this.numMaxVolt.Value/10);
			gaugeVolt2.Range_Idx = 0;
			gaugeVolt2.RangeEndValue = gaugeVolt2.MaxValue;

			gaugeVolt3.MaxValue = (float)this.numMaxVolt.Value;
			gaugeVolt3.MinValue = 0;
			gaugeVolt3.ScaleLinesMajorStepValue = (float)(this.numMaxVolt.Value/10);
			gaugeVolt3.Range_Idx = 0;
			gaugeVolt3.RangeEndValue = gaugeVolt3.MaxValue;

			// The decimal is stored as text in the current culture's format, and the load reads it
			// back through CATConvert.ToDecimal.
			RegistryMgr.SetRegistry("MCS_ABB", "GaugeMaxVolt", this.numMaxVolt.Value.ToString());
		}
		#endregion
		
		#region ChangeGaugeMaxCurrent
		/// <summary>
		/// Same scheme as the volt gauges for the three current gauges: the default 500 gives a
		/// major step of 50.
		/// </summary>
		private void numMaxCurrent_ValueChanged(object sender, System.EventArgs e)
		{
			gaugeA1.MaxValue = (float)this.numMaxCurrent.Value;
			gaugeA1.MinValue = 0;
			gaugeA1.ScaleLinesMajorStepValue = (float)(this.numMaxCurrent.Value/10);
			gaugeA1.Range_Idx = 0;
			gaugeA1.RangeEndValue = gaugeA1.MaxValue;
			
			gaugeA2.MaxValue = (float)this.numMaxCurrent.Value;
			gaugeA2.MinValue = 0;
			gaugeA2.ScaleLinesMajorStepValue = (float)(this.numMaxCurrent.Value/10);
			gaugeA2.Range_Idx = 0;
			gaugeA2.RangeEndValue = gaugeA1.MaxValue;

			gaugeA3.MaxValue = (float)this.numMaxCurrent.Value;
			gaugeA3.MinValue = 0;
			gaugeA3.ScaleLinesMajorStepValue = (float)(this.numMaxCurrent.Value/10);
			gaugeA3.Range_Idx = 0;
			gaugeA3.RangeEndValue = gaugeA1.MaxValue;

			// Written to the key that the load reads for the current maximum.
			RegistryMgr.SetRegistry("MCS_ABB", "GaugeMaxCurrent", this.numMaxCurrent.Value.ToString());
		}
		#endregion
		
		#region ChangeGaugeMaxkW
		/// <summary>
		/// Same scheme for the three kW gauges: the default 100 gives a major step of 10.
		/// </summary>
		private void numMaxkW_ValueChanged(object sender, System.EventArgs e)
		{
			gaugeKw1.MaxValue = (float)this.numMaxkW.Value;
			gaugeKw1.MinValue = 0;
			gaugeKw1.ScaleLinesMajorStepValue = (float)(this.numMaxkW.Value/10);
			gaugeKw1.Range_Idx = 0;
			gaugeKw1.RangeEndValue = gaugeKw1.MaxValue;

			gaugeKw2.MaxValue = (float)this.numMaxkW.Value;
			gaugeKw2.MinValue = 0;
			gaugeKw2.ScaleLinesMajorStepValue = (float)(this.numMaxkW.Value/10);
			gaugeKw2.Range_Idx = 0;
			gaugeKw2.RangeEndValue = gaugeKw2.MaxValue;

			gaugeKw3.MaxValue = (float)this.numMaxkW.Value;
			gaugeKw3.MinValue = 0;
			gaugeKw3.ScaleLinesMajorStepValue = (float)(this.numMaxkW.Value/10);
			gaugeKw3.Range_Idx = 0;
			gaugeKw3.RangeEndValue = gaugeKw3.MaxValue;
			// Written to the key that the load reads for the kW maximum.
			RegistryMgr.SetRegistry("MCS_ABB", "GaugeMaxKw", this.numMaxkW.Value.ToString());
		}
		#endregion
		
		#region tabControl1_DrawItem
		/// <summary>
		/// Draws each tab header itself. The selected tab gets a fill of RGB (0, 118, 183) with
		/// white text; the others use the back and fore colours passed in the event. Every font,
		/// brush and format created here is disposed before the method returns.
		/// </summary>
		private void tabControl1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
                Font tabFont = new System.Drawing.Font("Helvetica Neue", 10, System.Drawing.FontStyle.Regular);
              
				Brush backBrush = new SolidBrush(Color.FromArgb(0, 118, 183));
				Brush foreBrush;
				if (e.Index == this.tabControl1.SelectedIndex)
					foreBrush = Brushes.White;
				else 
				{
					// The blue brush made above is disposed before it is replaced, so only the
					// brush that is actually used is left to dispose below.
					backBrush.Dispose();
					backBrush = new SolidBrush(e.BackColor);
					foreBrush = new SolidBrush(e.ForeColor);
				}
				// e.Index picks the tab page whose caption is drawn in this call.
				string tabName = this.tabControl1.TabPages[e.Index].Text;
				StringFormat sf = new StringFormat();
				sf.Alignment = StringAlignment.Center;
				e.Graphics.FillRectangle(backBrush, e.Bounds);
				Rectangle r = e.Bounds;
				// The text box moves 3 pixels down and loses 3 pixels of height, so the caption
				// sits lower without going past the bottom of the tab. The center alignment only
				// applies horizontally.
				r = new Rectangle(r.X, r.Y + 3, r.Width, r.Height - 3);
				e.Graphics.DrawString(tabName, tabFont, foreBrush, r, sf);
				sf.Dispose();
				// Brushes.White is a shared brush owned by the framework, so it is left alone; the
				// fore brush is disposed only in the other branch, where it was created here.
				if (e.Index == this.tabControl1.SelectedIndex)
				{
					tabFont.Dispose();
					backBrush.Dispose();
				}
				else
				{
					tabFont.Dispose();
					backBrush.Dispose();
					foreBrush.Dispose();
				}
			}	
			catch (Exception ex)
			{
				// An error while drawing is shown in a message box.
				System.Windows.Forms.MessageBox.Show(ex.Message,"Error Occured",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
			}	
		}
		#endregion

		#region btnResetMax_Click
		/// <summary>
		/// Sets every column except ReadTime to 0 in row 0 of the selected meter's maximum record.
		/// The column names come from that meter's current record, so both tables must use the same
		/// names. Each pass of the outer loop writes the same cells for meterID.
		/// </summary>
		private void btnResetMax_Click(object sender, System.EventArgs e)
		{
			if (gridMeter.SelectedRows.Count > 0)
			{
				int meterID = CATConvert.ToInt(gridMeter.SelectedRows[0].Cells[0].Value);
				foreach (StorageRecord item in GlobalCommon._CurRecords.Values)
				{
					foreach(System.Data.DataColumn col in GlobalCommon._CurRecords[meterID].Data.Columns)
					{
						if (col.ColumnName != "ReadTime")
						{
							GlobalCommon._MaxRecords[meterID].Data.Rows[0][col.ColumnName] = 0;
						}
					}
				}
                // This sleep runs on the UI thread, so for two seconds the form doesn't respond
                // and no timer tick is handled before the shared _FirstTime flag is set.
                Thread.Sleep(2000);
				GlobalCommon._FirstTime = true;
			}
		}
		#endregion

		#region btnResetMin_Click
		/// <summary>
		/// Mirrors the maximum reset for the selected meter's minimum record: the same column
		/// source, the same skipped ReadTime column, zero as the new value, the same two-second
		/// pause and the same flag.
		/// </summary>
		private void btnResetMin_Click(object sender, System.EventArgs e)
		{
			if (gridMeter.SelectedRows.Count > 0)
			{
				int meterID = CATConvert.ToInt(gridMeter.SelectedRows[0].Cells[0].Value);
				foreach (StorageRecord item in GlobalCommon._CurRecords.Values)
				{
					foreach(System.Data.DataColumn col in GlobalCommon._CurRecords[meterID].Data.Columns)
					{
						if (col.ColumnName != "ReadTime")
						{
							GlobalCommon._MinRecords[meterID].Data.Rows[0][col.ColumnName] = 0;
						}
					}
				}
                Thread.Sleep(2000);
				GlobalCommon._FirstTime = true;
			}
		}
		#endregion


	}
}
