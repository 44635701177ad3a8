using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ITCAT.CATCommon;
using Xunit;

namespace velleTo.Tests
{
    /// <summary>The billing report over recorded readings of December 2026, cycle ending on the 15th.</summary>
    public class BillingTests
    {
        /// <summary>
        /// Every row fills the same three columns in this order, so the values must be given as
        /// KWh_Plus, Demand and KVar.
        /// </summary>
        static void Record(int meterId, DateTime time, decimal kwh, decimal demand, decimal kvar)
        {
            Db.Record(meterId, time, "KWh_Plus, Demand, KVar", kwh, demand, kvar);
        }

        /// <summary>Weekday peak, evening peak, late night, a holiday and a Saturday.</summary>
        static void Month(int meterId)
        {
            // 7 December 2026 is a Monday and 12 December a Saturday; kWh climbs from 100 to 140,
            // so a whole-month bill has 40 kWh, and the highest demand, 90 kW, comes with the
            // largest kVar, 60, on 8 December.
            Record(meterId, new DateTime(2026, 12, 7, 10, 0, 0), 100, 50, 10);
            Record(meterId, new DateTime(2026, 12, 7, 19, 0, 0), 110, 80, 20);
            Record(meterId, new DateTime(2026, 12, 7, 23, 30, 0), 115, 30, 5);
            Record(meterId, new DateTime(2026, 12, 8, 10, 0, 0), 125, 90, 60);
            Record(meterId, new DateTime(2026, 12, 12, 12, 0, 0), 140, 40, 15);
        }

        /// <summary>
        /// Takes alternating keys and values, so the count must be even; each value is stored as
        /// its ToString text.
        /// </summary>
        static void Rates(params object[] keysAndValues)
        {
            for (int i = 0; i < keysAndValues.Length; i += 2)
                RegistryMgr.SetRegistry("MCS_ABB", (string)keysAndValues[i], keysAndValues[i + 1].ToString());
        }

        /// <summary>Chooses the month and the kind of report, and gives what the viewer shows.</summary>
        static DataTable View(Form window, bool allNormal, string month, string year)
        {
            Ui.On(window, () =>
            {
                Ui.Find<CheckBox>(window, "chNormal").Checked = allNormal;
                Ui.Find<ComboBox>(window, "cboMonth").SelectedItem = month;
                Ui.Find<ComboBox>(window, "cboYear").SelectedItem = year;
            });
            // The click is posted to the window's message loop rather than made here, so this
            // thread keeps going even if the search opens a modal box.
            window.BeginInvoke((MethodInvoker)(() => Ui.Find<Button>(window, "btnSearch").PerformClick()));
            DataTable shown = null;
            // WaitFor does not fail on its own after 20 seconds; on a timeout shown stays null.
            Db.WaitFor(() => (shown = Ui.On(window, () => Ui.Find<DataGridView>(window, "grid").DataSource as DataTable)) != null, 20);
            Assert.Equal("ReportDate: " + month + " " + year, Ui.On(window, () => Ui.Find<Label>(window, "lblParameters").Text));
            return shown;
        }

        static void Run(Action<Form> check)
        {
            Ui.BesideHost("Reports/BillingRpt.rdlc");
            Ui.BesideHost("Reports/BillingTypeRpt.rdlc");
            using (new MeterStandIn())
            {
                Thread program;
                Form main = Ui.StartLive(out program);
                try
                {
                    check(Ui.Open(main, "mnuBilling", f => f is BillingReportUI));
                }
                finally
                {
                    Ui.Close(main, program);
                }
            }
        }

        [Fact]
        public void All_meters_at_the_normal_rate()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            Month(1);
            Record(2, new DateTime(2026, 11, 20), 500, 10, 0);
            Record(2, new DateTime(2026, 12, 10), 530, 10, 0);
            Record(2, new DateTime(2026, 12, 16), 900, 10, 0);
            Rates("BillingCycle", 15, "NormalEnergyCharge", 2);
            Run(window =>
            {
                // With the cycle ending on the 15th, meter 2's 16 December reading of 900 stays
                // out, so it bills 530 − 500 = 30 kWh at rate 2 for 60, while meter 1 bills 140 −
                // 100 = 40 kWh for 80.
                DataTable bill = View(window, true, "December", "2026");
                Assert.Equal(new[] { "Main feeder", "Pump" }, bill.Rows.Cast<DataRow>().Select(r => (string)r["MeterName"]));
                Assert.Equal(new[] { 100m, 140m, 40m, 2m, 80m }, new[] { "kWhBefore", "kWhAfter", "KwhDiff", "Rate", "Total" }.Select(c => Convert.ToDecimal(bill.Rows[0][c])));
                Assert.Equal(new[] { 500m, 530m, 30m, 2m, 60m }, new[] { "kWhBefore", "kWhAfter", "KwhDiff", "Rate", "Total" }.Select(c => Convert.ToDecimal(bill.Rows[1][c])));

                // Reset left no readings in 2014, so this search brings up a message box instead
                // of a bill; the click is queued because the box is modal.
                window.BeginInvoke((MethodInvoker)(() =>
                {
                    Ui.Find<ComboBox>(window, "cboYear").SelectedItem = "2014";
                    Ui.Find<Button>(window, "btnSearch").PerformClick();
                }));
                Form message = Ui.WaitForForm(f => f.GetType().Name == "MessageBoxForm", 10);
                Ui.On(message, () => message.Close());

                // A cycle day past the month's end: the cycle ends on the month's last day.
                Rates("BillingCycle", 31);
                bill = View(window, true, "November", "2026");
                // Meter 1's readings all fall in December, so only meter 2, with its 20 November
                // reading, is billed for November.
                Assert.Equal(new[] { "Pump" }, bill.Rows.Cast<DataRow>().Select(r => (string)r["MeterName"]));
            });
        }

        [Fact]
        public void Each_meter_by_its_billing_type()
        {
            Db.Reset();
            MeterStandIn.LoadSample();
            int tod = Db.AddMeter("TOD meter", 21, 1, 3);
            DbMgr.exeNonQuery("UPDATE meter SET BillingType = @p0 WHERE MeterID = @p1", 1, 2);
            // Meter 1 keeps the billing type the sample gave it, so the three meters, each given
            // the same readings below, fall under three billing types.
            DbMgr.exeNonQuery("UPDATE meter SET BillingType = @p0 WHERE MeterID = @p1", 2, tod);
            foreach (int meterId in new[] { 1, 2, tod })
                Month(meterId);
            // The 8 December holiday moves the 10:00 reading, with the 90 kW demand, out of the
            // weekday peaks.
            new Holiday { HolidayDate = new DateTime(2026, 12, 8), HolidayDesc = "Holiday" }.add();
            Rates("BillingCycle", 15,
                "NormalEnergyCharge", 2, "NormalDemandCharge", 10, "NormalFTCharge", 0.5, "NormalPFCharge", 1, "NormalServiceCharge", 100,
                "TOUDemandOnCharge", 20, "TOUDemandOffCharge", 5, "TOUDemandOff2Charge", 3, "TOUEnergyOnCharge", 4, "TOUEnergyOffCharge", 1,
                "TOUEnergyOff2Charge", 2, "TOUPFCharge", 2, "TOUFTCharge", 0.5, "TOUServiceCharge", 50,
                "TODDemandOnCharge", 30, "TODDemandPartialCharge", 10, "TODDemandOffCharge", 2, "TODEnergyCharge", 3, "TODPFCharge", 0.5,
                "TODFTCharge", 0.25, "TODServiceCharge", 70);
            Run(window =>
            {
                DataTable bill = View(window, false, "December", "2026");
                // ToDictionary throws on a repeated name, so the report must give one row per
                // billing type. For TOD, (60 − 80 × 0.6197) × 0.5 = 5.212, and the total is 120 +
                // 2400 + 100 + 60 + 5.212 + 10 + 70 = 2765.212.
                var totals = bill.Rows.Cast<DataRow>().ToDictionary(r => (string)r["BillingTypeName"], r => (decimal)r["Total"]);
                // Normal: 40 kWh, demand 90, kVar 60 over 90 x 0.6197.
                Assert.Equal(40 * 2 + 90 * 10 + (60 - 90 * 0.6197m) * 1 + 40 * 0.5m + 100, totals["Normal"]);
                // TOU: on peak 10 kWh and 80 kW, off peak 0 kWh and 30 kW, weekend and holiday 15 kWh and 90 kW.
                Assert.Equal(10 * 4 + 0 * 1 + 15 * 2 + 80 * 20 + 30 * 5 + 90 * 3 + (60 - 90 * 0.6197m) * 2 + 25 * 0.5m + 50, totals["TOU"]);
                // TOD: on peak 80 kW, partial 90 kW less the on peak, off peak 30 kW; the PF allowance on the largest.
                Assert.Equal(40 * 3 + 80 * 30 + (90 - 80) * 10 + 30 * 2 + (60 - 80 * 0.6197m) * 0.5m + 40 * 0.25m + 70, totals["TOD"]);
            });
            // Holidays count by date: one on 7 November leaves 7 December a working day.
            new Holiday { HolidayDate = new DateTime(2026, 11, 7), HolidayDesc = "Holiday" }.add();
            DateTime demandTime = DateTime.MinValue;
            // The expected 80 is the 7 December 19:00 demand, so 7 December still counts as a
            // weekday and 8 December's 90 kW stays out as a holiday; demandTime must be assigned
            // before it is passed by ref.
            Assert.Equal(80m, RecordsList.TOUDemandOnPeak(1, new DateTime(2026, 11, 1), new DateTime(2026, 12, 15, 23, 59, 59), ref demandTime));
        }
    }
}
