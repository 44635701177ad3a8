/*
 * Shows a monthly billing summary for meters in a ReportViewer. On load it selects the current
 * month and year and reads the Normal, TOU and TOD tariff rates from the registry into fields. The
 * View button checks that the month's record table exists, then either binds the rows from
 * RecordsList.openBilling straight to one report, or recomputes each row's Total with the rates of
 * its billing type and binds the result to another. The three Calculate methods query meter
 * readings for the billing period and combine them with the cached rates, so they depend on the
 * Load handler having run first. A separate routine writes a table as tab-separated text sorted by
 * ReadTime.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace velleTo
{
    public partial class BillingReportUI : Form
    {
        System.Globalization.CultureInfo _cul = new global::System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Normal tariff rates, read once in BillingReportUI_Load and used by CalculateNormal. A
        /// later change in the registry is picked up only when the form is loaded again.
        /// </summary>
        decimal numNorDemand, numNorEnergy, numNorPF, numNorFt, numNorService, numNorVAT;
        /// <summary>
        /// TOU tariff rates: demand and energy rates for three periods (On, Off, Off2), plus PF,
        /// Ft, service and VAT. They are read in BillingReportUI_Load and used by CalculateTOU.
        /// </summary>
        decimal numTOUDemandOn, numTOUDemandOff, numTOUDemandOff2, numTOUEnergyOn, numTOUEnergyOff, numTOUEnergyOff2, numTOUPF, numTOUFt, numTOUService, numTOUVAT;
        /// <summary>
        /// TOD tariff rates: three demand rates (On, Partial, Off) and one energy rate, plus PF,
        /// Ft, service and VAT. They are read in BillingReportUI_Load and used by CalculateTOD.
        /// </summary>
        decimal numTODOn, numTODPartial, numTODOff, numTODEnergy, numTODPF, numTODFt, numTODService, numTODVat;
        public BillingReportUI()
        {
            InitializeComponent();
            // Runs after InitializeComponent so that the font change reaches the controls the
            // designer has just created.
            GlobalCommon.changeFont(this);
        }

        /// <summary>
        /// Sets the month and year pickers to today and caches every tariff rate from the MCS_ABB
        /// registry key into the fields. The Calculate methods read these fields on each View
        /// click.
        /// </summary>
        private void BillingReportUI_Load(object sender, EventArgs e)
        {
            // SelectedIndex is zero-based while Month runs from 1 to 12, so March (3) selects
            // index 2. The click handler adds the 1 back.
            cboMonth.SelectedIndex = DateTime.Now.Month - 1;
            cboYear.Text = DateTime.Now.Year.ToString();
            //Normal Rate
            numNorDemand = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalDemandCharge"));
            numNorEnergy = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalEnergyCharge"));
            numNorPF = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalPFCharge"));
            numNorFt = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalFTCharge"));
            numNorService = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalServiceCharge"));
            numNorVAT = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalVatCharge"));
            //TOU Rate
            numTOUDemandOn = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUDemandOnCharge"));
            numTOUDemandOff = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUDemandOffCharge"));
            numTOUDemandOff2 = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUDemandOff2Charge"));
            numTOUEnergyOn = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUEnergyOnCharge"));
            numTOUEnergyOff = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUEnergyOffCharge"));
            numTOUEnergyOff2 = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUEnergyOff2Charge"));
            numTOUPF = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUPFCharge"));
            numTOUFt = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUFTCharge"));
            numTOUService = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUServiceCharge"));
            numTOUVAT = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TOUVatCharge"));
            //TOD Rate
            numTODOn = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODDemandOnCharge"));
            numTODPartial = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODDemandPartialCharge"));
            numTODOff = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODDemandOffCharge"));
            numTODEnergy = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODEnergyCharge"));
            numTODPF = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODPFCharge"));
            numTODFt = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODFTCharge"));
            numTODService = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODServiceCharge"));
            numTODVat = ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "TODVatCharge"));
        }

        /// <summary>
        /// Builds the billing report for the chosen month. Both branches first check that the table
        /// record_YYYYMM exists (March 2024 gives record_202403), using the provider number from
        /// the Provider app setting. If the table is missing, only a message is shown and the
        /// viewer keeps whatever it displayed before.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // Checked: openBilling's rows are bound unchanged to BillingRpt.rdlc, with the normal
            // energy rate and billing cycle read from the registry at click time. Unchecked: each
            // row's Total is recomputed by its billing type and the table is shown with
            // BillingTypeRpt.rdlc.
            if (this.chNormal.Checked)
            {
                if (GlobalCommon.IsTableExists("record_" + cboYear.Text + (cboMonth.SelectedIndex + 1).ToString().PadLeft(2, '0'), (ITCAT.CATCommon.enumDBProviderType)ITCAT.CATCommon.CATConvert.ToInt(System.Configuration.ConfigurationSettings.AppSettings["Provider"])))
                {
                    // Reset clears the previous report and its data sources, so the Add below does
                    // not stack a second DataSet1_meter source when View is clicked again.
                    this.reportViewer1.Reset();
                    this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                    this.reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\" + "Reports" + @"\" + "BillingRpt.rdlc";
                    Microsoft.Reporting.WinForms.ReportDataSource rds11 = new Microsoft.Reporting.WinForms.ReportDataSource();
                    // This name must match the dataset name declared inside the .rdlc file, or the
                    // report cannot find its data.
                    rds11.Name = "DataSet1_meter";
                    rds11.Value = new RecordsList().openBilling((cboMonth.SelectedIndex + 1).ToString().PadLeft(2, '0'), cboYear.Text,
                        ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalEnergyCharge")),
                        ITCAT.CATCommon.CATConvert.ToInt(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "BillingCycle")));

                    Microsoft.Reporting.WinForms.ReportParameter[] rp11 = new Microsoft.Reporting.WinForms.ReportParameter[]{ 
                                                                        new Microsoft.Reporting.WinForms.ReportParameter("ReportDate", cboMonth.Text+" "+cboYear.Text)
                                                            };
                    // Parameters are set after ReportPath because they are checked against the
                    // parameters the loaded report defines. ReportDate reads, for example, "March
                    // 2024".
                    this.reportViewer1.LocalReport.SetParameters(rp11);
                    this.reportViewer1.LocalReport.EnableExternalImages = true;
                    this.reportViewer1.LocalReport.DataSources.Add(rds11);
                    this.reportViewer1.RefreshReport();
                }
                else
                {
                    MessageBox.Show("Not found records!!!");
                }
            }
            else
            {
                if (GlobalCommon.IsTableExists("record_" + cboYear.Text + (cboMonth.SelectedIndex + 1).ToString().PadLeft(2, '0'), (ITCAT.CATCommon.enumDBProviderType)ITCAT.CATCommon.CATConvert.ToInt(System.Configuration.ConfigurationSettings.AppSettings["Provider"])))
                {
                    // Same reset and local-processing setup as the other branch, but with the
                    // per-type report file.
                    this.reportViewer1.Reset();
                    this.reportViewer1.ProcessingMode = Microsoft.Reporting.WinForms.ProcessingMode.Local;
                    this.reportViewer1.LocalReport.ReportPath = Application.StartupPath + @"\" + "Reports" + @"\" + "BillingTypeRpt.rdlc";
                    DataTable dt;
                    dt = new RecordsList().openBilling((cboMonth.SelectedIndex + 1).ToString().PadLeft(2, '0'), cboYear.Text,
                        ITCAT.CATCommon.CATConvert.ToDecimal(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "NormalEnergyCharge")),
                        ITCAT.CATCommon.CATConvert.ToInt(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "BillingCycle")));
                    // Columns.Add throws if the table returned by openBilling already has a column
                    // of this name.
                    dt.Columns.Add("BillingTypeName", typeof(System.String));
                    DateTime StartDate, EndDate;
                    // The billing period runs from the day after the cycle day in the previous
                    // month to the end of the cycle day. With cycle 25 and March 2024, that is 26
                    // Feb 00:00 to 25 Mar 23:59:59. In a month shorter than the cycle day, the
                    // cycle ends on its last day. The cycle must be at least 1, or the DateTime
                    // constructor throws.
                    StartDate = new DateTime(ITCAT.CATCommon.CATConvert.ToInt(cboYear.Text), cboMonth.SelectedIndex + 1, 1, 0, 0, 0).AddMonths(-1);
                    int cycle = ITCAT.CATCommon.CATConvert.ToInt(ITCAT.CATCommon.RegistryMgr.GetRegistry("MCS_ABB", "BillingCycle"));
                    StartDate = StartDate.AddDays(Math.Min(cycle, DateTime.DaysInMonth(StartDate.Year, StartDate.Month)));
                    EndDate = new DateTime(ITCAT.CATCommon.CATConvert.ToInt(cboYear.Text), cboMonth.SelectedIndex + 1, Math.Min(cycle, DateTime.DaysInMonth(ITCAT.CATCommon.CATConvert.ToInt(cboYear.Text), cboMonth.SelectedIndex + 1)), 23, 59, 59);
                    // Each row's BillingType picks the calculation: "0" is Normal, "1" is TOU and
                    // "2" is TOD. Any other value leaves BillingTypeName as DBNull and keeps the
                    // Total that openBilling returned.
                    foreach (DataRow dr in dt.Rows)
                    {
                        // BeginEdit and EndEdit group the name and Total writes into a single edit
                        // of the row.
                        dr.BeginEdit();
                        if (dr["BillingType"].ToString() == "0")
                        {
                            dr["BillingTypeName"] = "Normal";
                            // Total is replaced with the charge over the whole billing period, so
                            // the table's Total column must accept a decimal.
                            dr["Total"] = this.CalculateNormal(ITCAT.CATCommon.CATConvert.ToInt(dr["MeterID"]), StartDate, EndDate);
                        }
                        else if (dr["BillingType"].ToString() == "1")
                        {
                            dr["BillingTypeName"] = "TOU";
                            dr["Total"] = this.CalculateTOU(ITCAT.CATCommon.CATConvert.ToInt(dr["MeterID"]), StartDate, EndDate);
                        }
                        else if (dr["BillingType"].ToString() == "2")
                        {
                            dr["BillingTypeName"] = "TOD";
                            dr["Total"] = this.CalculateTOD(ITCAT.CATCommon.CATConvert.ToInt(dr["MeterID"]), StartDate, EndDate);
                        }
                        dr.EndEdit();
                    }
                    Microsoft.Reporting.WinForms.ReportDataSource rds11 = new Microsoft.Reporting.WinForms.ReportDataSource();
                    rds11.Name = "DataSet1_meter";
                    // The edited table is bound directly, with no copy.
                    rds11.Value = dt;

                    Microsoft.Reporting.WinForms.ReportParameter[] rp11 = new Microsoft.Reporting.WinForms.ReportParameter[]{ 
                                                                        new Microsoft.Reporting.WinForms.ReportParameter("ReportDate", cboMonth.Text+" "+cboYear.Text)
                                                            };
                    this.reportViewer1.LocalReport.SetParameters(rp11);
                    this.reportViewer1.LocalReport.EnableExternalImages = true;
                    this.reportViewer1.LocalReport.DataSources.Add(rds11);
                    this.reportViewer1.RefreshReport();
                }
                else
                {
                    MessageBox.Show("Not found records!!!");
                }
            }
        }

        private void btnExportAll_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes tbl as text in UTF-8, with a tab (char 9) after each field, and overwrites any
        /// existing file. The header starts with "Date Time" and lists the columns other than the
        /// date parts, ReadTime, MeterID and MeterName. Data rows skip the same columns except
        /// ReadTime and are written in ReadTime order. Any error closes the writer and is shown in
        /// a message box.
        /// </summary>
        private void ExportToCSV(DataTable tbl, string filename)
        {
            global::System.IO.StreamWriter sw = null;
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                sw = new System.IO.StreamWriter(filename, false, System.Text.Encoding.UTF8);
                DataView dv = new DataView(tbl);
                // Setting Sort throws if tbl has no ReadTime column; the catch block then reports
                // that error.
                dv.Sort = "ReadTime ASC";
                string hline = "";
                hline = hline + "Date Time" + Convert.ToChar(9);
                foreach (DataColumn dc in tbl.Columns)
                {
                    if (dc.ColumnName != "ReadYear" && dc.ColumnName != "ReadTime" && dc.ColumnName != "ReadMonth"
                    && dc.ColumnName != "ReadDay" && dc.ColumnName != "ReadHour" && dc.ColumnName != "ReadMinute" && dc.ColumnName != "MeterID" && dc.ColumnName != "MeterName")
                    {
                        hline = hline + dc.ColumnName + Convert.ToChar(9);
                    }
                }
                sw.WriteLine(hline);
                hline = "";
                // dv.ToTable() copies the rows in sorted order; tbl itself is not reordered.
                foreach (DataRow dr in dv.ToTable().Rows)
                {
                    foreach (DataColumn dc in tbl.Columns)
                    {
                        if (dc.ColumnName != "ReadYear" && dc.ColumnName != "ReadMonth" && dc.ColumnName != "ReadDay" && dc.ColumnName != "ReadHour" && dc.ColumnName != "ReadMinute" && dc.ColumnName != "MeterID" && dc.ColumnName != "MeterName")
                        {
                            // A DateTime cell prints like 05-March-2024 14:30. Every other cell
                            // goes through CATConvert.ToDecimal and "####0.##", which drops
                            // trailing zeros and rounds to two places, so 12.50 prints 12.5 and
                            // 3.456 prints 3.46.
                            if (dr[dc.ColumnName].GetType() == typeof(System.DateTime))
                            {
                                hline = hline + ITCAT.CATCommon.CATConvert.ToDateTime(dr[dc.ColumnName]).ToString("dd-MMMM-yyyy HH:mm") + Convert.ToChar(9);
                            }
                            else
                            {
                                hline = hline + ITCAT.CATCommon.CATConvert.ToDecimal(dr[dc.ColumnName]).ToString("####0.##") + Convert.ToChar(9);
                            }
                        }
                    }
                    sw.WriteLine(hline);
                    hline = "";
                }
                // Closing before the message box flushes the file and releases it while the
                // message is open.
                sw.Close();
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Export Successful!!");
            }
            catch (Exception Ex)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                // sw is still null if the StreamWriter constructor threw (a bad path, for
                // example), so it is checked before closing.
                if (sw != null)
                    sw.Close();
                MessageBox.Show(Ex.Message);
            }
        }

        #region === Normal ===
        /// <summary>
        /// Normal tariff total: energy times the energy rate, peak demand times the demand rate,
        /// energy times the Ft rate, the PF charge and the fixed service charge. For example,
        /// energy 1000 at 3, demand 50 at 100, Ft 0.5, no excess kVar and service 30 give 3000 +
        /// 5000 + 500 + 0 + 30 = 8530.
        /// </summary>
        private decimal CalculateNormal(int MeterID, DateTime StartDate, DateTime EndDate)
        {
            decimal EnerUseValue = RecordsList.NormalEnergy(MeterID, StartDate, EndDate);
            decimal EnerUseCharge = EnerUseValue * numNorEnergy;
            DateTime recTime = DateTime.Now;
            decimal Max = RecordsList.NormalDemand(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandCharge = Max * numNorDemand;
            decimal kVar = RecordsList.NormalKVar(MeterID, StartDate, EndDate);
            decimal FtCharge = EnerUseValue * numNorFt;
            decimal PFCharge = 0;
            // Reactive energy is charged only above 0.6197 times the peak demand. With Max 100 and
            // kVar 80, the excess is 80 - 61.97 = 18.03, which is multiplied by the PF rate and
            // passed through DbMgr.convertDecimal. An excess of zero or less gives no PF charge.
            decimal excessKVar = kVar - (Max * 0.6197M);
            if (excessKVar > 0)
                PFCharge = ITCAT.CATCommon.DbMgr.convertDecimal(excessKVar * numNorPF);
            decimal total = (EnerUseCharge + DemandCharge + PFCharge + FtCharge + numNorService);
            return total;
        }
        #endregion

        #region === TOU ===
        /// <summary>
        /// TOU tariff total: demand and energy are each billed per period (On, Off, Off2) at their
        /// own rates. Ft applies to the sum of the three energies, and the PF allowance uses the
        /// highest of the three demands.
        /// </summary>
        private decimal CalculateTOU(int MeterID, DateTime StartDate, DateTime EndDate)
        {
            //Get Demand Value
            DateTime recTime = DateTime.Now;
            decimal DemandOn = RecordsList.TOUDemandOnPeak(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandOnCharge = DemandOn * numTOUDemandOn;
            // recTime is reset before each demand query because each call takes it by ref.
            recTime = DateTime.Now;
            decimal DemandOff = RecordsList.TOUDemandOffPeak(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandOffCharge = DemandOff * numTOUDemandOff;
            recTime = DateTime.Now;
            decimal DemandOff2 = RecordsList.TOUDemandOff2Peak(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandOff2Charge = DemandOff2 * numTOUDemandOff2;
            //Ener Use Charge
            decimal EnerUseValueOn = RecordsList.TOUOnEnergy(MeterID, StartDate, EndDate);
            decimal EnerUseValueOnCharge = EnerUseValueOn * numTOUEnergyOn;
            decimal EnerUseValueOff = RecordsList.TOUOffEnergy(MeterID, StartDate, EndDate);
            decimal EnerUseValueOffCharge = EnerUseValueOff * numTOUEnergyOff;
            decimal EnerUseValueOff2 = RecordsList.TOUOff2Energy(MeterID, StartDate, EndDate);
            decimal EnerUseValueOff2Charge = EnerUseValueOff2 * numTOUEnergyOff2;
            //Extra Calculation
            //Get kVar Value
            decimal kVar = RecordsList.NormalKVar(MeterID, StartDate, EndDate);
            decimal PFCharge;
            decimal FtCharge = (EnerUseValueOn + EnerUseValueOff + EnerUseValueOff2) * numTOUFt;
            // Max picks the largest of the three demands. With On 80, Off 120 and Off2 90 it ends
            // at 120, so the kVar allowance is 120 × 0.6197 = 74.364.
            decimal Max = DemandOn;
            if (DemandOff > DemandOn)
                Max = DemandOff;
            if (DemandOff2 > Max)
                Max = DemandOff2;
            decimal excessKVar = kVar - (Max * 0.6197M);
            if (excessKVar > 0)
                PFCharge = ITCAT.CATCommon.DbMgr.convertDecimal(excessKVar * numTOUPF);
            else
                PFCharge = 0;
            decimal total = (EnerUseValueOnCharge + EnerUseValueOffCharge + EnerUseValueOff2Charge + DemandOnCharge + DemandOffCharge + DemandOff2Charge + PFCharge + FtCharge + numTOUService);
            return total;
        }
        #endregion

        #region === TOD ===
        /// <summary>
        /// TOD tariff total: three demand charges, one energy charge on the whole-period energy, Ft
        /// on that same energy, the PF charge and the service charge.
        /// </summary>
        private decimal CalculateTOD(int MeterID, DateTime StartDate, DateTime EndDate)
        {
            //Get Demand Value
            DateTime recTime = DateTime.Now;
            decimal DemandOn = RecordsList.TODDemandOnPeak(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandOnCharge = DemandOn * numTODOn;
            recTime = DateTime.Now;
            decimal DemandPartial = RecordsList.TODDemandPartialPeak(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandPartialCharge = DemandPartial * numTODPartial;
            recTime = DateTime.Now;
            decimal DemandOff = RecordsList.TODDemandOffPeak(MeterID, StartDate, EndDate, ref recTime);
            decimal DemandOffCharge = DemandOff * numTODOff;
            //Ener Use Charge
            decimal EnerUseValue = RecordsList.NormalEnergy(MeterID, StartDate, EndDate);
            decimal EnerUseValueCharge = EnerUseValue * numTODEnergy;
            //Extra Calculation
            //Get kVar Value
            decimal kVar = RecordsList.NormalKVar(MeterID, StartDate, EndDate);
            decimal PFCharge;
            decimal FtCharge = EnerUseValue * numTODFt;
            // Partial-peak demand is billed only for the amount above on-peak demand: On 100 with
            // Partial 130 gives 30, and On 140 with Partial 130 gives 0. DemandPartialCharge is
            // therefore recomputed below, replacing the first value.
            if (DemandOn <= DemandPartial)
                DemandPartial -= DemandOn;
            else
                DemandPartial = 0;
            DemandPartialCharge = DemandPartial * numTODPartial;
            decimal Max = DemandOn;
            if (DemandOff > DemandOn)
                Max = DemandOff;
            // Max uses the reduced partial demand. With On 100, Off 90 and Partial 130, Partial
            // drops to 30, so Max is 100, not 130.
            if (DemandPartial > Max)
                Max = DemandPartial;
            decimal excessKVar = kVar - (Max * 0.6197M);
            if (excessKVar > 0)
                PFCharge = ITCAT.CATCommon.DbMgr.convertDecimal(excessKVar * numTODPF);
            else
                PFCharge = 0;
            decimal total = (EnerUseValueCharge + DemandOnCharge + DemandOffCharge + DemandPartialCharge + PFCharge + FtCharge + numTODService);
            return total;
        }
        #endregion
    }
}
