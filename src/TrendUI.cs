/*
 * Shows live trend lines of meter readings on a ZedGraph chart, one curve for each meter and
 * value-type pair saved under profile 1. On load the form fills the meter and value-type pickers,
 * styles the chart and sets the time window. It then rebuilds the saved curves through
 * btnOpen_Click and UpdateCurveLine, and a one-second timer appends the current reading for each
 * curve from GlobalCommon._CurRecords and slides the window forward. The Add button and each row's
 * delete and colour buttons keep four things in step under the same "meter[value type]" name: the
 * database record, the _lines dictionary, the chart curve and the side-panel LineCtrl. Toolbar
 * combos set the period and the Y limits, other buttons print, copy, save or undo zoom, and the
 * chart's context menu stores a background colour in the registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ZedGraph;
using System.Data;
using System.Drawing;
using ITCAT.CATCommon;
using System.Drawing.Imaging;

namespace velleTo
{
    public class TrendUI : Form
    {
       
        /// <summary>
        /// Width of the visible time window in XDate units (days), set by cboXScale_Click. For "1
        /// Min." it is 1/1440 ≈ 0.000694.
        /// </summary>
        private double _Interval;
        /// <summary>
        /// How far the right edge of the window is kept ahead of the newest point, also in days.
        /// For "1 Min." it is 5 seconds, 5/86400 ≈ 0.0000579.
        /// </summary>
        private double _Step;
        private IContainer components;
        private ZedGraphControl zg1;
        private ToolStrip tool1;
        private ToolStripLabel toolStripLabel1;
        private ToolStripComboBox cboXScale;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripLabel toolStripLabel2;
        private ToolStripComboBox cboYMin;
        private ToolStripLabel toolStripLabel3;
        private ToolStripComboBox cboYMax;
 
        private ToolStripSeparator toolStripSeparator2;
        private Timer timerUpdateGraph;
        private ComboBox cboValueType;
        private System.Windows.Forms.Label label2;
        private ComboBox cboPowerMeter;
        private System.Windows.Forms.Label label1;
        private SplitContainer splitContainer1;
        private Panel panel1;
        private Panel pnlList;
        private Button btnAdd;
        private Button btnColor;
        private ToolStrip toolStrip1;
        private ToolStripButton btnPrint;
        private ToolStripButton btnSave;
        private ToolStripButton btnUndoZoom;
        private ToolStripButton btnCopy;





        private DateTime _SelectedDate = DateTime.MinValue;

        /// <summary>
        /// Every load, add and delete in this form works on this one profile.
        /// </summary>
        private int _ProfileID = 1;
        /// <summary>
        /// Keyed by curve name. The same string is the ZedGraph curve label and the Name of the
        /// matching LineCtrl in pnlList, and the tick, colour and delete handlers look up the curve
        /// and row by it. A second Add with an existing key throws.
        /// </summary>
        private Dictionary<string, Graph> _lines = new Dictionary<string, Graph>();

        public TrendUI()
        {
            _lines.Clear();
            InitializeComponent();
            GlobalCommon.changeFont(this);
        }

        /// <summary>
        /// Reloads the profile's saved lines into _lines and the side panel, restores the profile's
        /// period and Y limits, then rebuilds the chart curves. It runs from TrendUI_Load rather
        /// than from a button of its own.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {
                _lines.Clear();
                int Count = 1;
                Graph g;
                Profile _profile = new Profile(_ProfileID);
                string curveName;

                foreach (System.Data.DataRow r in new GraphList().openByProfileID(_ProfileID).Rows)
                {

                    // Each row only supplies the three ids. The meter and value-type names used in
                    // the curve name come from the Graph object.
                    g = new Graph(DbMgr.convertInt(r["ProfileID"]),
                                    DbMgr.convertInt(r["MeterID"]),
                                    DbMgr.convertInt(r["ValueTypeID"]));
                    curveName = g.meter.MeterName + "[" + g.valueType.ValueTypeName + "]";

                    // If two rows give the same curve name, Add throws here. The catch then ends
                    // the loop, so later rows are neither listed nor drawn.
                    _lines.Add(curveName, g);
                    Count++;

                    AddControl(curveName, g.ProfileID, g.MeterID, g.ValueTypeID);
                }

                // The profile's XScaleType is used directly as the combo index, so it must be 0 to
                // 3. If the index changes, cboXScale_Click runs through SelectedIndexChanged and
                // resets the time window.
                cboXScale.SelectedIndex = _profile.XScaleType;
                cboYMin.SelectedItem = _profile.YScaleMin.ToString();
                cboYMax.SelectedItem = _profile.YScaleMax.ToString();

                UpdateCurveLine();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Drops every curve on the pane and adds one empty curve for each entry in _lines, so
        /// points drawn earlier are lost. Each curve must carry the same name as its _lines key, or
        /// the timer cannot find it.
        /// </summary>
        private void UpdateCurveLine()
        {
            Cursor.Current = Cursors.WaitCursor;

            GraphPane pane = zg1.GraphPane;
            pane.CurveList.Clear();

            LineItem _lineItem = null;

            try
            {

                string curveName = string.Empty;
                System.Drawing.Color _lineColor;

                foreach (Graph g in _lines.Values)
                {
                    curveName = g.meter.MeterName + "[" + g.valueType.ValueTypeName + "]";
                    // Color.FromName gives an unknown colour for names that are not system colour
                    // names, such as the hex-like name of a custom pick from a ColorDialog. In
                    // that case the stored R, G and B are used instead. "Red" resolves by name.
                    _lineColor = Color.FromName(g.Color);
                    if (!_lineColor.IsKnownColor)
                    {
                        _lineColor = Color.FromArgb(g.R, g.G, g.B);
                    }

                    // Passing null lists gives the curve an empty point list.
                    // timerUpdateGraph_Tick later casts that list to IPointListEdit and appends to
                    // it.
                    _lineItem = pane.AddCurve(curveName, null, null, _lineColor, SymbolType.Square);
                    _lineItem.Line.Width = 2;
                    _lineItem.Symbol.Fill = new Fill(_lineColor);
                    _lineItem.Symbol.Size = 3;
                }

                // AxisChange recomputes the axis layout before Invalidate repaints with the new
                // curves.
                zg1.AxisChange();
                zg1.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Sets up the form in a fixed order. The pickers are filled first, then the Y combos,
        /// because InitialGraph reads their selected items. The time window comes next, then the
        /// saved curves, and the one-second refresh starts last, once curves exist.
        /// </summary>
        private void TrendUI_Load(object sender, EventArgs e)
        {

            try
            {
             
                // Only active meters are offered. If none are active, the value-type list stays
                // empty.
                cboPowerMeter.DataSource = new MeterList().openAllActive();
                cboPowerMeter.DisplayMember = "MeterName";
                cboPowerMeter.ValueMember = "MeterID";
                // Index 0 is selected only when a meter is active. The value-type list is filled by
                // a direct call before the handler is attached, so it is built once and not twice.
                if (cboPowerMeter.Items.Count > 0)
                {
                    cboPowerMeter.SelectedIndex = 0;
                    cboPowerMeter_SelectedIndexChanged(sender, e);
                }
                cboPowerMeter.SelectedIndexChanged += new EventHandler(cboPowerMeter_SelectedIndexChanged);


                // Overrides the 193-pixel splitter distance set in InitializeComponent.
                splitContainer1.SplitterDistance = 160;


                cboXScale.SelectedIndex = 0;
                cboYMin.SelectedIndex = 0;
                // Index 3 of cboYMax is "500", so the initial Y range is 0 to 500 before any saved
                // profile limits are applied.
                cboYMax.SelectedIndex = 3;

                _SelectedDate = DateTime.Now;
                InitialGraph();

                cboXScale_Click(sender, e);
                btnOpen_Click(sender, e);
                timerUpdateGraph.Interval = 1000;
                timerUpdateGraph.Start();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }

        }

        private void cboValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }


        /// <summary>
        /// Applies fonts, colours, grid and axis settings to the pane once. The X axis is a date
        /// axis with fixed min, max and format, and the Y limits come from the Y combos.
        /// </summary>
        private void InitialGraph()
        {
            GraphPane pane = zg1.GraphPane; // get a refer to of the GraphPane
 

            
            pane.Title.FontSpec.Family = "Helvetica Neue";
            pane.XAxis.Title.FontSpec.Family = "Helvetica Neue";
            pane.YAxis.Title.FontSpec.Family = "Helvetica Neue";
            pane.XAxis.Scale.FontSpec.Family = "Helvetica Neue";
            pane.YAxis.Scale.FontSpec.Family = "Helvetica Neue";
            pane.Legend.FontSpec.Family = "Helvetica Neue";

            pane.Title.Text = "Trend";
            pane.Title.FontSpec.Size = 8;
            pane.Fill = new Fill(Color.LightGray);
            
            pane.XAxis.Title.FontSpec.Size = 7;
            pane.XAxis.Title.FontSpec.IsBold = false;
            pane.XAxis.Title.Text = "Date Time";

            pane.XAxis.Title.IsVisible = true;
            pane.XAxis.Scale.IsVisible = true;

            pane.YAxis.Title.Text = "Power/Volts/A";
            pane.YAxis.Title.FontSpec.Size = 7;


            pane.Legend.FontSpec.Size = 7;
            pane.Legend.FontSpec.IsBold = false;
            pane.Legend.FontSpec.FontColor = Color.White;
            pane.Legend.Border.IsVisible = false;
            pane.Legend.Fill = new Fill(Color.Black);

            // With automatic X limits off, the window set by cboXScale_Click and moved by the
            // timer is what the chart shows.
            pane.XAxis.Scale.MaxAuto = false;
            pane.XAxis.Scale.MinAuto = false;
            pane.XAxis.Scale.FormatAuto = false;
            pane.XAxis.Scale.MagAuto = false;            
            pane.XAxis.Scale.FontSpec.Size = 6;
            pane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            pane.XAxis.Scale.FontSpec.IsBold = false;
            pane.XAxis.Type = AxisType.Date;
            // The newline puts the date and the time on two label rows.
            pane.XAxis.Scale.Format = "dd/MM/yyyy\nHH:mm:ss";
            pane.XAxis.MajorGrid.IsVisible = true;
            pane.YAxis.MajorGrid.IsVisible = true;
            pane.XAxis.MajorGrid.Color = Color.Gray;           
            pane.XAxis.MinorGrid.Color = Color.LightGray;            
            pane.YAxis.MajorGrid.Color = Color.Gray;            
            pane.YAxis.MinorGrid.Color = Color.LightGray;
            // Reads the selected item text, which is "0" and "500" with the indexes set in
            // TrendUI_Load.
            pane.YAxis.Scale.Min = DbMgr.convertInt(cboYMin.SelectedItem);
            pane.YAxis.Scale.Max = DbMgr.convertInt(cboYMax.SelectedItem);
            
            pane.YAxis.Scale.MaxAuto = false;
            pane.YAxis.Scale.MinAuto = false;
            pane.YAxis.Scale.FormatAuto = true;
            pane.YAxis.Scale.MagAuto = false;
            pane.YAxis.Scale.FontSpec.Size = 6;
            pane.YAxis.Scale.FontSpec.IsBold = false;


            // The value is an ARGB integer written by ChangeBackGroundColor. A stored value of 0,
            // or none at all, falls back to black.
            int BGColor = CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "BGcolorTrend"));
            if (BGColor != 0)
            {
                pane.Chart.Fill = new Fill(Color.FromArgb(BGColor));
            }
            else
            {
                pane.Chart.Fill = new Fill(Color.Black);
            }
            zg1.AxisChange();
        }
        

        /// <summary>
        /// Resets the time window to start now and run one period ahead, then stores the period and
        /// lead in _Interval and _Step for the timer. Example for index 1: the window is now to
        /// now+10 min, _Interval is 10/1440 and _Step is 1/1440. Points plotted earlier stay in the
        /// curves but fall left of the new window.
        /// </summary>
        private void cboXScale_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing is selected before TrendUI_Load sets the index, and InitializeComponent
                // wires this to both Click and SelectedIndexChanged.
                if (cboXScale.SelectedIndex <= -1)
                {
                    return;
                }
                DateTime DT = DateTime.Now;
                
                // The timer is stopped while the scale is rewritten. Start at the end restarts the
                // full one-second interval.
                timerUpdateGraph.Stop();
                switch (cboXScale.SelectedIndex)
                {
                    case 0:
                        zg1.GraphPane.XAxis.Scale.Max = (new XDate(DT.AddMinutes(1)));
                        zg1.GraphPane.XAxis.Scale.Min = (new XDate(DT));
                        _Interval = new XDate(DT.AddMinutes(1)).XLDate - new XDate(DT).XLDate;
                        _Step = new XDate(DT.AddSeconds(5)).XLDate - new XDate(DT).XLDate;
                        zg1.GraphPane.XAxis.Scale.MinorStep = 2;
                        zg1.GraphPane.XAxis.Scale.MajorStep = 5;
                        break;
                    case 1:
                        zg1.GraphPane.XAxis.Scale.Max = (new XDate(DT.AddMinutes(10)));
                        zg1.GraphPane.XAxis.Scale.Min = (new XDate(DT));
                        _Interval = new XDate(DT.AddMinutes(10)).XLDate - new XDate(DT).XLDate;
                        _Step = new XDate(DT.AddMinutes(1)).XLDate - new XDate(DT).XLDate;
                        zg1.GraphPane.XAxis.Scale.MinorStep = 1;
                        zg1.GraphPane.XAxis.Scale.MajorStep = 1;
                        break;
                    case 2:
                        zg1.GraphPane.XAxis.Scale.Max = (new XDate(DT.AddMinutes(30)));
                        zg1.GraphPane.XAxis.Scale.Min = (new XDate(DT));
                        _Interval = new XDate(DT.AddMinutes(30)).XLDate - new XDate(DT).XLDate;
                        _Step = new XDate(DT.AddMinutes(10)).XLDate - new XDate(DT).XLDate;
                        zg1.GraphPane.XAxis.Scale.MinorStep = 1;
                        zg1.GraphPane.XAxis.Scale.MajorStep = 3;
                        break;
                    case 3:
                        zg1.GraphPane.XAxis.Scale.Max = (new XDate(DT.AddHours(1)));
                        zg1.GraphPane.XAxis.Scale.Min = (new XDate(DT));
                        _Interval = new XDate(DT.AddHours(1)).XLDate - new XDate(DT).XLDate;
                        _Step = new XDate(DT.AddMinutes(10)).XLDate - new XDate(DT).XLDate;
                        zg1.GraphPane.XAxis.Scale.MinorStep = 1;
                        zg1.GraphPane.XAxis.Scale.MajorStep = 5;
                        break;
                }
                zg1.AxisChange();
                zg1.Invalidate();
                timerUpdateGraph.Start();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Runs every second. For each line it appends one point at the current time, pushes the
        /// value into the row's LineCtrl and, unless the user has zoomed, slides the X window and
        /// raises the Y maximum to fit. Any exception ends the tick silently, and the next tick
        /// tries again.
        /// </summary>
        private void timerUpdateGraph_Tick(object sender, EventArgs e)
        {
            try
            {
                GraphPane pane = zg1.GraphPane;

                // Nothing is drawn until UpdateCurveLine or btnAdd_Click has added curves.
                if (pane.CurveList.Count <= 0)
                {
                    return;
                }

                if (pane.CurveList[0] == null) // check if line's created or NOT
                {
                    return;
                }

                IPointListEdit ip;                
                double XDate;
                DataRow _record;
                double _value;
                DateTime DT = DateTime.Now;
                string curveName = string.Empty;
                LineItem curveLine;
                LineCtrl _lineCtrl;
                Scale XScale;
                Scale YScale;

                foreach (Graph g in _lines.Values)
                {
                    curveName = g.meter.MeterName + "[" + g.valueType.ValueTypeName + "]";
                    // The curve is found by its label, which must equal the _lines key. If the
                    // lookup fails, curveLine.Points throws and the tick ends in the
                    // NullReferenceException catch.
                    curveLine = (LineItem)pane.CurveList[curveName];
                    ip = curveLine.Points as IPointListEdit;

                    XDate = new XDate(DT).XLDate;
                    // Row 0 of the meter's current record table holds the latest reading.
                    // ValueTypeMapping names the column for this value type.
                    _record = GlobalCommon._CurRecords[g.MeterID].Data.Rows[0];
                    _value = DbMgr.convertDouble(_record[g.valueType.ValueTypeMapping]);
                    ip.Add(XDate, _value);

                    _lineCtrl = (LineCtrl)pnlList.Controls[curveName];
                    _lineCtrl.CtrlValue = _value;

                    // While zoomed, scrolling and Y growth are skipped so the user's zoom is kept.
                    // Points are still appended.
                    if (!pane.IsZoomed)
                    {
                        XScale = pane.XAxis.Scale;
                        // Example for the 1-minute period: once a point lands less than 5 s before
                        // the right edge, the edge moves to that point plus 5 s, and the left edge
                        // follows one minute behind it.
                        if (XDate > XScale.Max - _Step)
                        {
                            XScale.Max = XDate + _Step;
                            XScale.Min = XScale.Max - _Interval;
                        }


                        YScale = pane.YAxis.Scale;
                        if (_value > YScale.Max)
                        {
                            // Example: a value of 1234 against a maximum of 500 with a major step
                            // of 100 sets the maximum to 1334. The combo text is updated to show
                            // the new limit.
                            YScale.Max = Math.Round(_value + YScale.MajorStep);
                            cboYMax.Text = YScale.Max.ToString();
                        }
                    }
                }
                zg1.Invalidate();

            }
            catch (IndexOutOfRangeException)
            {


            }
            catch (NullReferenceException)
            {
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Fills the value-type picker with the types that belong to the selected meter's meter
        /// type and selects the first one. TrendUI_Load calls it once directly before attaching it
        /// as the change handler.
        /// </summary>
        private void cboPowerMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cboPowerMeter.DataSource != null)
                {
                    if (cboPowerMeter.SelectedIndex >= 0)
                    {
                        cboValueType.SelectedIndexChanged -= new EventHandler(cboValueType_SelectedIndexChanged);
                        Meter _m = new Meter(CATConvert.ToInt(cboPowerMeter.SelectedValue));

                        cboValueType.DataSource = new ValueTypeList().openByMeterType(_m.MeterTypeID);
                        cboValueType.DisplayMember = "ValueTypeName";
                        cboValueType.ValueMember = "ValueTypeID";
                        cboValueType.SelectedIndex = 0;


                        cboValueType.SelectedIndexChanged -= new EventHandler(cboValueType_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);            
            }

        }

        /// <summary>
        /// Adds the chosen meter and value type to the profile with the colour of btnColor. It
        /// saves the record, adds the side-panel row, the _lines entry and a new empty curve, and
        /// leaves earlier curves and their points in place. A pair that already exists only shows a
        /// message.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int MID = CATConvert.ToInt(cboPowerMeter.SelectedValue);
            int VTID = CATConvert.ToInt(cboValueType.SelectedValue);
            Graph g = new Graph();
            if (!g.IsExists(MID, VTID, _ProfileID))
            {

                g.MeterID = MID;
                g.ValueTypeID = VTID;
                g.ProfileID = _ProfileID;
                g.R = btnColor.BackColor.R;
                g.G = btnColor.BackColor.G;
                g.B = btnColor.BackColor.B;
                // Both the colour name and the RGB parts are stored, so the colour can later be
                // rebuilt by name or by RGB.
                g.Color = btnColor.BackColor.Name;


                g.add();
                string curveName = string.Empty;

                curveName = g.meter.MeterName + "[" + g.valueType.ValueTypeName + "]";
                AddControl(curveName,g.ProfileID,g.MeterID,g.ValueTypeID);

                // The timer is held while the new entry goes into _lines and the chart, and Start
                // afterwards restarts the one-second interval.
                timerUpdateGraph.Stop();
                _lines.Add(curveName, g);

                GraphPane pane = zg1.GraphPane;
                LineItem _lineItem = null;                
                Color _lineColor;

                try
                {
                    _lineColor = Color.FromName(g.Color);

                    if (!_lineColor.IsKnownColor)
                    {
                        _lineColor = Color.FromArgb(g.R, g.G, g.B);
                    }

                    _lineItem = pane.AddCurve(curveName, null, null, _lineColor, SymbolType.Square);
                    _lineItem.Line.Width = 2;
                    _lineItem.Symbol.Fill = new Fill(_lineColor);
                    _lineItem.Symbol.Size = 3;
                   zg1.AxisChange();
                    zg1.Invalidate();

                }
                catch (Exception ex)
                {
                    ErrorMgr.Handle(ex);
                }
                timerUpdateGraph.Start();
            }
            else
            {
                MessageBox.Show("แสดงค่านี้อยู่แล้ว");
            }

        }

        /// <summary>
        /// Creates the side-panel row for one curve. Its Name is set to the curve name, which the
        /// timer and colour handlers use to find it. Docked to the top, each new row is stacked
        /// above the earlier ones.
        /// </summary>
        private LineCtrl AddControl(string curveName,int ProfileID,int MeterID,int ValueTypeID)
        {
            LineCtrl c = new LineCtrl(ProfileID, MeterID, ValueTypeID);
            c.Name = curveName;
            c.Dock = DockStyle.Top;

            c.btnDel.Click += new EventHandler(ctrl_Click);
            c.btnColor.Click += new EventHandler(btnColorCtrl_Click);
            pnlList.Controls.Add(c);
            return c;
        }

        /// <summary>
        /// Uses the colour already on the row's own colour button, saves it to the Graph record,
        /// and recolours the matching curve. The curve is found by the row's Name, which is the
        /// curve name. The sender's parent must be a LineCtrl.
        /// </summary>
        private void btnColorCtrl_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            LineCtrl l = (LineCtrl)b.Parent;

            Graph g = new Graph(l.ProfileID, l.MeterID, l.ValueTypeID);


            g.R = l.btnColor.BackColor.R;
            g.G = l.btnColor.BackColor.G;
            g.B = l.btnColor.BackColor.B;
            g.Color = l.btnColor.BackColor.Name;

            g.update();

            GraphPane pane = zg1.GraphPane;
            LineItem _lineItem = null;

            _lineItem = (LineItem)pane.CurveList[l.Name];
            Color _lineColor = Color.FromName(g.Color);

            if (!_lineColor.IsKnownColor)
            {
                _lineColor = Color.FromArgb(g.R, g.G, g.B);
            }
           // Only the line colour is changed here. The square symbols keep the Fill they were
           // given when the curve was built.
           _lineItem.Color = _lineColor;

           zg1.AxisChange();
            zg1.Invalidate();
        }
        /// <summary>
        /// Deletes one line. It takes the row off the panel, rebuilds its curve name from the
        /// stored ids, drops it from _lines and the chart, and deletes the database record. The
        /// timer is stopped in between and restarted at the end.
        /// </summary>
        private void ctrl_Click(object sender, EventArgs e)
        {
            Button b = (Button)sender;
            LineCtrl l = (LineCtrl)b.Parent;

            pnlList.Controls.Remove(l);
            // Disposed once its button's click is over.
            BeginInvoke(new MethodInvoker(l.Dispose));

            Graph g = new Graph(l.ProfileID,l.MeterID,l.ValueTypeID);
            string curveName = string.Empty;

            curveName = g.meter.MeterName + "[" + g.valueType.ValueTypeName + "]";
            timerUpdateGraph.Stop();
            _lines.Remove(curveName);

            GraphPane pane = zg1.GraphPane;
            try
            {
                LineItem _lineItem = (LineItem)pane.CurveList[curveName];
                pane.CurveList.Remove(_lineItem);
                zg1.AxisChange();
                zg1.Invalidate();
                // The database record is deleted only after the curve is removed. An exception
                // before this line leaves the record in place.
                g.delete();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
            timerUpdateGraph.Start();
        }

       

        /// <summary>
        /// Only changes the colour that the next Add will use. Curves already drawn are not
        /// affected.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog cd = new ColorDialog();
            if (cd.ShowDialog() == DialogResult.OK)
            {
                btnColor.BackColor = cd.Color;
            }
            cd.Dispose();
        }

        /// <summary>
        /// Lets through only digits, Backspace (8) and Enter (13), so "-5" or "2.5" cannot be
        /// typed. Enter applies the typed text at once.
        /// </summary>
        private void cboYMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 13)
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                cboYMin_SelectedIndexChanged(sender, e);
            }
        }

        private void cboYMax_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 13)
            {
                e.Handled = true;
            }

            if (e.KeyChar == 13)
            {
                cboYMax_SelectedIndexChanged(sender, e);
            }
        }

        /// <summary>
        /// Reads Text rather than the selected item, so a value typed and confirmed with Enter
        /// works the same as one picked from the list.
        /// </summary>
        private void cboYMin_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GraphPane pane = zg1.GraphPane;
                pane.YAxis.Scale.Min = DbMgr.convertInt(cboYMin.Text);
                zg1.AxisChange();
                zg1.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        private void cboYMax_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                GraphPane pane = zg1.GraphPane;
                pane.YAxis.Scale.Max = DbMgr.convertInt(cboYMax.Text);
                zg1.AxisChange();
                zg1.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Prints the chart through the control's own PrintDocument after the user confirms the
        /// dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pd = new PrintDialog();
            pd.Document = zg1.PrintDocument;
            pd.AllowCurrentPage = true;
            pd.AllowPrintToFile = true;
            pd.AllowSelection = true;
            pd.AllowSomePages = true;
            pd.UseEXDialog = true;

            if (pd.ShowDialog() == DialogResult.OK)
            {
                pd.Document.Print();
            }
        }

        // Save a ZedGraphControl Control to an image file
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Only JPEG is offered, and the file is written with ImageFormat.Jpeg whatever
            // extension is typed.
            SaveFileDialog sd = new SaveFileDialog();
            sd.Filter = "jpeg files (*.jpg)|*.jpg";
            if (sd.ShowDialog() == DialogResult.OK)
            {
                // Make a Bitmap.  Note the Resolution setting by using the current graphics context.
                // AxisChange is given a 1×1 bitmap's graphics, so the scale is laid out at screen
                // resolution before the image is taken.
                using (Bitmap bm = new Bitmap(1, 1))
                using (Graphics gr = Graphics.FromImage(bm))
                {
                    zg1.GraphPane.AxisChange(gr);
                }
                // Grab the bitmap and save it to a file
                using (Image image = zg1.GraphPane.GetImage())
                    image.Save(sd.FileName, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Restores the pane to the scale it had before any zooming. Once it is no longer zoomed,
        /// the timer's scrolling resumes.
        /// </summary>
        private void btnUndoZoom_Click(object sender, EventArgs e)
        {
            zg1.ZoomOutAll(zg1.GraphPane);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // The true argument asks ZedGraph to report the copy to the user when it is done.
            zg1.Copy(true);
        }
        #region zedgraph
        private void zg1_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {

        }

        /// <summary>
        /// Runs each time ZedGraph builds the chart's right-click menu. It takes out the item
        /// tagged "set_default" and adds a background-colour item.
        /// </summary>
        private void zg1_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {

            // Remove the "Set Default" menu item
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string)item.Tag == "set_default")
                {
                    menuStrip.Items.Remove(item);
                    // Leaving the loop right after Remove avoids changing the item collection
                    // while foreach is still walking it.
                    break;
                }
            }

            {
                ToolStripMenuItem bg_color = new ToolStripMenuItem();
                bg_color.Name = "background_color";
                bg_color.Tag = "background_color";
                bg_color.Text = "Change Background color";
                bg_color.Click += new EventHandler(ChangeBackGroundColor);
                menuStrip.Items.Add(bg_color);
            }


        }
        /// <summary>
        /// Applies the picked colour to the plot area and stores it in the registry as an ARGB
        /// integer string. InitialGraph reads it back on the next load.
        /// </summary>
        protected void ChangeBackGroundColor(object sender, System.EventArgs e)
        {
            DialogResult diaRes;
            ColorDialog diaColor = new ColorDialog();
            
            diaRes = diaColor.ShowDialog();
            if (diaRes == DialogResult.OK)
            {
                this.zg1.GraphPane.Chart.Fill = new Fill(diaColor.Color);
                zg1.Invalidate();
                RegistryMgr.SetRegistry("MCS_DRAVEVIO", "BGcolorTrend", diaColor.Color.ToArgb().ToString());
                
            }
            diaColor.Dispose();
        }
        #endregion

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
        /// Builds the layout. cboXScale is wired to cboXScale_Click on both Click and
        /// SelectedIndexChanged, and the Y combos to their change and KeyPress handlers. The
        /// cboPowerMeter handler is attached in TrendUI_Load instead.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrendUI));
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.tool1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cboXScale = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cboYMin = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cboYMax = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.timerUpdateGraph = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.cboPowerMeter = new System.Windows.Forms.ComboBox();
            this.cboValueType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlList = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnUndoZoom = new System.Windows.Forms.ToolStripButton();
            this.tool1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // zg1
            // 
            this.zg1.BackColor = System.Drawing.Color.LightGray;
            this.zg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zg1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zg1.IsShowPointValues = true;
            this.zg1.Location = new System.Drawing.Point(0, 50);
            this.zg1.Name = "zg1";
            this.zg1.ScrollGrace = 0;
            this.zg1.ScrollMaxX = 0;
            this.zg1.ScrollMaxY = 0;
            this.zg1.ScrollMaxY2 = 0;
            this.zg1.ScrollMinX = 0;
            this.zg1.ScrollMinY = 0;
            this.zg1.ScrollMinY2 = 0;
            this.zg1.Size = new System.Drawing.Size(798, 709);
            this.zg1.TabIndex = 4;
            this.zg1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zg1_ContextMenuBuilder);
            this.zg1.ZoomEvent += new ZedGraph.ZedGraphControl.ZoomEventHandler(this.zg1_ZoomEvent);
            // 
            // tool1
            // 
            this.tool1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tool1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cboXScale,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.cboYMin,
            this.toolStripLabel3,
            this.cboYMax,
            this.toolStripSeparator2});
            this.tool1.Location = new System.Drawing.Point(0, 0);
            this.tool1.Name = "tool1";
            this.tool1.Size = new System.Drawing.Size(798, 25);
            this.tool1.TabIndex = 3;
            this.tool1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(44, 22);
            this.toolStripLabel1.Text = "Period:";
            // 
            // cboXScale
            // 
            this.cboXScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboXScale.Items.AddRange(new object[] {
            "1 Min.",
            "10 Min.",
            "30 Min.",
            "1 Hour"});
            this.cboXScale.Name = "cboXScale";
            this.cboXScale.Size = new System.Drawing.Size(87, 25);
            this.cboXScale.SelectedIndexChanged += new System.EventHandler(this.cboXScale_Click);
            this.cboXScale.Click += new System.EventHandler(this.cboXScale_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(71, 22);
            this.toolStripLabel2.Text = "Y Scale: Min";
            // 
            // cboYMin
            // 
            this.cboYMin.Items.AddRange(new object[] {
            "0",
            "10",
            "50",
            "100",
            "500",
            "1000",
            "5000"});
            this.cboYMin.Name = "cboYMin";
            this.cboYMin.Size = new System.Drawing.Size(87, 25);
            this.cboYMin.SelectedIndexChanged += new System.EventHandler(this.cboYMin_SelectedIndexChanged);
            this.cboYMin.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboYMin_KeyPress);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(32, 22);
            this.toolStripLabel3.Text = " Max";
            // 
            // cboYMax
            // 
            this.cboYMax.Items.AddRange(new object[] {
            "10",
            "50",
            "100",
            "500",
            "1000",
            "5000",
            "10000"});
            this.cboYMax.Name = "cboYMax";
            this.cboYMax.Size = new System.Drawing.Size(87, 25);
            this.cboYMax.SelectedIndexChanged += new System.EventHandler(this.cboYMax_SelectedIndexChanged);
            this.cboYMax.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboYMax_KeyPress);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // timerUpdateGraph
            // 
            this.timerUpdateGraph.Tick += new System.EventHandler(this.timerUpdateGraph_Tick);
            // 
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(189, 26);
            this.label1.TabIndex = 0;
            this.label1.Text = "Power Meter";
            // 
            // cboPowerMeter
            // 
            this.cboPowerMeter.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboPowerMeter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboPowerMeter.FormattingEnabled = true;
            this.cboPowerMeter.Location = new System.Drawing.Point(0, 26);
            this.cboPowerMeter.Name = "cboPowerMeter";
            this.cboPowerMeter.Size = new System.Drawing.Size(189, 23);
            this.cboPowerMeter.TabIndex = 1;
            // 
            // cboValueType
            // 
            this.cboValueType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueType.FormattingEnabled = true;
            this.cboValueType.Location = new System.Drawing.Point(0, 77);
            this.cboValueType.Name = "cboValueType";
            this.cboValueType.Size = new System.Drawing.Size(189, 23);
            this.cboValueType.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label2.Location = new System.Drawing.Point(0, 49);
            this.label2.Margin = new System.Windows.Forms.Padding(5);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5);
            this.label2.Size = new System.Drawing.Size(189, 28);
            this.label2.TabIndex = 2;
            this.label2.Text = "Value Type";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.pnlList);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.zg1);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel2.Controls.Add(this.tool1);
            this.splitContainer1.Size = new System.Drawing.Size(995, 759);
            this.splitContainer1.SplitterDistance = 193;
            this.splitContainer1.TabIndex = 6;
            // 
            // pnlList
            // 
            this.pnlList.AutoScroll = true;
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 147);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(193, 612);
            this.pnlList.TabIndex = 5;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.cboValueType);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cboPowerMeter);
            this.panel1.Controls.Add(this.btnColor);
            this.panel1.Controls.Add(this.btnAdd);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(193, 147);
            this.panel1.TabIndex = 4;
            // 
            // btnColor
            // 
            this.btnColor.BackColor = System.Drawing.Color.Red;
            this.btnColor.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnColor.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnColor.ForeColor = System.Drawing.Color.White;
            this.btnColor.Location = new System.Drawing.Point(5, 108);
            this.btnColor.Name = "btnColor";
            this.btnColor.Size = new System.Drawing.Size(94, 24);
            this.btnColor.TabIndex = 5;
            this.btnColor.Text = "Color";
            this.btnColor.UseVisualStyleBackColor = false;
            this.btnColor.Click += new System.EventHandler(this.btnColor_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(118)))), ((int)(((byte)(183)))));
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.btnAdd.ForeColor = System.Drawing.Color.White;
            this.btnAdd.Image = global::velleTo.Properties.Resources.add_16x16;
            this.btnAdd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAdd.Location = new System.Drawing.Point(104, 107);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(80, 26);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnCopy,
            this.btnSave,
            this.btnUndoZoom});
            this.toolStrip1.Location = new System.Drawing.Point(0, 25);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(798, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnPrint
            // 
            this.btnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnPrint.Image = global::velleTo.Properties.Resources.print_16x16;
            this.btnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(23, 22);
            this.btnPrint.Text = "Print";
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnCopy
            // 
            this.btnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopy.Image = global::velleTo.Properties.Resources.copy_16x16;
            this.btnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(23, 22);
            this.btnCopy.Text = "Copy";
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = global::velleTo.Properties.Resources.save_16x16;
            this.btnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(23, 22);
            this.btnSave.Text = "Save to image";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnUndoZoom
            // 
            this.btnUndoZoom.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnUndoZoom.Image = global::velleTo.Properties.Resources.Undo_Zoom;
            this.btnUndoZoom.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUndoZoom.Name = "btnUndoZoom";
            this.btnUndoZoom.Size = new System.Drawing.Size(23, 22);
            this.btnUndoZoom.Text = "Undo Zoom";
            this.btnUndoZoom.Click += new System.EventHandler(this.btnUndoZoom_Click);
            // 
            // TrendUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 759);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "TrendUI";
            this.Text = "Trend";
            this.Load += new System.EventHandler(this.TrendUI_Load);
            this.tool1.ResumeLayout(false);
            this.tool1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
       
    }
}
