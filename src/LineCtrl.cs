/*
 * A WinForms row control for one meter and value type: a header label with the meter and
 * value-type names, a large value readout, a color button and a delete button. The constructor
 * loads the Graph, Meter and ValueType records for the given IDs, fills the header text and takes
 * the button color from the graph. The readout is updated from outside through CtrlValue. The
 * color button opens a color picker that changes only the button itself.
 */
namespace velleTo
{
    using ITCAT.CATCommon;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class LineCtrl : UserControl
    {
        private int _CtrlType;
        private double _CtrlValue;
        private int _MeterID;
        private int _ProfileID;
        private int _ValueTypeID;
        public Button btnColor;
        public Button btnDel;
        private IContainer components;
        private Label lblMeterName;
        public Label lblValue;

        public LineCtrl(int pProfileID, int pMeterID, int pValueTypeID)
        {
            this.components = null;
            Graph Gp = new Graph(pProfileID, pMeterID, pValueTypeID);
            this.InitializeComponent();
            // Must run after InitializeComponent, because it walks the child controls created
            // there and replaces the Tahoma fonts the designer set.
            this.changeFont(this);
            this._ProfileID = pProfileID;
            this._MeterID = pMeterID;
            this._ValueTypeID = pValueTypeID;
            Meter Mt = new Meter(this._MeterID);
            this.lblMeterName.Text = Mt.MeterName + " - " + new ValueType(this._ValueTypeID).ValueTypeName;
            // Gp.Color is tried as a color name first. Color.FromName gives a color whose
            // IsKnownColor is false for an unknown name, and in that case the graph's R, G and B
            // parts are used instead.
            Color CGp = Color.FromName(Gp.Color);
            if (!CGp.IsKnownColor)
            {
                CGp = Color.FromArgb(Gp.R, Gp.G, Gp.B);
            }
            this.btnColor.BackColor = CGp;
        }

        /// <summary>
        /// Sets fonts recursively by control type. Labels with a black background, such as
        /// lblValue, get 11 pt, other labels get 9 pt and buttons get 10 pt. Any other control
        /// keeps its font, but its children are still visited.
        /// </summary>
        private void changeFont(Control parent)
        {
            foreach (Control ctrl in parent.Controls)
            {
                if (ctrl is Label)
                {
                    if (ctrl.BackColor == Color.Black)
                    {
                        ctrl.Font = new Font("Helvetica Neue", 11f, FontStyle.Regular);
                    }
                    else
                    {
                        ctrl.Font = new Font("Helvetica Neue", 9f, FontStyle.Regular);
                    }
                }
                else if (ctrl is Button)
                {
                    ctrl.Font = new Font("Helvetica Neue", 10f, FontStyle.Regular);
                }
                if (ctrl.Controls.Count > 0)
                {
                    this.changeFont(ctrl);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblMeterName = new Label();
            this.btnDel = new Button();
            this.btnColor = new Button();
            this.lblValue = new Label();
            base.SuspendLayout();
            this.lblMeterName.BackColor = Color.White;
            this.lblMeterName.BorderStyle = BorderStyle.FixedSingle;
            this.lblMeterName.Dock = DockStyle.Top;
            this.lblMeterName.Font = new Font("Tahoma", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.lblMeterName.ForeColor = Color.Black;
            this.lblMeterName.Location = new Point(0, 0);
            this.lblMeterName.Name = "lblMeterName";
            this.lblMeterName.Size = new Size(212, 20);
            this.lblMeterName.TabIndex = 0;
            this.lblMeterName.Text = "MeterName";
            this.lblMeterName.TextAlign = ContentAlignment.MiddleLeft;
            this.btnDel.BackColor = Color.White;
            this.btnDel.Cursor = Cursors.Hand;
            this.btnDel.Dock = DockStyle.Right;
            this.btnDel.FlatAppearance.BorderSize = 0;
            this.btnDel.FlatStyle = FlatStyle.Flat;
            this.btnDel.Image = Properties.Resources.delete_16x16;
            this.btnDel.Location = new Point(0xed, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new Size(0x17, 0x2c);
            this.btnDel.TabIndex = 2;
            this.btnDel.UseVisualStyleBackColor = false;
            this.btnColor.Cursor = Cursors.Hand;
            this.btnColor.Dock = DockStyle.Right;
            this.btnColor.FlatStyle = FlatStyle.Popup;
            this.btnColor.Location = new Point(0xd4, 0);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new Size(0x19, 0x2c);
            this.btnColor.TabIndex = 3;
            this.btnColor.UseVisualStyleBackColor = true;
            this.btnColor.Click += new EventHandler(this.btnColor_Click);
            this.lblValue.BackColor = Color.Black;
            this.lblValue.BorderStyle = BorderStyle.Fixed3D;
            this.lblValue.Dock = DockStyle.Fill;
            this.lblValue.Font = new Font("Tahoma", 12f, FontStyle.Bold, GraphicsUnit.Point, 0xde);
            this.lblValue.ForeColor = Color.Lime;
            this.lblValue.Location = new Point(0, 20);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new Size(212, 24);
            this.lblValue.TabIndex = 4;
            this.lblValue.Text = "0.00";
            this.lblValue.TextAlign = ContentAlignment.TopRight;
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Azure;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblMeterName);
            this.Controls.Add(this.btnColor);
            this.Controls.Add(this.btnDel);
            this.Font = new Font("Tahoma", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 0xde);
            this.Name = "LineCtrl";
            this.Size = new Size(260, 0x2c);
            base.ResumeLayout(false);
        }

        private void lblValue_Click(object sender, EventArgs e)
        {
        }

        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog ColorDia = new ColorDialog();
            // Cancelling keeps the current color. The chosen color is only put on the button and
            // is not written back to the graph record here.
            if (ColorDia.ShowDialog() == DialogResult.OK)
            {
                this.btnColor.BackColor = ColorDia.Color;
            }
            ColorDia.Dispose();
        }

        public int ProfileID
        {
            get
            {
                return this._ProfileID;
            }
            set
            {
                this._ProfileID = value;
            }
        }

        public int MeterID
        {
            get
            {
                return this._MeterID;
            }
            set
            {
                this._MeterID = value;
            }
        }

        public int ValueTypeID
        {
            get
            {
                return this._ValueTypeID;
            }
            set
            {
                this._ValueTypeID = value;
            }
        }

        /// <summary>
        /// This property is write-only. The format groups thousands and keeps up to two decimals,
        /// so 1234.567 shows as 1,234.57 and 5 shows as 5.
        /// </summary>
        public double CtrlValue
        {
            set
            {
                this._CtrlValue = value;
                this.lblValue.Text = this._CtrlValue.ToString("#,##0.##");
            }
        }
    }
}
