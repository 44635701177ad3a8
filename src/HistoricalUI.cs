/*
 * Shows stored meter readings over a chosen date range, both as a ZedGraph chart and as a grid,
 * for the curves kept in one profile. Each curve is a Graph row kept in _lines under the key
 * "MeterName[ValueTypeName]", and that same string names its side-panel LineCtrl and its chart
 * curve, so the three are found by it. On load the form fills the combo boxes, styles the chart
 * and opens the profile. A search runs ProcessReport for averaged readings, binds them to the
 * curves on the UI thread, and on a worker thread pivots a copy of them through the TempRecords
 * table into one row per minute for the grid and the CSV export. Curve colours are saved to the
 * database and the chart background to the registry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using ITCAT.CATCommon;
using System.Globalization;
using System.IO;
using System.Data.SqlClient;
using System.Text;
using System.Threading;
using DataGridPrint.Print;
using System.Drawing.Printing;

namespace velleTo
{
    /// <summary>
    /// Window for one profile's trend curves; every open, add, colour change and delete reads or
    /// writes the Graph rows of _ProfileID.
    /// </summary>
    public class HistoricalUI : Form
    {
        /// <summary>
        /// Per-minute table shown in the grid and read by the CSV export; null until a search has
        /// finished on the worker thread, which replaces it on each search.
        /// </summary>
        DataTable _tbl;
        /// <summary>
        /// Paging printer used by printDocument1_PrintPage.
        /// </summary>
        PrinterClass PrintC;

        /// <summary>
        /// Fixed en-US culture, so the "record_yyyyMM" table name and the exported dates use en-US
        /// digits and month rules whatever the user's culture.
        /// </summary>
        CultureInfo _cul = new CultureInfo("en-US");
        private DateTime _SelectedDate = DateTime.MinValue;
        /// <summary>
        /// Profile every open and add works on.
        /// </summary>
        int _ProfileID = 2;

        /// <summary>
        /// Curves on screen, keyed by "MeterName[ValueTypeName]"; the dictionary's order is the
        /// order used for chart curves, grid columns, XSLT columns and CSV headers.
        /// </summary>
        Dictionary<string, Graph> _lines = new Dictionary<string, Graph>();

        public HistoricalUI()
        {
            // Empty already at construction; clearing makes the start state explicit before the
            // designer code runs.
            _lines.Clear();
            InitializeComponent();
            GlobalCommon.changeFont(this);
        }

        #region Functions

        private void btnOpen_Click(object sender, EventArgs e)
        {
            try
            {

                // Starts over so the curve set matches the profile's rows exactly.
                _lines.Clear();

                GraphList grhs = new GraphList();
                DataTable tbl = grhs.openByProfileID(_ProfileID);
                int i = 1;
                Graph grh;
                Profile prof = new Profile(_ProfileID);

                LineCtrl pLineCtrl;
                string name = "";
                foreach (DataRow row in tbl.Rows)
                {
                    // Each row holds only ids; the Graph constructor is what supplies the meter
                    // and value type names used for the key.
                    grh = new Graph(DbMgr.convertInt(row["ProfileID"]), DbMgr.convertInt(row["MeterID"]), DbMgr.convertInt(row["ValueTypeID"]));
                    name = "";
                    name = grh.meter.MeterName + "[" + grh.valueType.ValueTypeName + "]";
                    // Two rows for the same meter and value type give the same key; only the first
                    // enters _lines, while AddControl below still runs for every row.
                    if (!_lines.ContainsKey(name))
                    {
                        _lines.Add(name, grh);
                    }
                    i++;
                    pLineCtrl = AddControl(name, grh.ProfileID, grh.MeterID, grh.ValueTypeID);
                }

                // Setting these raises the Y-scale combos' SelectedIndexChanged handlers, which
                // push the profile's saved Y range onto the chart.
                cboSampling.SelectedIndex = prof.XScaleType;
                cboYMin.SelectedItem = prof.YScaleMin.ToString();
                cboYMax.SelectedItem = prof.YScaleMax.ToString();

                this.Text = "Trend -" + prof.ProfileName + "- ";
                // Adds an empty, coloured curve per entry so the legend lists the lines before any
                // data is fetched.
                UpdateCurveLine();

            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Rebuilds the chart's curve list from _lines with no data points; a later search replaces
        /// these curves with data-bound ones.
        /// </summary>
        private void UpdateCurveLine()
        {
            Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            GraphPane pane = zg1.GraphPane;
            pane.CurveList.Clear();
            LineItem myCurve = null;
            
            try
            {
                string curvename = "";
                foreach (Graph grh in _lines.Values)
                {
                    curvename = grh.meter.MeterName + "[" + grh.valueType.ValueTypeName + "]";
                    Color color;
                    // A colour saved by name, such as "Red", is a known colour and is used as is;
                    // a picked custom colour has a hex name such as "ff804020", which FromName
                    // does not know, so the stored R, G and B rebuild it.
                    color = Color.FromName(grh.Color);
                    if (!color.IsKnownColor)
                        color = Color.FromArgb(grh.R, grh.G, grh.B);

                    myCurve = pane.AddCurve(curvename, null, null, color, SymbolType.None);
                    myCurve.Line.Width = 2.0F;
                    myCurve.Symbol.Fill = new Fill(color);
                    myCurve.Symbol.Size = 3.0F;
                }
                // AxisChange recomputes the scales and Invalidate repaints; without both the new
                // legend would not appear until the next redraw.
                zg1.AxisChange();
                zg1.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
            finally
            {
                // Restored in finally so an error during the rebuild does not leave the wait
                // cursor showing.
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Builds the toolbar, fills the meter and value-type lists, sets default scales, styles
        /// the chart and then opens the profile; the chart must be styled before btnOpen_Click adds
        /// curves to it.
        /// </summary>
        private void HistoricalUI_Load(object sender, EventArgs e)
        {
            try
            {
                // The date pickers are ordinary controls, so they are wrapped in
                // ToolStripControlHost to sit inside toolStrip3 with the labels and the search
                // button.
                ToolStripControlHost dtpFromHost = new ToolStripControlHost(dtpFrom);
                dtpFromHost.Alignment = ToolStripItemAlignment.Left;
                dtpFromHost.AutoSize = false;

                ToolStripControlHost dtpToHost = new ToolStripControlHost(dtpTo);
                dtpToHost.Alignment = ToolStripItemAlignment.Left;
                dtpToHost.AutoSize = false;

                // Re-adding the designer's items together with the hosted pickers puts them in the
                // order label, from-date, dash, to-date, search button, separator.
                toolStrip3.Items.AddRange(new ToolStripItem[] { this.lblDate, dtpFromHost, this.lblScroll, dtpToHost, this.btnSearch, toolStripSeparator3 });

                cboPowerMeter.DataSource = new MeterList().openAllActive();
                cboPowerMeter.DisplayMember = "MeterName";
                cboPowerMeter.ValueMember = "MeterID";
                // Throws if no active meter is returned, since index 0 then does not exist; the
                // catch below reports it and skips the rest of the load.
                cboPowerMeter.SelectedIndex = 0;

                // Called by hand once because the handler is not attached yet, so setting
                // SelectedIndex above raised nothing; this fills the value types for the first
                // meter.
                cboPowerMeter_SelectedIndexChanged(sender, e);

                // Attached only now, so later user choices reload the value types.
                cboPowerMeter.SelectedIndexChanged += new System.EventHandler(this.cboPowerMeter_SelectedIndexChanged);

                splitContainer1.SplitterDistance = 160;

                cboSampling.SelectedIndex = 0;

                cboYMin.SelectedIndex = 0; // default 0
                cboYMax.SelectedIndex = 3; // default 500


                // Stored in _SelectedDate; the date range itself comes from dtpFrom and dtpTo.
                _SelectedDate = DateTime.Now;


                InitialGraph();
                btnOpen_Click(sender, e);
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Always throws; it is detached in cboPowerMeter_SelectedIndexChanged around the
        /// value-type reload.
        /// </summary>
        private void cboValueType_SelectedIndexChanged(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Sets up the chart once: scroll, pan and zoom on both axes, fonts, colours, a date X axis
        /// and the chart background from the registry.
        /// </summary>
        private void InitialGraph()
        {
            GraphPane Pane = zg1.GraphPane;
            this.zg1.IsShowHScrollBar = true;
            this.zg1.IsShowVScrollBar = true;
            this.zg1.IsAutoScrollRange = true;
            this.zg1.IsEnableHPan = true;
            this.zg1.IsEnableHZoom = true;
            
            Pane.Title.FontSpec.Family = "Helvetica Neue";
            Pane.XAxis.Title.FontSpec.Family = "Helvetica Neue";
            Pane.YAxis.Title.FontSpec.Family = "Helvetica Neue";
            Pane.XAxis.Scale.FontSpec.Family = "Helvetica Neue";
            Pane.YAxis.Scale.FontSpec.Family = "Helvetica Neue";
            Pane.Legend.FontSpec.Family = "Helvetica Neue";

            this.zg1.IsEnableVPan = true;
            this.zg1.IsEnableVZoom = true;
            // Leaves a tenth of the data range as extra room at the ends of the scroll range.
            this.zg1.ScrollGrace = 0.1;


            Pane.Title.Text = "Historical Graph";
            Pane.Title.FontSpec.Size = 8;
            Pane.Fill = new Fill(Color.LightGray);

            Pane.XAxis.Title.FontSpec.Size = 8;
            Pane.XAxis.Title.FontSpec.IsBold = false;
            Pane.XAxis.Title.Text = "Date Time";
            Pane.XAxis.Title.IsVisible = true;
            Pane.XAxis.Scale.IsVisible = true;


            Pane.YAxis.Title.Text = "Power/Volts/A";
            Pane.YAxis.Title.FontSpec.Size = 7;
            Pane.Legend.FontSpec.Size = 7;
            Pane.Legend.FontSpec.IsBold = true;
            Pane.Legend.FontSpec.FontColor = Color.White;
            Pane.Legend.Border.IsVisible = false;
            Pane.Legend.Fill = new Fill(Color.Black);

            Pane.XAxis.Scale.MaxAuto = true;
            Pane.XAxis.Scale.MinAuto = true;
            // Automatic format and magnitude are off so the fixed date format below is always used
            // and no scale factor is shown on the X axis.
            Pane.XAxis.Scale.FormatAuto = false;
            Pane.XAxis.Scale.MagAuto = false;
            Pane.XAxis.Scale.FontSpec.Size = 6;
            Pane.XAxis.Scale.FontSpec.IsAntiAlias = true;
            Pane.XAxis.Scale.FontSpec.IsBold = false;
            // With a date axis the X values are read as XDate numbers, which GraphDrawing gets
            // from the DateTime column ReadTime.
            Pane.XAxis.Type = AxisType.Date;

            Pane.XAxis.Scale.Format = "dd/MM/yyyy\nHH:mm:ss";

            Pane.XAxis.MajorGrid.IsVisible = true;
            Pane.XAxis.MinorGrid.IsVisible = false;
            Pane.YAxis.MajorGrid.IsVisible = true;
            Pane.YAxis.MinorGrid.IsVisible = false;

            Pane.XAxis.MajorGrid.Color = Color.Gray;
            Pane.XAxis.MinorGrid.Color = Color.LightGray;
            Pane.YAxis.MajorGrid.Color = Color.Gray;
            Pane.YAxis.MinorGrid.Color = Color.LightGray;

            // The starting Y range comes from the combos, whose defaults set in the load handler
            // are 0 and 500; the auto flags below then let AxisChange fit the data.
            Pane.YAxis.Scale.Min = DbMgr.convertInt(cboYMin.SelectedItem);
            Pane.YAxis.Scale.Max = DbMgr.convertInt(cboYMax.SelectedItem);
            Pane.YAxis.Scale.MaxAuto = true;
            Pane.YAxis.Scale.MinAuto = true;
            Pane.YAxis.Scale.FormatAuto = true;
            Pane.YAxis.Scale.MagAuto = false;
            Pane.YAxis.Scale.FontSpec.Size = 6;
            Pane.YAxis.Scale.FontSpec.IsBold = false;

            // The value is an ARGB integer written by ChangeBackGroundColor, for example opaque
            // white is stored as "-1"; a missing or zero value gives 0.
            int BGColor = CATConvert.ToInt(RegistryMgr.GetRegistry("MCS_DRAVEVIO", "BGcolorHistorical"));

            // Zero selects the default black background.
            if (BGColor != 0)
            {
                Pane.Chart.Fill = new Fill(Color.FromArgb(BGColor));
            }
            else
            {
                Pane.Chart.Fill = new Fill(Color.Black);
            }


            zg1.AxisChange();
        }

       
        #endregion

        /// <summary>
        /// Reloads the value-type list with the types that belong to the chosen meter's meter type.
        /// </summary>
        private void cboPowerMeter_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Also raised while the data source is being bound, when there is no source or no
                // selection yet; those calls do nothing.
                if (cboPowerMeter.DataSource != null)
                {
                    if (cboPowerMeter.SelectedIndex >= 0)
                    {
                        this.cboValueType.SelectedIndexChanged -= new System.EventHandler(this.cboValueType_SelectedIndexChanged);
                        Meter meter = new Meter(CATConvert.ToInt(cboPowerMeter.SelectedValue));
                        cboValueType.DataSource = new ValueTypeList().openByMeterType(meter.MeterTypeID);
                        cboValueType.DisplayMember = "ValueTypeName";
                        cboValueType.ValueMember = "ValueTypeID";
                        // Throws if the meter type has no value types, since index 0 then does not
                        // exist; the catch reports it.
                        cboValueType.SelectedIndex = 0;
                        this.cboValueType.SelectedIndexChanged -= new System.EventHandler(this.cboValueType_SelectedIndexChanged);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Adds the chosen meter and value type as a new curve of the profile: saved to the
        /// database first, then shown in the panel, in _lines and on the chart.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            int meterID = CATConvert.ToInt(cboPowerMeter.SelectedValue);
            int valueTypeID = CATConvert.ToInt(cboValueType.SelectedValue);
            Graph grh = new Graph();
            // IsExists checks the database for this meter, value type and profile, so a curve is
            // never stored twice.
            if (!grh.IsExists(meterID, valueTypeID, _ProfileID))//ไม่มีอยู่แล้ว
            {
                grh.MeterID = meterID;
                grh.ValueTypeID = valueTypeID;
                grh.ProfileID = _ProfileID;
                // Stores both the RGB parts and the colour name; UpdateCurveLine and the others
                // use the name when it is a known colour and the RGB otherwise.
                grh.R = this.btnColor.BackColor.R;
                grh.G = this.btnColor.BackColor.G;
                grh.B = this.btnColor.BackColor.B;
                grh.Color = this.btnColor.BackColor.Name;
                // add runs before the name is built, and the name uses grh.meter and
                // grh.valueType.
                grh.add();

                string name = "";
                name = grh.meter.MeterName + "[" + grh.valueType.ValueTypeName + "]";
                LineCtrl ctrlLineItem = AddControl(name, grh.ProfileID, grh.MeterID, grh.ValueTypeID);
                // Throws if the key is already present even though the database had no row for it;
                // the curve would then be in the panel but not in _lines.
                _lines.Add(name, grh);

                GraphPane pane = zg1.GraphPane;
                LineItem myCurve = null;
                
                try
                {
                    Color color;
                    color = Color.FromName(grh.Color);
                    if (!color.IsKnownColor)
                        color = Color.FromArgb(grh.R, grh.G, grh.B);


                    // The new curve has no points until the next search binds data to it.
                    myCurve = pane.AddCurve(name, null, null, color, SymbolType.None);
                    myCurve.Line.Width = 2.0F;
                    myCurve.Symbol.Fill = new Fill(color);
                    myCurve.Symbol.Size = 3.0F;
                    zg1.AxisChange();
                    zg1.Invalidate();
                }
                catch (Exception ex)
                {
                    ErrorMgr.Handle(ex);
                }
            }
            else
            {
                MessageBox.Show("แสดงค่านี้อยู่แล้ว");
            }
        }

        /// <summary>
        /// Creates the side-panel entry for one curve and wires its delete and colour buttons; the
        /// control's Name is set to the curve key so the handlers can find the curve and the _lines
        /// entry.
        /// </summary>
        private LineCtrl AddControl(string curveName, int ProfileID, int MeterID, int ValueTypeID)
        {
            LineCtrl ctrl = new LineCtrl(ProfileID, MeterID, ValueTypeID);
            ctrl.Name = curveName;
            ctrl.Dock = DockStyle.Top;
            ctrl.btnDel.Click += new EventHandler(ctrl_Click);
            ctrl.btnColor.Click += new EventHandler(btnColorCtrl_Click);
            // The value label is hidden here and the control is made 22 pixels shorter.
            ctrl.lblValue.Visible = false;
            ctrl.Height = ctrl.Height - 22;
            pnlList.Controls.Add(ctrl);
            return ctrl;
        }

        /// <summary>
        /// Saves the colour a LineCtrl's colour button shows when this handler runs, then recolours
        /// that curve on the chart and in _lines.
        /// </summary>
        private void btnColorCtrl_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // The button must sit directly on the LineCtrl; Parent is cast without a check.
            LineCtrl ctrl = (LineCtrl)btn.Parent;
            // Loads the stored Graph by its three ids, so update writes the new colour to that
            // same row.
            Graph grh = new Graph(ctrl.ProfileID, ctrl.MeterID, ctrl.ValueTypeID);
            grh.R = ctrl.btnColor.BackColor.R; ;
            grh.G = ctrl.btnColor.BackColor.G;
            grh.B = ctrl.btnColor.BackColor.B;
            grh.Color = ctrl.btnColor.BackColor.Name;
            grh.update();

            GraphPane pane = zg1.GraphPane;
            LineItem myCurve = null;

            // The LineCtrl's Name equals the curve label given by AddCurve, so the curve is found
            // by that string.
            myCurve = (LineItem)pane.CurveList[ctrl.Name];

            Color color;
            color = Color.FromName(grh.Color);
            if (!color.IsKnownColor)
                color = Color.FromArgb(grh.R, grh.G, grh.B);

            myCurve.Color = color;
            // Keeps _lines in step with the database, so the next search draws the curve in the
            // new colour.
            _lines[ctrl.Name].Color = grh.Color;
            _lines[ctrl.Name].R = grh.R;
            _lines[ctrl.Name].G = grh.G;
            _lines[ctrl.Name].B = grh.B;

            zg1.AxisChange();
            zg1.Invalidate();
        }

        /// <summary>
        /// Deletes one curve: removes its panel entry, its _lines entry, its chart curve and then
        /// its database row.
        /// </summary>
        private void ctrl_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            LineCtrl ctrl = (LineCtrl)btn.Parent;
            
            pnlList.Controls.Remove(ctrl);
            // Disposed once its button's click is over.
            BeginInvoke(new MethodInvoker(ctrl.Dispose));
            Graph grh = new Graph(ctrl.ProfileID, ctrl.MeterID, ctrl.ValueTypeID);
            
            string name = "";
            // Rebuilds the key from the stored meter and value type names, the same way it was
            // built when the curve was added.
            name = grh.meter.MeterName + "[" + grh.valueType.ValueTypeName + "]";
            _lines.Remove(name);

            GraphPane pane = zg1.GraphPane;
            
            try
            {
                LineItem myCurve = (LineItem)pane.CurveList[name];
                pane.CurveList.Remove(myCurve);
                zg1.AxisChange();
                zg1.Invalidate();
                // Runs after the chart update inside the same try, so if the curve lookup or
                // removal throws the database row is kept.
                grh.delete();
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
            }
        }

        /// <summary>
        /// Picks the colour for the next added curve; Cancel leaves the button's colour as it was.
        /// </summary>
        private void btnColor_Click(object sender, EventArgs e)
        {
            ColorDialog color = new ColorDialog();
            if (color.ShowDialog() == DialogResult.OK)
            {
                this.btnColor.BackColor = color.Color;
            }
            color.Dispose();
        }

        /// <summary>
        /// Lets only digits, Backspace (8) and Enter (13) into the Y minimum box, so only whole
        /// numbers of zero or more can be typed.
        /// </summary>
        private void cboYMin_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar != 13)
            {
                e.Handled = true;
            }
            // Typing does not change the selected index, so Enter calls the change handler
            // directly; typing 250 then Enter sets the Y minimum to 250.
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
        /// Reads Text rather than SelectedItem so a typed value is used as well as a picked one.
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

        /// <summary>
        /// Same as the minimum handler, for the Y maximum.
        /// </summary>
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
        /// Starts a search: writes the XSLT, locks the button, and with at least one curve draws
        /// the chart and starts the table thread.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                // Written before the empty check, so the stylesheet's columns follow the current
                // _lines even when nothing is searched.
                Create_XSLT();
                btnSearch.Enabled = false;

                if (_lines.Count == 0)
                {
                    MessageBox.Show("Please create line or open Profile");
                    // Re-enabled here since no table thread is started to do it.
                    btnSearch.Enabled = true;
                }
                else
                {
                    Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

                    tool1.Enabled = false;

                    // Shows a waiting page in the browser while the data is fetched.
                    webBrowser1.Url = new Uri(Application.StartupPath + "\\Wait.htm");

                    this.DisplayGraphMethod();
                    // Only tool1 is unlocked here; btnSearch stays disabled until the worker
                    // thread has run.
                    tool1.Enabled = true;
                    
                    
                    
                }
            }
            catch (Exception ex)
            {
                ErrorMgr.Handle(ex);
                tool1.Enabled = true;
                btnSearch.Enabled = true;
            }
            finally
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the curves, sets the axes to the chosen days, fetches averaged readings, then
        /// hands them to the chart drawing and the table thread.
        /// </summary>
        private void DisplayGraphMethod()
        {
            #region Check Date

            DateTime frmDate = dtpFrom.Value;
            // From and To are both at 00:00:01 of their days; GraphDrawing later widens them to
            // 00:00:00 of the first day and 23:59:59 of the last.
            DateTime FromDateTime = new DateTime(frmDate.Year, dtpFrom.Value.Month, dtpFrom.Value.Day, 0, 0, 1, DateTimeKind.Local);

            DateTime tDate = dtpTo.Value;
            DateTime ToDateTime = new DateTime(tDate.Year, dtpTo.Value.Month, dtpTo.Value.Day, 0, 0, 1, DateTimeKind.Local);

            zg1.GraphPane.CurveList.Clear();

            zg1.GraphPane.XAxis.Scale.Min = new ZedGraph.XDate(FromDateTime);
            zg1.GraphPane.XAxis.Scale.Max = new ZedGraph.XDate(ToDateTime);

            zg1.GraphPane.YAxis.Scale.Min = DbMgr.convertInt(cboYMin.Text);

            zg1.AxisChange();

            string MeterID = "";
            string ValueTypeID = "";
            foreach (Graph grh in _lines.Values)
            {
                MeterID += grh.MeterID + ",";
                if (ValueTypeID.IndexOf(",AVG(R." + grh.valueType.ValueTypeMapping + ")") == -1)
                {
                    ValueTypeID += ",AVG(R." + grh.valueType.ValueTypeMapping + ") AS " + grh.valueType.ValueTypeMapping;
                }
            }
            MeterID = MeterID.Substring(0, MeterID.Length - 1);

            // The local hides the field of the same name; the field is filled later by the worker
            // thread.
            DataTable _tbl = this.ProcessReport();

            // The graph is drawn on the UI thread, which owns the chart, once this click is over.
            // The table is built off the UI thread from a copy of the readings, so the two never
            // index the same DataTable at once. The table thread re-enables btnSearch when it
            // finishes.
            this.BeginInvoke(new Action<object>(GraphDrawing), _tbl);

            // ParameterizedThreadStart takes an object, so this thread runs the
            // ProcessDataTable(object) overload.
            Thread controlThreadTable = new Thread(ProcessDataTable);
            controlThreadTable.Start(_tbl.Copy());

            #endregion
        }

        private void tabPage2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes History.xslt next to the program: an HTML table with a Date Time column and one
        /// column per curve, for History.xml to reference.
        /// </summary>
        private void Create_XSLT()
        {
            string fileName = Application.StartupPath + "\\History.xslt";

            TextWriter tw = new StreamWriter(fileName, false, System.Text.Encoding.UTF8);
            tw.WriteLine("<?xml version=\"1.0\" encoding=\"UTF-8\" ?> ");
            tw.WriteLine("<?xml-stylesheet type=\"text/css\" href=\"smart.css\" ?> ");
            tw.WriteLine("<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\"> ");
            tw.WriteLine("<xsl:template match=\"/\"> ");
            tw.WriteLine("<html> ");
            tw.WriteLine("<head> ");
            tw.WriteLine("<link href=\"smart.css\" rel=\"stylesheet\" type=\"text/css\" /> ");
            tw.WriteLine("</head> ");
            tw.WriteLine("<body> ");
            tw.WriteLine("<h2>velleTo Historical</h2> ");

            tw.WriteLine("<table border=\"1\"> ");
            tw.WriteLine("<tr bgcolor=\"#9acd32\" > ");
            tw.WriteLine("<th> Date Time </th>");
            // Header cells and data cells come from two passes over _lines, which give the same
            // order, so each header sits over its own values.
            foreach (Graph grh in _lines.Values)
            {
                tw.WriteLine("<th> " + grh.meter.MeterName + " [" + grh.valueType.ValueTypeName + "] </th>");
            }
            tw.WriteLine("</tr> ");
            tw.WriteLine("<xsl:for-each select=\"history/records\">  ");
            tw.WriteLine("<tr>  ");
            tw.WriteLine("  <td class=\"font_normal12_ReadTime\">   ");
            tw.WriteLine("    <xsl:value-of select=\"ReadTime\"/>  ");
            tw.WriteLine("  </td>  ");
            foreach (Graph grh in _lines.Values)
            {
                tw.WriteLine("  <td class=\"font_normal12\">   ");
                // Selects the element named mapping plus "_" plus meter id, which is how both
                // ProcessDataTable overloads name the per-curve columns.
                tw.WriteLine("    <xsl:value-of select=\"" + grh.valueType.ValueTypeMapping + "_" + grh.MeterID + "\"/>  ");
                tw.WriteLine("  </td>  ");
            }
            tw.WriteLine("</tr>  ");
            tw.WriteLine("</xsl:for-each>  ");
            tw.WriteLine("</table> ");
            tw.WriteLine("</body> ");
            tw.WriteLine("</html> ");
            tw.WriteLine("</xsl:template>");
            tw.WriteLine("</xsl:stylesheet>");
            // Closed before any XML that uses it is opened in the browser.
            tw.Close();


        }

        /// <summary>
        /// Writes the table as History.xml, one records element per row sorted by ReadTime, and
        /// shows it in the browser, where History.xslt styles it.
        /// </summary>
        private void Create_XML(DataTable tbl)
        {
            string fileName = Application.StartupPath + "\\History.xml";
            TextWriter tw = new StreamWriter(fileName, false, System.Text.Encoding.UTF8);

            tw.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\" ?> ");
            tw.WriteLine("<?xml-stylesheet type=\"text/xsl\" href=\"History.xslt\"?> ");
            tw.WriteLine("<history>");
            DataView dv = new DataView(tbl);
            dv.Sort = "ReadTime ASC";
            DataTable scrTbl = dv.ToTable();

            foreach (DataRow row in scrTbl.Rows)
            {
                tw.WriteLine("<records>");
                // Every column, including ReadYear to ReadMinute, becomes an element named after
                // the column; the stylesheet picks out only ReadTime and the curve columns.
                foreach (DataColumn col in tbl.Columns)
                {
                    tw.WriteLine("<" + col.ColumnName + ">");
                    if (row[col.ColumnName].GetType() == typeof(DateTime))
                    {
                        // Dates are written as day, full month name, year, hour and minute in the
                        // current culture.
                        tw.WriteLine(CATConvert.ToDateTime(row[col.ColumnName]).ToString("dd-MMMM-yyyy HH:mm"));
                    }
                    else
                    {
                        // Every other cell is printed as a decimal with thousands separators and
                        // two places, so 1234.5 becomes "1,234.50" in an en-US culture.
                        tw.WriteLine(CATConvert.ToDecimal(row[col.ColumnName]).ToString("#,##0.00"));
                    }
                    tw.WriteLine("</" + col.ColumnName + ">");
                }
                tw.WriteLine("</records>");
            }
           


            tw.WriteLine("</history>");
            tw.Close();


            webBrowser1.Url = new Uri(fileName);
        }

        /// <summary>
        /// Merges the readings of every curve into one row per minute, in memory, and writes the
        /// result to History.xml; it is the in-memory form of the SQL pivot done by the object
        /// overload.
        /// </summary>
        private void ProcessDataTable(DataTable pTbl)
        {
            CultureInfo _cul = new CultureInfo("en-US");
            DataSet ds = new DataSet("history");
            DataView dv = null;
            DataTable dataTable = new DataTable("records");
            dataTable.Columns.Add(new DataColumn("ReadTime", typeof(DateTime)));
            dataTable.Columns.Add(new DataColumn("ReadYear", typeof(int)));
            dataTable.Columns.Add(new DataColumn("ReadMonth", typeof(int)));
            dataTable.Columns.Add(new DataColumn("ReadDay", typeof(int)));
            dataTable.Columns.Add(new DataColumn("ReadHour", typeof(int)));
            dataTable.Columns.Add(new DataColumn("ReadMinute", typeof(int)));

            foreach (Graph grh in _lines.Values)
            {
                // One decimal column per curve, named mapping plus "_" plus meter id, for example
                // "V1_3" for meter 3.
                dataTable.Columns.Add(new DataColumn(grh.valueType.ValueTypeMapping + "_" + grh.MeterID, typeof(decimal)));
            }



            #region Build Data


            foreach (Graph grh in _lines.Values)
            {

                string col = grh.valueType.ValueTypeMapping + "_" + grh.MeterID;
                
                dv = new DataView(pTbl);
                // Each curve takes only its own meter's rows, sorted by time, and reads the value
                // from the column named by its mapping.
                dv.RowFilter = "MeterID = " + grh.MeterID.ToString();
                dv.Sort = "ReadTime ASC";

                foreach (DataRow row in dv.ToTable().Rows)
                {
                    DateTime dtTime = CATConvert.ToDateTime(row["ReadTime"]);
                    // Year to minute are held in separate int columns so readings in the same
                    // minute find the same row; seconds are ignored.
                    DataRow[] foundRows = dataTable.Select("ReadYear = " + dtTime.Year.ToString(_cul)
                        + " AND ReadMonth = " + dtTime.Month.ToString()
                        + " AND ReadDay = " + dtTime.Day.ToString()
                        + " AND ReadHour = " + dtTime.Hour.ToString()
                        + " AND ReadMinute = " + dtTime.Minute.ToString());

                    if (foundRows.Length == 0)
                    {
                        // A new row is made only when the curve has a value; a null reading in a
                        // minute no row holds yet is dropped.
                        if (row[grh.valueType.ValueTypeMapping] != DBNull.Value)
                        {
                            DataRow rowNew = dataTable.NewRow();
                            rowNew["ReadTime"] = dtTime;
                            rowNew["ReadYear"] = dtTime.Year.ToString(_cul);
                            rowNew["ReadMonth"] = dtTime.Month.ToString(_cul);
                            rowNew["ReadDay"] = dtTime.Day.ToString(_cul);
                            rowNew["ReadHour"] = dtTime.Hour.ToString(_cul);
                            rowNew["ReadMinute"] = dtTime.Minute.ToString(_cul);
                            rowNew[col] = row[grh.valueType.ValueTypeMapping];
                            dataTable.Rows.Add(rowNew);
                        }
                    }
                    else
                    {
                        #region Filter Graph


                        foundRows[0].BeginEdit();
                        // A later curve fills its column in the row made by an earlier one, null
                        // values included.
                        foundRows[0][col] = row[grh.valueType.ValueTypeMapping];

                        foundRows[0].EndEdit();
                        #endregion

                    }
                }


            }
            #endregion
            // Replaces the field the CSV export reads.
            _tbl = dataTable;

            Create_XML( _tbl );

        }

        /// <summary>
        /// Draws each tab by hand: the selected tab on a blue background with white text, the
        /// others in the system colours given by the event.
        /// </summary>
        private void tabControl1_DrawItem(object sender, DrawItemEventArgs e)
        {
            try
            {
                Font tabFont = new Font("Helvetica Neue", 10.0F, FontStyle.Regular);
                Brush backBrush = new SolidBrush(Color.FromArgb(0, 118, 183));
                Brush foreBrush;
                if (e.Index == this.tabControl1.SelectedIndex)
                {
                    foreBrush = Brushes.White;
                }
                else
                {
                    // The blue brush made above is not needed for an unselected tab, so it is
                    // disposed before the new one replaces it.
                    backBrush.Dispose();
                    backBrush = new SolidBrush(e.BackColor);
                    foreBrush = new SolidBrush(e.ForeColor);
                }
                string tabName = this.tabControl1.TabPages[e.Index].Text;
                StringFormat sf = new StringFormat();
                sf.Alignment = StringAlignment.Center;
                e.Graphics.FillRectangle(backBrush, e.Bounds);
                Rectangle r = e.Bounds;
                // The text box is moved down 3 pixels and made 3 shorter so the centred title sits
                // a little lower in the tab.
                r = new Rectangle(r.X, r.Y + 3, r.Width, r.Height - 3);
                e.Graphics.DrawString(tabName, tabFont, foreBrush, r, sf);
                sf.Dispose();
                // Brushes.White is a shared stock brush, so for the selected tab only the font and
                // back brush made here are disposed.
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
                MessageBox.Show(ex.Message, @"Error Occured",
                MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Prints the grid with a title holding the date range, written as day, short month and
        /// year.
        /// </summary>
        private void btnWebPrint_Click(object sender, EventArgs e)
        {
            PrintDGV.Print_DataGridView(grid, "velleTo Historical " + dtpFrom.Value.ToString("dd/MMM/yyyy") + " to " + dtpTo.Value.ToString("dd/MMM/yyyy"));
        }

        /// <summary>
        /// Prints the chart through ZedGraph's own PrintDocument after the user confirms the print
        /// dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDialog pdlg = new PrintDialog();
            pdlg.Document = this.zg1.PrintDocument;
            pdlg.AllowCurrentPage = true;
            pdlg.AllowPrintToFile = true;
            pdlg.AllowSelection = true;
            pdlg.AllowSomePages = true;
            pdlg.UseEXDialog = true; //Vista style dialog
            if (pdlg.ShowDialog() == DialogResult.OK)
            {
                pdlg.Document.Print();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog pdlg = new SaveFileDialog();
            pdlg.Filter = "jpeg files (*.jpg)|*.jpg";
            if (pdlg.ShowDialog() == DialogResult.OK)
            {
                // A throwaway 1 by 1 bitmap gives a Graphics for AxisChange, so the scales are
                // recomputed before the off-screen image is rendered.
                using (Bitmap bm = new Bitmap(1, 1))
                using (Graphics gr = Graphics.FromImage(bm))
                    zg1.GraphPane.AxisChange(gr);

                using (Image image = zg1.GraphPane.GetImage())
                    image.Save(pdlg.FileName, System.Drawing.Imaging.ImageFormat.Jpeg);

            }
        }

        /// <summary>
        /// Undoes every zoom and pan step the chart has saved.
        /// </summary>
        private void btnUndoZoom_Click(object sender, EventArgs e)
        {
            zg1.ZoomOutAll(zg1.GraphPane);
        }

        /// <summary>
        /// Copies the chart image to the clipboard; true asks ZedGraph to show a message after the
        /// copy.
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            zg1.Copy(true);
        }

        /// <summary>
        /// Builds the meter list and the SQL column lists from _lines and fetches the averaged
        /// readings for the chosen dates and sampling step.
        /// </summary>
        private DataTable ProcessReport()
        {
            string meterIDs = "";
            string avgCols = "";
            string groupCol = "";
            foreach (Graph grh in _lines.Values)
            {
                meterIDs += grh.MeterID + ",";
                // Each mapping enters the group and average lists once however many meters use it;
                // two curves on meters 3 and 7 with mapping V1 give groupCol ",R.V1" and avgCols
                // ",AVG(R.V1) AS V1".
                if (groupCol.IndexOf(",R." + grh.valueType.ValueTypeMapping) == -1)
                {
                    groupCol += ",R." + grh.valueType.ValueTypeMapping;
                }
                if (avgCols.IndexOf(",AVG(R." + grh.valueType.ValueTypeMapping + ")") == -1)
                {
                    // The alias keeps the column named after the mapping, which is the name
                    // GraphDrawing and the table thread read values from.
                    avgCols += ",AVG(R." + grh.valueType.ValueTypeMapping + ") AS " + grh.valueType.ValueTypeMapping;
                }
            }
            // meterIDs becomes a comma list such as "3,7,12". It throws when _lines is empty.
            meterIDs = meterIDs.Substring(0, meterIDs.Length - 1);

            // The current month's table name, the six digits being year and month from _cul.
            string sTable = "record_" + DateTime.Now.ToString("yyyyMM", _cul);
            //create table before get data
            if (!Records.IsTableExists(DateTime.Now))
            {
                GlobalCommon.CreateRecordTable(sTable, DbMgr.DBProvider);
            }

            // cboSampling.SelectedIndex, from 0 for "1 min." to 4 for "1 week.", is passed on as
            // the sampling step.
            DataTable tbl = new RecordsList().openHistoryUnion(dtpFrom.Value, dtpTo.Value, cboSampling.SelectedIndex, meterIDs, avgCols, groupCol);

            return tbl;
        }

        /// <summary>
        /// Asks for a file name and exports on a worker thread; the thread runs the
        /// ExportToCSV(object) overload, the one a ParameterizedThreadStart can take.
        /// </summary>
        private void btnHtmlSave_Click(object sender, EventArgs e)
        {
            SaveFileDialog pdlg = new SaveFileDialog();
            pdlg.Filter = "CSV files (*.csv)|*.csv";
            if (pdlg.ShowDialog() == DialogResult.OK)
            {
                Thread controlThreadGraph = new Thread(ExportToCSV);
                controlThreadGraph.Start(pdlg.FileName);
            }
        }




        /// <summary>
        /// Writes _tbl as tab-separated text with a header row, sorted by ReadTime, leaving out the
        /// helper and meter columns.
        /// </summary>
        private void ExportToCSV(object pfilename)
        {
            StreamWriter wr = null;
            try
            {
                // Reads the field set by the last finished search; before any search it is null,
                // so the DataView throws and the catch shows the message.
                DataTable tbl = this._tbl;
                string filename = (string)pfilename;
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                wr = new StreamWriter(filename, false, System.Text.Encoding.UTF8);
                DataView dv = new DataView(tbl);
                dv.Sort = "ReadTime ASC";
                string line = "";
                // Character 9 is a tab, so fields are tab-separated despite the .csv extension.
                line += "Date Time" + Convert.ToChar(9);
                foreach (Graph grh in _lines.Values)
                {
                    line += grh.meter.MeterName + " [" + grh.valueType.ValueTypeName + "]" + Convert.ToChar(9);
                }
                wr.WriteLine(line);
                line = "";
                DataTable scrTbl = dv.ToTable();
                foreach (DataRow row in scrTbl.Rows)
                {
                    foreach (DataColumn col in tbl.Columns)
                    {
                        // Column names are compared as they stand, so a column renamed for the
                        // grid is still written.
                        if (col.ColumnName != "ReadYear"
                            && col.ColumnName != "ReadMonth"
                            && col.ColumnName != "ReadDay"
                            && col.ColumnName != "ReadHour"
                            && col.ColumnName != "ReadMinute"
                            && col.ColumnName != "MeterID"
                            && col.ColumnName != "MeterName"
                            && col.ColumnName != "DTE"
                            )
                        {
                            if (row[col.ColumnName].GetType() == typeof(DateTime))
                            {
                                // en-US is passed, so dates always look like "05-01-2024 13:07"
                                // whatever the user's culture.
                                line += CATConvert.ToDateTime(row[col.ColumnName]).ToString("dd-MM-yyyy HH:mm", _cul) + Convert.ToChar(9);
                            }
                            else
                            {
                                // A DBNull cell adds nothing to the line, not even a tab.
                                if (row[col.ColumnName] != DBNull.Value)
                                {
                                    // At most two decimals with no separators, rounded, for
                                    // example 12.3456 gives "12.35" and 7 gives "7"; the decimal
                                    // mark follows the current culture.
                                    line += CATConvert.ToDecimal(row[col.ColumnName]).ToString("####0.##") + Convert.ToChar(9);
                                }
                            }

                        }
                    }
                    wr.WriteLine(line);
                    line = "";
                }

                // Closed before the message so the file is complete when the user is told.
                wr.Close();


                Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Export Successful!!");
            }
            catch (Exception ex)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                if (wr != null)
                    wr.Close();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Writes a given table as tab-separated text, with the same header and formats as the
        /// object overload; it skips only the five date-part columns.
        /// </summary>
        private void ExportToCSV(DataTable tbl, string filename)
        {
            StreamWriter wr = null;
            try
            {
                Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                wr = new StreamWriter(filename, false, System.Text.Encoding.UTF8);
                DataView dv = new DataView(tbl);
                dv.Sort = "ReadTime ASC";
                string line = "";
                line += "Date Time" + Convert.ToChar(9);
                foreach (Graph grh in _lines.Values)
                {
                    line += grh.meter.MeterName + " [" + grh.valueType.ValueTypeName + "]" + Convert.ToChar(9);
                }
                wr.WriteLine(line);
                line = "";
                DataTable scrTbl = dv.ToTable();
                foreach (DataRow row in scrTbl.Rows)
                {
                    foreach (DataColumn col in tbl.Columns)
                    {
                        if (col.ColumnName != "ReadYear"
                            && col.ColumnName != "ReadMonth"
                            && col.ColumnName != "ReadDay"
                            && col.ColumnName != "ReadHour"
                            && col.ColumnName != "ReadMinute"
                            )
                        {
                            if (row[col.ColumnName].GetType() == typeof(DateTime))
                            {
                                line += CATConvert.ToDateTime(row[col.ColumnName]).ToString("dd-MM-yyyy HH:mm", _cul) + Convert.ToChar(9);
                            }
                            else
                            {
                                if (row[col.ColumnName] != DBNull.Value)
                                {
                                    line += CATConvert.ToDecimal(row[col.ColumnName]).ToString("####0.##") + Convert.ToChar(9);
                                }
                            }

                        }
                    }
                    wr.WriteLine(line);
                    line = "";
                }

                wr.Close();


                Cursor.Current = System.Windows.Forms.Cursors.Default;
                MessageBox.Show("Export Successful!!");
            }
            catch (Exception ex)
            {
                Cursor.Current = System.Windows.Forms.Cursors.Default;
                if (wr != null)
                    wr.Close();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Changes ZedGraph's right-click menu: removes the item tagged "set_default" and adds one
        /// that changes the chart background.
        /// </summary>
        private void zg1_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState)
        {
            // Each item is cast to ToolStripMenuItem, so this assumes the menu holds only menu
            // items.
            foreach (ToolStripMenuItem menuItem in menuStrip.Items)
            {
                if ((string)menuItem.Tag == "set_default")
                {
                    menuStrip.Items.Remove(menuItem);
                    // Leaving the loop right after Remove is required, since going on with foreach
                    // over a changed collection throws.
                    break;
                }
            }
            ToolStripMenuItem mnuColor = new ToolStripMenuItem();
            mnuColor.Name = "background_color";
            mnuColor.Tag = "background_color";
            mnuColor.Text = "Change Background color";
            mnuColor.Click += new System.EventHandler(this.ChangeBackGroundColor);
            menuStrip.Items.Add(mnuColor);


        }

        /// <summary>
        /// Lets the user pick a solid background colour, applies it at once and saves it as an ARGB
        /// integer that InitialGraph reads when the form next loads.
        /// </summary>
        protected void ChangeBackGroundColor(Object sender, EventArgs e)
        {
            ColorDialog dlg = new ColorDialog();
            dlg.AnyColor = false;
            dlg.SolidColorOnly = true;
            if (dlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                zg1.GraphPane.Chart.Fill = new Fill(dlg.Color);
                zg1.Invalidate();
                RegistryMgr.SetRegistry("MCS_DRAVEVIO", "BGcolorHistorical", dlg.Color.ToArgb().ToString());
            }
            dlg.Dispose();
        }

        /// <summary>
        /// Runs on the UI thread. It adds one curve per entry in _lines, bound through a DataView
        /// filtered on that curve's meter, with X from ReadTime and Y from the mapping column.
        /// </summary>
        private void GraphDrawing(object oTbl)
        {
            try
            {
                // The table from ProcessReport is expected to hold MeterID, ReadTime and one
                // column per mapping alias.
                DataTable _tbl = (DataTable)oTbl;
                DataSourcePointList datasource_grp = null;//ใส่ชื่อ Curve เพือต่อข้อมูล
                DataView dv = null;
                Color color;

                string curvename = "";
                LineItem myCurve = null;

                foreach (Graph grh in _lines.Values)
                {
                    datasource_grp = new DataSourcePointList();
                    dv = new DataView(_tbl);
                    // One DataView per curve, so curves on different meters take different rows
                    // from the same table.
                    dv.RowFilter = "MeterID = " + grh.MeterID.ToString();
                    int id = grh.MeterID;

                    datasource_grp.DataSource = dv;
                    datasource_grp.XDataMember = "ReadTime";
                    datasource_grp.YDataMember = grh.valueType.ValueTypeMapping;
                    datasource_grp.ZDataMember = null;
                    // The Tag of each point is its value from the mapping column.
                    datasource_grp.TagDataMember = grh.valueType.ValueTypeMapping;
                    curvename = grh.meter.MeterName + "[" + grh.valueType.ValueTypeName + "]";
                    color = Color.FromName(grh.Color);
                    if (!color.IsKnownColor)
                        color = Color.FromArgb(grh.R, grh.G, grh.B);

                    myCurve = zg1.GraphPane.AddCurve(curvename, datasource_grp, color, SymbolType.None);
                    myCurve.Line.Width = 2.0F;
                }

                // Widens the X range to whole days, from the start of the first day to 23:59:59 of
                // the last, replacing the 00:00:01 bounds set before the fetch.
                zg1.GraphPane.XAxis.Scale.Min = new ZedGraph.XDate(new DateTime(dtpFrom.Value.Year, dtpFrom.Value.Month, dtpFrom.Value.Day, 0, 0, 0));
                zg1.GraphPane.XAxis.Scale.Max = new ZedGraph.XDate(new DateTime(dtpTo.Value.Year, dtpTo.Value.Month, dtpTo.Value.Day, 23, 59, 59));
                // The Y maximum is fitted to the data again; the minimum keeps the value set from
                // cboYMin.
                zg1.GraphPane.YAxis.Scale.MaxAuto = true;
                zg1.AxisChange();
                zg1.Invalidate();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Signature used to run UpdateDataGridCallback on the grid's thread.
        /// </summary>
        private delegate void UpdateDataGridDelegate(DataTable pTbl);

        /// <summary>
        /// Worker thread for a search: loads a copy of the readings into TempRecords, pivots them
        /// into one row per minute with one column per curve, and shows the result in the grid.
        /// </summary>
        private void ProcessDataTable(object oTbl)
        {
            DataTable pTbl = (DataTable)oTbl;
            string sql;
            CultureInfo _cul = new CultureInfo("en-US");

            try
            {

                if (!this.IsTableExists("TempRecords"))
                {
                    CreateTempRecordsTable();
                }

                // The table is emptied each search, so only this search's rows are pivoted.
                DeleteRecordTempRecordsTable();

                sql = "INSERT TempRecords(ReadTime,ColumnName,RecordValue) ";
                bool b = true;
                int count = 0;

                string pivotColumn = " ";
                foreach (Graph grh in _lines.Values)
                {

                    // Curves with a meter id of zero or less get no column and no rows.
                    if (grh.MeterID > 0)
                    {
                        sql = "INSERT TempRecords(ReadTime,ColumnName,RecordValue) ";
                        b = true;
                        count = 0;
                        pivotColumn += "[" + grh.valueType.ValueTypeMapping + "_" + grh.MeterID + "],";
                        // Select takes this curve's meter rows from the copy passed to the thread,
                        // not the table the chart is bound to.
                        foreach (DataRow row in pTbl.Select("MeterID = " + grh.MeterID.ToString()))
                        {
                            if (!b)
                            {
                                // UNION, not UNION ALL, so identical rows within one batch are
                                // inserted once.
                                sql += " UNION ";
                            }
                            sql += " SELECT " + DbMgr.formatDbDateTime(CATConvert.ToDateTime(row["ReadTime"])) + ", " + DbMgr.formatDbString(grh.valueType.ValueTypeMapping + "_" + grh.MeterID) + ", "
                                + DbMgr.formatDbDecimal(DbMgr.convertDecimal(row[grh.valueType.ValueTypeMapping]));
                            b = false;
                            count++;
                            // A batch is sent after its 21st SELECT; 50 rows give batches of 21,
                            // 21 and then 8 sent after the loop.
                            if (count > 20)
                            {
                                DbMgr.exeNonQuery(sql);
                                sql = "INSERT TempRecords(ReadTime,ColumnName,RecordValue) ";
                                b = true;
                                count = 0;
                            }
                            // Sleeps one millisecond per row, giving other threads time while this
                            // runs.
                            Thread.Sleep(1);
                        }
                        // Sends the last partial batch; with count at zero the INSERT header alone
                        // is not sent.
                        if (count > 0)
                        {
                            DbMgr.exeNonQuery(sql);
                            sql = "INSERT TempRecords(ReadTime,ColumnName,RecordValue) ";
                        }
                    }
                }
                sql = "INSERT TempRecords(ReadTime,ColumnName,RecordValue) ";
                b = true;
                count = 0;
                // Drops the last comma, so with meters 3 and 7 on mapping V1 the list reads "
                // [V1_3],[V1_7]".
                pivotColumn = pivotColumn.Substring(0, pivotColumn.Length - 1);
                string[] pivotColumnList = pivotColumn.Split(',');
                string whereCol = "";
                foreach (string wh in pivotColumnList)
                {
                    whereCol += wh + " IS NOT NULL  AND ";
                }
                // Each column gets "IS NOT NULL  AND " and the last four characters, "AND ", are
                // cut, so only minutes where every curve has a value are kept.
                whereCol = whereCol.Substring(0, whereCol.Length - 4);
                sql = " SELECT  DTE, CONVERT(dateTime, DTE) AS ReadTime, " + pivotColumn + " FROM";
                // SQL Server's CONVERT style 20 gives "yyyy-mm-dd hh:mi:ss", and the first 16
                // characters drop the seconds, so readings are grouped per minute.
                sql += " (SELECT SUBSTRING(CONVERT(varchar(50), readtime, 20), 1, 16) AS DTE, ColumnName, RecordValue ";
                sql += " FROM          TempRecords) s";
                // Turns each ColumnName into its own column; MAX keeps the largest value when one
                // column has several readings in the same minute.
                sql += " PIVOT (MAX(RecordValue) FOR ColumnName IN (" + pivotColumn + ")) p ";
                sql += " WHERE  " + whereCol + " ORDER BY [DTE] ";


                _tbl = DbMgr.exeQuery(sql);


                // The grid belongs to the UI thread, so the callback is marshalled there; Invoke
                // waits until it has run.
                if (grid.InvokeRequired)
                {
                    grid.Invoke(new UpdateDataGridDelegate(UpdateDataGridCallback), new object[] { _tbl });
                }
                else
                {
                    this.UpdateDataGridCallback(_tbl);
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message + " :  ProcessDataTable");
            }
            finally
            {
                // Runs on success or failure, so the search button is always unlocked when this
                // thread ends.
                this.Invoke(new EnableButtonDelegate(EnableButtonSearch));
            }
        }

        /// <summary>
        /// Makes the three-column TempRecords table: a time, the curve column name and a value.
        /// </summary>
        private static void CreateTempRecordsTable()
        {
            try
            {
                StringBuilder sSql = new StringBuilder();
                sSql.Append("CREATE TABLE TempRecords ( ");
                sSql.Append("ReadTime datetime NOT NULL default '0000-00-00 00:00:00', ");
                sSql.Append("ColumnName varchar(255) NOT NULL default '', ");
                // decimal(10,2) keeps two decimals and at most 99999999.99, so values are rounded
                // to cents when inserted.
                sSql.Append("RecordValue decimal(10,2) default '0.00' ");
                sSql.Append("); ");
                DbMgr.exeNonQuery(sSql.ToString());

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Empties TempRecords; btnSearch is disabled while the worker thread runs, so a second
        /// search does not empty the table mid-run.
        /// </summary>
        private static void DeleteRecordTempRecordsTable()
        {
            try
            {
                StringBuilder sSql = new StringBuilder();
                sSql.Append("DELETE FROM TempRecords ;");
                DbMgr.exeNonQuery(sSql.ToString());
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Drops TempRecords; the next search then finds it missing and creates it again.
        /// </summary>
        private static void DropTempRecordsTable()
        {
            try
            {
                DbMgr.exeNonQuery("DROP TABLE TempRecords");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks INFORMATION_SCHEMA.TABLES how many tables match the name; LIKE is used, so "%" or
        /// "_" in the name act as wildcards.
        /// </summary>
        private bool IsTableExists(string TableName)
        {
            try
            {
                string sql = "SELECT     COUNT(*) AS countTable  FROM         INFORMATION_SCHEMA.TABLES  WHERE     (TABLE_NAME LIKE " + DbMgr.formatDbString(TableName) + ")";
                DataTable t = DbMgr.exeQuery(sql);
                if (t.Rows.Count >= 1)
                {
                    if (CATConvert.ToInt(t.Rows[0][0]) > 0)
                    {
                        t.Dispose();
                        return true;
                    }
                    else
                    {
                        t.Dispose();
                        return false;
                    }
                }
                else
                {
                    t.Dispose();
                    return false;
                }

            }
            catch
            {
                return false;
            }
        }

        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Returning true from Print sets HasMorePages, which makes the print system raise this
            // event again for the next page.
            bool morePages = PrintC.Print(e.Graphics);

            if (morePages)
            {
                e.HasMorePages = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread: renames each pivot column to "MeterName [ValueTypeName]", binds
        /// the table to the grid and formats the time column.
        /// </summary>
        private void UpdateDataGridCallback(DataTable tbl)
        {
            string colName;
            foreach (Graph grh in _lines.Values)
            {
                // Zero ids are skipped here; the pivot skips zero and negative ids, so a negative
                // id would still be looked up here and not be found.
                if (grh.MeterID != 0)
                {
                    colName = grh.valueType.ValueTypeMapping + "_" + grh.MeterID;
                    // Renames the column in the table itself, so _tbl and the CSV export also see
                    // the readable names.
                    tbl.Columns[colName].ColumnName = grh.meter.MeterName + " [" + grh.valueType.ValueTypeName + "]";
                }
            }

            grid.DataSource = tbl;

            // DTE is the minute text used for grouping and sorting; ReadTime is shown in its
            // place.
            grid.Columns["DTE"].Visible = false;
            
            DataGridViewCellStyle datac = new DataGridViewCellStyle();
            datac.Format = "dd/MM/yyyy HH:mm";
            grid.Columns["ReadTime"].DefaultCellStyle = new DataGridViewCellStyle(datac);
            grid.Columns["ReadTime"].HeaderText = "Date/Time";
        }

        private delegate void EnableButtonDelegate();

        /// <summary>
        /// Unlocks the search button; called through Invoke from the worker thread when the table
        /// work ends.
        /// </summary>
        private void EnableButtonSearch()
        {
            btnSearch.Enabled = true;
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: builds the controls and wires the combo, button, chart and tab events
        /// this form handles.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HistoricalUI));
            this.zg1 = new ZedGraph.ZedGraphControl();
            this.tool1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.cboSampling = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cboYMin = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.cboYMax = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.label1 = new System.Windows.Forms.Label();
            this.cboPowerMeter = new System.Windows.Forms.ComboBox();
            this.cboValueType = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.pnlList = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnColor = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.btnPrint = new System.Windows.Forms.ToolStripButton();
            this.btnCopy = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnUndoZoom = new System.Windows.Forms.ToolStripButton();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.grid = new System.Windows.Forms.DataGridView();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnWebPrint = new System.Windows.Forms.ToolStripButton();
            this.btnHtmlSave = new System.Windows.Forms.ToolStripButton();
            this.dtpTo = new System.Windows.Forms.DateTimePicker();
            this.dtpFrom = new System.Windows.Forms.DateTimePicker();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.lblDate = new System.Windows.Forms.ToolStripLabel();
            this.lblScroll = new System.Windows.Forms.ToolStripLabel();
            this.btnSearch = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.tool1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.SuspendLayout();
            // 
            // zg1
            // 
            this.zg1.BackColor = System.Drawing.Color.Black;
            this.zg1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zg1.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zg1.IsShowPointValues = true;
            this.zg1.Location = new System.Drawing.Point(3, 28);
            this.zg1.Name = "zg1";
            this.zg1.ScrollGrace = 0D;
            this.zg1.ScrollMaxX = 0D;
            this.zg1.ScrollMaxY = 0D;
            this.zg1.ScrollMaxY2 = 0D;
            this.zg1.ScrollMinX = 0D;
            this.zg1.ScrollMinY = 0D;
            this.zg1.ScrollMinY2 = 0D;
            this.zg1.Size = new System.Drawing.Size(785, 640);
            this.zg1.TabIndex = 4;
            this.zg1.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(this.zg1_ContextMenuBuilder);
            // 
            // tool1
            // 
            this.tool1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.tool1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.cboSampling,
            this.toolStripSeparator1,
            this.toolStripLabel2,
            this.cboYMin,
            this.toolStripLabel3,
            this.cboYMax,
            this.toolStripSeparator2});
            this.tool1.Location = new System.Drawing.Point(0, 0);
            this.tool1.Name = "tool1";
            this.tool1.Size = new System.Drawing.Size(799, 25);
            this.tool1.TabIndex = 3;
            this.tool1.Text = "toolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(60, 22);
            this.toolStripLabel1.Text = "Sampling:";
            // 
            // cboSampling
            // 
            this.cboSampling.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSampling.Items.AddRange(new object[] {
            "1 min.",
            "15 min.",
            "1 hour.",
            "6 hour.",
            "1 week."});
            this.cboSampling.Name = "cboSampling";
            this.cboSampling.Size = new System.Drawing.Size(87, 25);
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
            // label1
            // 
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(5);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(188, 26);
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
            this.cboPowerMeter.Size = new System.Drawing.Size(188, 23);
            this.cboPowerMeter.TabIndex = 1;
            // 
            // cboValueType
            // 
            this.cboValueType.Dock = System.Windows.Forms.DockStyle.Top;
            this.cboValueType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboValueType.FormattingEnabled = true;
            this.cboValueType.Location = new System.Drawing.Point(0, 77);
            this.cboValueType.Name = "cboValueType";
            this.cboValueType.Size = new System.Drawing.Size(188, 23);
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
            this.label2.Size = new System.Drawing.Size(188, 28);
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
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel2.Controls.Add(this.dtpTo);
            this.splitContainer1.Panel2.Controls.Add(this.dtpFrom);
            this.splitContainer1.Panel2.Controls.Add(this.toolStrip3);
            this.splitContainer1.Panel2.Controls.Add(this.tool1);
            this.splitContainer1.Size = new System.Drawing.Size(995, 759);
            this.splitContainer1.SplitterDistance = 192;
            this.splitContainer1.TabIndex = 6;
            // 
            // pnlList
            // 
            this.pnlList.AutoScroll = true;
            this.pnlList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlList.Location = new System.Drawing.Point(0, 147);
            this.pnlList.Name = "pnlList";
            this.pnlList.Size = new System.Drawing.Size(192, 612);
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
            this.panel1.Size = new System.Drawing.Size(192, 147);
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
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.tabControl1.ItemSize = new System.Drawing.Size(96, 24);
            this.tabControl1.Location = new System.Drawing.Point(0, 56);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(799, 703);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 6;
            this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.zg1);
            this.tabPage1.Controls.Add(this.toolStrip2);
            this.tabPage1.Location = new System.Drawing.Point(4, 28);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(791, 671);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Graph";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnPrint,
            this.btnCopy,
            this.btnSave,
            this.btnUndoZoom});
            this.toolStrip2.Location = new System.Drawing.Point(3, 3);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(785, 25);
            this.toolStrip2.TabIndex = 6;
            this.toolStrip2.Text = "toolStrip2";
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
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.grid);
            this.tabPage2.Controls.Add(this.webBrowser1);
            this.tabPage2.Controls.Add(this.toolStrip1);
            this.tabPage2.Location = new System.Drawing.Point(4, 28);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(791, 671);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Table";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
            // 
            // grid
            // 
            this.grid.AllowUserToAddRows = false;
            this.grid.AllowUserToDeleteRows = false;
            this.grid.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(3, 28);
            this.grid.Name = "grid";
            this.grid.ReadOnly = true;
            this.grid.RowHeadersWidth = 20;
            this.grid.Size = new System.Drawing.Size(785, 640);
            this.grid.TabIndex = 2;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(20, 52);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(289, 486);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.Url = new System.Uri("", System.UriKind.Relative);
            this.webBrowser1.Visible = false;
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnWebPrint,
            this.btnHtmlSave});
            this.toolStrip1.Location = new System.Drawing.Point(3, 3);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(785, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnWebPrint
            // 
            this.btnWebPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnWebPrint.Image = global::velleTo.Properties.Resources.print_16x16;
            this.btnWebPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWebPrint.Name = "btnWebPrint";
            this.btnWebPrint.Size = new System.Drawing.Size(23, 22);
            this.btnWebPrint.Text = "toolStripButton1";
            this.btnWebPrint.ToolTipText = "Print";
            this.btnWebPrint.Click += new System.EventHandler(this.btnWebPrint_Click);
            // 
            // btnHtmlSave
            // 
            this.btnHtmlSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnHtmlSave.Image = global::velleTo.Properties.Resources.save_16x16;
            this.btnHtmlSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnHtmlSave.Name = "btnHtmlSave";
            this.btnHtmlSave.Size = new System.Drawing.Size(23, 22);
            this.btnHtmlSave.Text = "Save As...";
            this.btnHtmlSave.Click += new System.EventHandler(this.btnHtmlSave_Click);
            // 
            // dtpTo
            // 
            this.dtpTo.CustomFormat = "dd MMMM yyyy";
            this.dtpTo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTo.Location = new System.Drawing.Point(545, -2);
            this.dtpTo.Name = "dtpTo";
            this.dtpTo.Size = new System.Drawing.Size(163, 21);
            this.dtpTo.TabIndex = 9;
            // 
            // dtpFrom
            // 
            this.dtpFrom.CustomFormat = "dd MMMM yyyy";
            this.dtpFrom.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFrom.Location = new System.Drawing.Point(376, 3);
            this.dtpFrom.Name = "dtpFrom";
            this.dtpFrom.Size = new System.Drawing.Size(163, 21);
            this.dtpFrom.TabIndex = 8;
            // 
            // toolStrip3
            // 
            this.toolStrip3.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblDate,
            this.lblScroll,
            this.btnSearch,
            this.toolStripSeparator3});
            this.toolStrip3.Location = new System.Drawing.Point(0, 25);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(799, 31);
            this.toolStrip3.TabIndex = 7;
            this.toolStrip3.Text = "toolStrip1";
            // 
            // lblDate
            // 
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(34, 28);
            this.lblDate.Text = "Date:";
            // 
            // lblScroll
            // 
            this.lblScroll.Name = "lblScroll";
            this.lblScroll.Size = new System.Drawing.Size(12, 28);
            this.lblScroll.Text = "-";
            // 
            // btnSearch
            // 
            this.btnSearch.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSearch.Image = global::velleTo.Properties.Resources.search_24x24;
            this.btnSearch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(28, 28);
            this.btnSearch.Text = "Search";
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 31);
            // 
            // HistoricalUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(995, 759);
            this.Controls.Add(this.splitContainer1);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(222)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "HistoricalUI";
            this.Text = "Historical";
            this.Load += new System.EventHandler(this.HistoricalUI_Load);
            this.tool1.ResumeLayout(false);
            this.tool1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Chart that holds the curves, the zoom state and the print document.
        /// </summary>
        private ZedGraph.ZedGraphControl zg1;
        private System.Windows.Forms.ToolStrip tool1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Sampling step list; its index is what ProcessReport passes on.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboSampling;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        /// <summary>
        /// Editable Y minimum box; values are typed or picked and applied through its handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox cboYMin;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripComboBox cboYMax;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ComboBox cboValueType;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboPowerMeter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel pnlList;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnColor;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Hidden browser that loads the waiting page and then the generated History.xml.
        /// </summary>
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnWebPrint;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton btnPrint;
        private System.Windows.Forms.ToolStripButton btnSave;
        private System.Windows.Forms.ToolStripButton btnUndoZoom;
        private System.Windows.Forms.ToolStripButton btnCopy;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripLabel lblScroll;
        private System.Windows.Forms.ToolStripButton btnSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DateTimePicker dtpTo;
        private System.Windows.Forms.DateTimePicker dtpFrom;
        private System.Windows.Forms.ToolStripLabel lblDate;
        private System.Windows.Forms.ToolStripButton btnHtmlSave;
        /// <summary>
        /// Grid bound to the pivoted per-minute table after each search.
        /// </summary>
        private System.Windows.Forms.DataGridView grid;

        #endregion
    }
}
