/*
 * Declares the controls of a monitoring window as private fields of a partial Windows Forms class,
 * and releases its component container when the form is disposed. None of the fields has an
 * initialiser, so each stays null until it is assigned, and any code that reads a control must run
 * after that assignment. Most fields are Labels arranged by group boxes, tab pages and panels.
 * Value labels come in parallel sets: plain names and the same names ending in Max and Min. The
 * rest are gauges, numeric inputs, buttons, a grid with four columns, a timer, an image list and
 * an LED control; Dispose frees the container first and then hands off to the base Form.
 */
using System.Windows.Forms;
using System.Threading;
using System.IO.Ports;
using System.ServiceProcess;

namespace velleTo
{
    public partial class MonitoringUI : System.Windows.Forms.Form
    {
        /// <summary>
        /// Only components that have been added to this container are released by the Dispose
        /// override below. Controls that sit on the form are released instead when the base Form
        /// disposes its child controls, so a component that is neither a child control nor in this
        /// container is not freed by this class.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Its pages are declared here as tabPage1 to tabPage3 and further down as tabPage4, next
        /// to the gauges. The order in which tabs appear on screen follows the order of the
        /// TabPages collection, not the order of these fields.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// A SplitContainer always has exactly two panels, Panel1 and Panel2. Controls meant for
        /// either side must be added to one of those panels, not to the SplitContainer itself.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Value labels follow a naming scheme: a plain name, a name ending in Max and a name
        /// ending in Min, spread over separate group boxes. When adding a quantity, declare all
        /// three so that code treating the sets alike still finds every member.
        /// </summary>
        private System.Windows.Forms.Label lblV1n;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lblKW;
        private System.Windows.Forms.Label lblKW3;
        private System.Windows.Forms.Label lblKW2;
        private System.Windows.Forms.Label lblKW1;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lblIn;
        private System.Windows.Forms.Label lblI3;
        private System.Windows.Forms.Label lblI2;
        private System.Windows.Forms.Label lblI1;
        private System.Windows.Forms.Label lblFreq;
        private System.Windows.Forms.Label lblV31;
        private System.Windows.Forms.Label lblV23;
        private System.Windows.Forms.Label lblV12;
        private System.Windows.Forms.Label lblV3n;
        private System.Windows.Forms.Label lblV2n;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lblkVAh;
        private System.Windows.Forms.Label lblkVarh;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label lblkWh;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label lblPF;
        private System.Windows.Forms.Label lblPF3;
        private System.Windows.Forms.Label lblPF2;
        private System.Windows.Forms.Label lblPF1;
        private System.Windows.Forms.Label lblKVA;
        private System.Windows.Forms.Label lblKVA3;
        private System.Windows.Forms.Label lblKVA2;
        private System.Windows.Forms.Label lblKVA1;
        private System.Windows.Forms.Label lblKVar;
        private System.Windows.Forms.Label lblKVar3;
        private System.Windows.Forms.Label lblKVar2;
        private System.Windows.Forms.Label lblKVar1;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label27;
        /// <summary>
        /// DataGridView.Rows.Add with an array of values fills cells in column order. Arrays passed
        /// to it should therefore hold one value per column, four with the columns declared at the
        /// end of this list.
        /// </summary>
        private System.Windows.Forms.DataGridView gridMeter;
        /// <summary>
        /// A System.Windows.Forms.Timer raises Tick on the UI thread, so a Tick handler can update
        /// these labels directly, without Invoke. It fires only while Enabled is true, and a slow
        /// handler delays the next tick rather than overlapping it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label lblThdV3;
        private System.Windows.Forms.Label lblThdV2;
        private System.Windows.Forms.Label lblThdV1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblThdI3;
        private System.Windows.Forms.Label lblThdI2;
        private System.Windows.Forms.Label lblThdI1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lblThdV3Max;
        private System.Windows.Forms.Label lblThdV2Max;
        private System.Windows.Forms.Label lblThdV1Max;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblFreqMax;
        private System.Windows.Forms.Label lblV31Max;
        private System.Windows.Forms.Label lblV23Max;
        private System.Windows.Forms.Label lblV12Max;
        private System.Windows.Forms.Label lblV3nMax;
        private System.Windows.Forms.Label lblV2nMax;
        private System.Windows.Forms.Label lblV1nMax;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Label lblThdI3Max;
        private System.Windows.Forms.Label lblThdI2Max;
        private System.Windows.Forms.Label lblThdI1Max;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblInMax;
        private System.Windows.Forms.Label lblI3Max;
        private System.Windows.Forms.Label lblI2Max;
        private System.Windows.Forms.Label lblI1Max;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Label lblPFMax;
        private System.Windows.Forms.Label lblPF3Max;
        private System.Windows.Forms.Label lblPF2Max;
        private System.Windows.Forms.Label lblPF1Max;
        private System.Windows.Forms.Label lblKVAMax;
        private System.Windows.Forms.Label lblKVA3Max;
        private System.Windows.Forms.Label lblKVA2Max;
        private System.Windows.Forms.Label lblKVA1Max;
        private System.Windows.Forms.Label lblKVarMax;
        private System.Windows.Forms.Label lblKVar3Max;
        private System.Windows.Forms.Label lblKVar2Max;
        private System.Windows.Forms.Label lblKVar1Max;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Label lblKWMax;
        private System.Windows.Forms.Label lblKW3Max;
        private System.Windows.Forms.Label lblKW2Max;
        private System.Windows.Forms.Label lblKW1Max;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Label lblPFMin;
        private System.Windows.Forms.Label lblPF3Min;
        private System.Windows.Forms.Label lblPF2Min;
        private System.Windows.Forms.Label lblPF1Min;
        private System.Windows.Forms.Label lblKVAMin;
        private System.Windows.Forms.Label lblKVA3Min;
        private System.Windows.Forms.Label lblKVA2Min;
        private System.Windows.Forms.Label lblKVA1Min;
        private System.Windows.Forms.Label lblKVarMin;
        private System.Windows.Forms.Label lblKVar3Min;
        private System.Windows.Forms.Label lblKVar2Min;
        private System.Windows.Forms.Label lblKVar1Min;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Label lblKWMin;
        private System.Windows.Forms.Label lblKW3Min;
        private System.Windows.Forms.Label lblKW2Min;
        private System.Windows.Forms.Label lblKW1Min;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.Label lblThdI3Min;
        private System.Windows.Forms.Label lblThdI2Min;
        private System.Windows.Forms.Label lblThdI1Min;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label lblInMin;
        private System.Windows.Forms.Label lblI3Min;
        private System.Windows.Forms.Label lblI2Min;
        private System.Windows.Forms.Label lblI1Min;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Label lblThdV3Min;
        private System.Windows.Forms.Label lblThdV2Min;
        private System.Windows.Forms.Label lblThdV1Min;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label lblFreqMin;
        private System.Windows.Forms.Label lblV31Min;
        private System.Windows.Forms.Label lblV23Min;
        private System.Windows.Forms.Label lblV12Min;
        private System.Windows.Forms.Label lblV3nMin;
        private System.Windows.Forms.Label lblV2nMin;
        private System.Windows.Forms.Label lblV1nMin;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label lblMeterName;
        private Button btnTableStyle;
        private Panel panel1;
        private ZALLERA.CATInstrumentControls.LED ledStatus;
        private TabPage tabPage4;
        /// <summary>
        /// Nine gauges, in three sets of three, each with a lblGauge label. Pair each gauge with
        /// its label by the name and the trailing digit, not by position in this list: the
        /// lblGaugeW labels are declared after the gaugeA gauges, and the lblGaugeA labels after
        /// the gaugeKw gauges.
        /// </summary>
        private AGaugeApp.AGauge gaugeVolt1;
        private AGaugeApp.AGauge gaugeVolt3;
        private AGaugeApp.AGauge gaugeVolt2;
        private Label lblGaugeV3;
        private Label lblGaugeV2;
        private Label lblGaugeV1;
        private AGaugeApp.AGauge gaugeA1;
        private AGaugeApp.AGauge gaugeA3;
        private AGaugeApp.AGauge gaugeA2;
        private Label lblGaugeW3;
        private Label lblGaugeW2;
        private Label lblGaugeW1;
        private AGaugeApp.AGauge gaugeKw3;
        private AGaugeApp.AGauge gaugeKw2;
        private AGaugeApp.AGauge gaugeKw1;
        private Label lblGaugeA3;
        private Label lblGaugeA2;
        private Label lblGaugeA1;
        private Label label7;
        /// <summary>
        /// NumericUpDown.Value is a decimal and must lie between Minimum and Maximum; assigning a
        /// value outside that range throws ArgumentOutOfRangeException. Code that moves a Value
        /// into a float or int property needs an explicit conversion; for example, 250.5m becomes
        /// 250.5f through a cast.
        /// </summary>
        private NumericUpDown numMaxVolt;
        private Label label12;
        private NumericUpDown numMaxkW;
        private Label label8;
        private NumericUpDown numMaxCurrent;
        /// <summary>
        /// ImageList is a Component that holds native image handles. Its resources are freed only
        /// when it is disposed, for example through the components container.
        /// </summary>
        private ImageList imageList1;
        private Label lblIsys;
        private Label lblVLL;
        private Label lblVLN;
        private Label lblIsysMax;
        private Label lblVLLMax;
        private Label lblVLNMax;
        private Label lblIsysMin;
        private Label lblVLLMin;
        private Label lblVLNMin;
        private Label lblDemand;
        private Label label4;
        private Label lblDemandMax;
        private Label label18;
        private Label lblDemandMin;
        private Label label20;
        /// <summary>
        /// A button does nothing until a handler is attached to its Click event. Nothing in these
        /// declarations links either button to the Max or Min label sets.
        /// </summary>
        private Button btnResetMax;
        private Button btnResetMin;
        /// <summary>
        /// The column fields are declared in the order 1, 2, 4, 3. The grid shows columns by their
        /// position in its Columns collection, or by DisplayIndex, so renaming or reordering these
        /// fields does not change what the user sees.
        /// </summary>
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column2;
        private DataGridViewTextBoxColumn Column4;
        private  DataGridViewTextBoxColumn Column3;

        /// <summary>
        /// Follows the standard dispose pattern. The method receives disposing true from a call to
        /// Dispose(), and false from the finalizer. Only in the first case may other managed
        /// objects be touched, because during finalization they may already have been collected.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The null check covers a form whose container was never created; without it, Dispose
            // would throw a NullReferenceException.
            if (disposing && (components != null))
            {
                // Container.Dispose disposes each component that was added to it, for example
                // timers or image lists, if they were registered there.
                components.Dispose();
            }
            // The base call runs in both the managed and the finalizer case. Placed last, it
            // releases the window handle and child controls only after the container's components
            // are gone.
            base.Dispose(disposing);
        }
    }
}
