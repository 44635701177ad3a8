/*
 * Renders one meter as a single row of bordered labels. Callers set the reading properties and
 * IsAccess, then call UpdateValue to show them. The reading setters only store values, so labels
 * change only when UpdateValue runs. MeterZone and MeterName are the exception and write their
 * labels at once.
 */
using System.Windows.Forms;
using ZedGraph;

namespace velleTo
{
    public partial class TableMonitorUI : UserControl
    {
        /// <summary>
        /// TableMonitorUI
        /// </summary>
        public TableMonitorUI()
        {
            //
            // Required for Windows Form Designer support
            //
            
            InitializeComponent();
           
        }
  

        public void UpdateValue()
        {
            // Only some stored readings reach the row: the three currents, the three line-to-line
            // voltages, the P, Q, S and PF sums, Demand and KWh_Plus.
            if (_IsAccess == true)
            {
                lblCurrent1.Text = _I1.ToString("#,##0.00");
                lblCurrent2.Text = _I2.ToString("#,##0.00");
                lblCurrent3.Text = _I3.ToString("#,##0.00");
                
                // The Volts labels show the line-to-line values V12, V23 and V31, not the phase
                // values V1 to V3.
                lblVolts1.Text = _V12.ToString("#,##0.00");
                lblVolts2.Text = _V23.ToString("#,##0.00");
                lblVolts3.Text = _V31.ToString("#,##0.00");
                
                lblKW.Text = _P_Sum.ToString("#,##0.00");
                lblKVar.Text = _Q_Sum.ToString("#,##0.00");
                lblKVA.Text = _S_Sum.ToString("#,##0.00");
                lblPF.Text = _PF_Sum.ToString("#,##0.00");
                lblDemand.Text = _Demand.ToString("#,##0.00");

                // Energy keeps one decimal instead of two, so 12345.67 shows as 12,345.7.
                lblKwh.Text = _KWh_Plus.ToString("#,##0.0");
            }
            else
            {
                // An offline meter shows a dash in every reading label, while the zone and name
                // labels keep their text.
                lblCurrent1.Text = "-";
                lblCurrent2.Text = "-";
                lblCurrent3.Text = "-";
                lblVolts1.Text = "-";
                lblVolts2.Text = "-";
                lblVolts3.Text = "-";
                lblKW.Text = "-";
                lblKVar.Text = "-";
                lblKVA.Text = "-";
                lblPF.Text = "-";
                lblDemand.Text = "-";

                lblKwh.Text = "-";
            }
            
            
        }
       
	    
    }
}
