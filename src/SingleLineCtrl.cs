/*
 * A small meter tile that shows a meter's name above a kWh reading. The int constructor loads the
 * Meter, shows its MeterName and passes the name label and the control to
 * Helper.ControlMover.Init. Setting Kwh updates the reading label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace velleTo
{
    public partial class SingleLineCtrl : UserControl
    {
        private int _MeterID = 0;
        private Meter _meter;
        private Point DragStart = Point.Empty;
        private bool Dragging = false;
        public int MeterID
        {
            get
            {
                return _MeterID;
            }
        }
        private decimal _Kwh = 0;
        public decimal Kwh
        {
            set
            {
                _Kwh = value;
                // "#,##0" rounds to a whole number with group separators, so 12345.6 shows as
                // 12,346 under en-US settings.
                lblKwh.Text = _Kwh.ToString("#,##0");
            }
            get
            {
                return _Kwh;
            }
        }
        public SingleLineCtrl()
        {
            InitializeComponent();
        }
        public SingleLineCtrl(int MeterID)
        {
            InitializeComponent();
            this._MeterID = MeterID;
            this._meter = new Meter(_MeterID);
            lblMeterName.Text = this._meter.MeterName;
            Helper.ControlMover.Init(lblMeterName, this, Helper.ControlMover.Direction.Any);
        }
    }
}
