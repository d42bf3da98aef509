/*
 * Shows each unit of an IZLoop as a table row with three parts: a colored panel with the unit's
 * number and name, a column chart of its key values, and a ductor bar. DrawUnits either rebuilds
 * every row through DrawUnitFromScratch and DrawUnit, or, when the color sequence is unchanged,
 * updates the existing charts in place through FillUnit. arControls links each drawn row to its
 * unit by zero-based index, and FillUnit and DisplayUnits depend on that lookup. NewJobFile
 * handles a new job and may run off the UI thread, so its drawing is queued back onto the UI
 * thread. Config.ShowAbsolute is shared state: the mode buttons and SetStatusAbsolute write it,
 * and ChangeChartValues reads it to choose between absolute and relative key values.
 */
using Configs;
using InkZoneConsole.Classes;
using InkZoneConsole.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace InkZoneConsole.Forms
{
    public class frmUnits : Form
    {
        /// <summary>
        /// Backing field of the izloop property. All drawing, filling and exporting read the loop
        /// through that property, and each of them returns early or does nothing while it is null.
        /// </summary>
        private IZLoop activeIZLoop;
        /// <summary>
        /// Holds one entry per drawn unit, in drawing order, keyed by UnitID (unit ID minus one).
        /// DrawUnitFromScratch clears it before rebuilding, so it never holds rows from an earlier
        /// layout.
        /// </summary>
        private List<stControl> arControls = new List<stControl>();

        private IContainer components;
        private Label lblJobName;
        private TableLayoutPanel tablePanelUnits;
        private Panel panelTitle;
        private Panel panelClose;
        private PictureBox pctClose;
        private Panel panelMain;
        private PictureBox pctOK;
        private Panel panelBottom;
        private Button btnExport;
        private Panel panelBottomRight;
        private Button btnRelative;
        private Button btnAbsolute;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnEnable;

        /// <summary>
        /// Groups the three controls that make up one unit's row. Its members are references, so
        /// changes made through a copy returned by List.Find still reach the live controls.
        /// </summary>
        private struct stControl
        {
            public int UnitID;
            public Panel panelColor;
            public Chart chart;

            /// <summary>
            /// The getter reports only the chart's visibility. The setter shows or hides all three
            /// controls of the row together.
            /// </summary>
            public bool visible
            {
                get
                {
                    return this.chart.Visible;
                }
                set
                {
                    this.chart.Visible = value;
                    this.panelColor.Visible = value;
                    this.panelDuctor.Visible = value;
                }
            }

            public Panel panelDuctor;
        }

        public frmUnits(IZLoop _izloop)
        {
            // The loop is stored before InitializeComponent runs. Type 3 then takes the
            // full-rebuild path in DrawUnits, and a null loop leaves the table empty but still
            // made visible.
            izloop = _izloop;
            InitializeComponent();
            DrawUnits(3);
            tablePanelUnits.Visible = true;
        }

        public IZLoop izloop
        {
            get { return activeIZLoop; }
            set { activeIZLoop = value; }
        }

        /// <summary>
        /// Check if two IZLoops have the same structure, or similar type of structure
        /// </summary>
        bool IsSameLoopStructure(IZLoop loop1, IZLoop loop2)
        {
            if (loop1 == null || loop2 == null)
            {
                return false;
            }

            // Check if both are perfectors or not perfectors (normal)
            if (loop1.Perfector != loop2.Perfector)
            {
                return false;
            }

            // Units are compared only by count and Perfector value; their names, colors and keys
            // are not compared.
            if (loop1.Units.Count != loop2.Units.Count)
            {
                return false;
            }

            return true;
        }

        private void frmUnits_Load(object sender, EventArgs e)
        {
        }

        private void DrawUnits(int _type)
        {
            // Type 5 is ignored both here and in NewJobFile, so the current display stays as it
            // is.
            if (izloop == null || _type == 5)
            {
                return;
            }

            // Types 2 and 4 may keep the same structure
            if (_type == 2 || _type == 4)
            {
                // When the color sequence matches the last one, the existing rows are reused and
                // only their values are rewritten. This relies on arControls still holding one
                // entry per non-dummy unit from the previous rebuild.
                if (izloop.colorSequence.isEqual(izloop.lastColorSequence))
                {
                    for (int i = 0; i < izloop.Units.Count; i++)
                    {
                        // Units whose lowercase name contains "dummycolor" or "empty" never get
                        // controls. The same test appears in DrawUnitFromScratch and DisplayUnits,
                        // and all three must stay in step or lookups in arControls will miss.
                        if (!izloop.Units[i].Name.ToLower().Contains("dummycolor") && !izloop.Units[i].Name.ToLower().Contains("empty"))
                        {
                            FillUnit(i);
                        }
                    }
                }
                else
                {
                    DrawUnitFromScratch(_type);
                }
            }
            else
            {
                DrawUnitFromScratch(_type);
            }

            SetStatusEnable(izloop.EnableDisplayLoop);
        }

        private void DrawUnitFromScratch(int _type)
        {
            // Disposing a control also takes it out of the table.
            while (tablePanelUnits.Controls.Count > 0) tablePanelUnits.Controls[0].Dispose();
            tablePanelUnits.Controls.Clear();
            tablePanelUnits.RowStyles.Clear();
            tablePanelUnits.RowCount = izloop.Units.Count;
            arControls.Clear();

            // Every rebuild resets the display to absolute mode. This also writes
            // Config.ShowAbsolute.
            SetStatusAbsolute(true);

            lblJobName.Text = izloop.JobName;
            for (int i = 0; i < izloop.Units.Count; i++)
            {
                if (!izloop.Units[i].Name.ToLower().Contains("dummycolor") && !izloop.Units[i].Name.ToLower().Contains("empty"))
                {
                    DrawUnit(i);
                }
            }
            // After all rows are built, they are placed in the table. One extra splitter row is
            // inserted before the first unit whose zero-based index reaches Perfector. For
            // example, with Perfector 4 and unit IDs 1 to 8, the splitter lands in row 4 (before
            // unit ID 5), and units 5 to 8 move down to rows 5 to 8. A Perfector of zero or less
            // adds no splitter.
            bool perfectorAdded = false;
            for (int i = 0; i < arControls.Count; i++)
            {
                if (!perfectorAdded && arControls[i].UnitID >= izloop.Perfector && izloop.Perfector > 0)
                {
                    perfectorAdded = true;


                    // Add the empty row and the splitters
                    var s1 = new Splitter();
                    s1.BackColor = Color.Red;
                    s1.Dock = DockStyle.Top;
                    s1.Height = 5;

                    tablePanelUnits.RowCount++;
                    // The percent row style at index i, which DrawUnit added for this unit,
                    // becomes the 8-pixel splitter row. The percent style appended below replaces
                    // it, so the row count and the number of row styles grow together.
                    tablePanelUnits.RowStyles[i] = new RowStyle(SizeType.Absolute, 8);

                    tablePanelUnits.Controls.Add(s1, 0, i);
                    var s2 = new Splitter();
                    s2.BackColor = Color.Red;
                    s2.Dock = DockStyle.Top;
                    s2.Height = 5;
                    tablePanelUnits.Controls.Add(s2, 1, i);

                    tablePanelUnits.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
                }

                // Once the splitter is in, every later unit is shifted one row down.
                tablePanelUnits.Controls.Add(arControls[i].panelColor, 0, perfectorAdded ? i + 1 : i);
                tablePanelUnits.Controls.Add(arControls[i].chart, 1, perfectorAdded ? i + 1 : i);
                tablePanelUnits.Controls.Add(arControls[i].panelDuctor, 2, perfectorAdded ? i + 1 : i);
            }

            // DrawUnit hid each row, so the rows are made visible here only after all of them sit
            // in their cells. Splitters are not Panels or Charts and keep their default
            // visibility.
            for (int idx = 0; idx < tablePanelUnits.Controls.Count; idx++)
            {
                if (tablePanelUnits.Controls[idx] is Panel)
                {
                    tablePanelUnits.Controls[idx].Visible = true;
                }
                if (tablePanelUnits.Controls[idx] is Chart)
                {
                    tablePanelUnits.Controls[idx].Visible = true;
                }
            }
        }

        private void DrawUnit(int _id)
        {
            // _id is the index into izloop.Units, while every Tag and the UnitID use unit.ID - 1.
            // FillUnit and DisplayUnits search by list index, so they find this row only when a
            // unit's ID equals its position plus one.
            IZUnit unit = izloop.Units[_id];

            stControl cont = new stControl();

            // COLOR PANEL
            Panel pColor = new Panel();

            pColor.Name = "panel";
            pColor.BackColor = Tools.GetColor4DisplayUnit(unit);
            pColor.Dock = DockStyle.Fill;
            // ColorClick copies this zero-based index into the form's Tag, so clicking the panel,
            // its number or its name all report the same unit.
            pColor.Tag = unit.ID - 1;
            pColor.Click += new EventHandler(ColorClick);

            Label lblNumber = new Label();
            lblNumber.Name = "lblNumber";
            lblNumber.Dock = DockStyle.Top;
            // The text color is chosen against the unit's color; see GetForeColor4Display.
            lblNumber.ForeColor = GetForeColor4Display(unit);
            lblNumber.Font = new Font(new FontFamily("Verdana"), 14f, FontStyle.Bold);
            lblNumber.TextAlign = ContentAlignment.MiddleCenter;
            lblNumber.Text = unit.ID.ToString();
            lblNumber.Tag = unit.ID - 1;
            lblNumber.Click += new EventHandler(ColorClick);

            pColor.Controls.Add(lblNumber);

            Label lblName = new Label();
            lblName.Name = "lblName";
            lblName.Dock = DockStyle.Bottom;
            lblName.ForeColor = GetForeColor4Display(unit);
            lblName.Font = new Font("Verdana", 9f);
            lblName.TextAlign = ContentAlignment.MiddleCenter;
            lblName.Text = unit.Name;
            lblName.Click += new EventHandler(ColorClick);
            lblName.Tag = unit.ID - 1;

            pColor.Controls.Add(lblName);
            cont.panelColor = pColor;

            // DUCTOR
            //---------------------------------------------------------
            Panel pDuctor = new Panel();
            pDuctor.Name = "panel";
            pDuctor.Dock = DockStyle.Fill;
            pDuctor.Tag = unit.ID - 1;
            pDuctor.Click += new EventHandler(ColorClick);

            Panel p = new Panel();
            p.Name = "pDuctor";
            p.Dock = DockStyle.Left;
            p.Width = 40;
            // PaintDuctorBar reads this Tag as an int, so the value is truncated here. The label
            // below shows the untruncated double: for example, if MaxRangeDuctor is 100 and Ductor
            // is 33.5, the label reads 33.5 and the bar is drawn for 33.
            p.Tag = (int)(unit.Ductor * (Config.MaxRangeDuctor / 100.0));
            p.Paint += new PaintEventHandler(PaintDuctorBar);

            pDuctor.Controls.Add(p);

            Panel pInfo = new Panel();
            // The ductor icon and the numeric label sit in this right-docked strip, next to the
            // left-docked bar panel.
            pInfo.Dock = DockStyle.Right;
            pInfo.Width = 45;

            PictureBox pctDuctor = new PictureBox();
            pctDuctor.Dock = DockStyle.Top;
            pctDuctor.Width = 100;
            pctDuctor.SizeMode = PictureBoxSizeMode.CenterImage;
            pctDuctor.Image = InkZoneConsole.Properties.Resources.ductor1;

            pInfo.Controls.Add(pctDuctor);

            Label lblDuctor = new Label();
            lblDuctor.Name = "lblDuctor";
            lblDuctor.Dock = DockStyle.Bottom;
            lblDuctor.Height = 40;
            lblDuctor.Font = new Font("Verdana", 11, FontStyle.Bold);
            lblDuctor.TextAlign = ContentAlignment.MiddleCenter;
            lblDuctor.Text = (unit.Ductor * (Config.MaxRangeDuctor / 100.0)).ToString();
            lblDuctor.Tag = unit.ID - 1;
            lblDuctor.Click += new EventHandler(ColorClick);

            pInfo.Controls.Add(lblDuctor);

            pDuctor.Controls.Add(pInfo);

            cont.panelDuctor = pDuctor;


            // Each chart has one area. Series 0 holds the key values, and series 1 holds
            // zero-valued points that only anchor the text annotations.
            Chart chartUnit = new Chart();
            chartUnit.Name = "chartUnit";
            chartUnit.ChartAreas.Add("unit");
            chartUnit.ChartAreas[0].AlignmentOrientation = AreaAlignmentOrientations.Vertical;
            chartUnit.Visible = true;

            chartUnit.Dock = DockStyle.Fill;
            chartUnit.Series.Add("keys");

            chartUnit.Series[0].Color = Tools.GetColor4DisplayKeys(unit);
            chartUnit.Series[0].ShadowColor = Tools.GetColor4DisplayKeys(unit);

            chartUnit.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            chartUnit.ChartAreas[0].AxisY.Maximum = 0;
            // The Y range runs up to the configured key range. Keys are scaled into it below.
            chartUnit.ChartAreas[0].AxisY.Maximum = (int)Config.MaxRangeKeys;
            chartUnit.ChartAreas[0].AxisX.LabelStyle.Angle = 0;
            chartUnit.ChartAreas[0].AxisX.LabelStyle.TruncatedLabels = false;
            chartUnit.ChartAreas[0].AxisY.LabelStyle.IsEndLabelVisible = false;

            chartUnit.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Gray;
            chartUnit.ChartAreas[0].AxisY.MajorGrid.Interval = 20;
            chartUnit.ChartAreas[0].AxisY.MajorGrid.LineDashStyle = ChartDashStyle.Solid;
            chartUnit.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;

            // The plot area is placed by hand, in percentages of the chart, rather than left to
            // automatic layout.
            chartUnit.ChartAreas[0].InnerPlotPosition.Auto = false;
            chartUnit.ChartAreas[0].InnerPlotPosition.X = 4;
            chartUnit.ChartAreas[0].InnerPlotPosition.Y = 0.5f;
            chartUnit.ChartAreas[0].InnerPlotPosition.Width = 98;
            chartUnit.ChartAreas[0].InnerPlotPosition.Height = 90;


            chartUnit.Series[0].LabelFormat = "{0}";
            // Each column shows its value as a label; LabelFormat "{0}" prints the raw value.
            chartUnit.Series[0].IsValueShownAsLabel = true;
            chartUnit.Series[0]["PointWidth"] = "1.5";


            Series seriesLabel = chartUnit.Series.Add("annotation");
            chartUnit.Annotations.Clear();


            // One point per key goes into each series, with X labels "1", "2" and so on. For
            // example, with MaxRangeKeys 200, a key of 40 is plotted as 80.
            double val = 0;
            for (int i = 0; i < unit.KeysCount; i++)
            {
                val = unit.GetKey(i) * (Config.MaxRangeKeys / 100.0);


                chartUnit.Series[0].Points.AddXY((i + 1).ToString(), val);

                chartUnit.Series[1].Points.AddXY((i + 1).ToString(), 0);

                // One annotation is added per key, anchored on the matching zero-valued point of
                // series 1, so Annotations[i] belongs to key i. FillUnit and ChangeChartValues
                // cast Annotations[i] by that index.
                TextAnnotation ta = new TextAnnotation();
                ta.Text = "";
                ta.AnchorDataPoint = chartUnit.Series[1].Points[i];
                ta.AnchorY = 0;
                ta.ShadowColor = Color.White;
                ta.ShadowOffset = 1;
                ta.TextStyle = TextStyle.Shadow;
                chartUnit.Annotations.Add(ta);
            }

            // Adds one percent-height row style per drawn unit, so the drawn rows share the
            // table's height evenly.
            tablePanelUnits.RowStyles.Add(new RowStyle(SizeType.Percent, 100));

            cont.chart = chartUnit;
            cont.UnitID = unit.ID - 1;
            // The row stays hidden until DrawUnitFromScratch has placed it in the table.
            cont.visible = false;
            arControls.Add(cont);
        }

        private void FillUnit(int _id)
        {
            try
            {
                // stControl is a struct, so Find returns a copy; if no control has this UnitID it
                // returns a default value with null members, the exception that follows is
                // logged below, and the unit is left unchanged.
                stControl cont = arControls.Find(c => c.UnitID == _id);
                IZUnit unit = izloop.Units[_id];

                // Only the ductor values and the key values are rewritten. Colors, names and the
                // number of points stay as DrawUnit created them.
                cont.panelDuctor.Tag = (int)(unit.Ductor * (Config.MaxRangeDuctor / 100.0));
                Panel pDuctor = (Panel)cont.panelDuctor.Controls.Find("pDuctor", true)[0];
                pDuctor.Tag = (int)(unit.Ductor * (Config.MaxRangeDuctor / 100.0));
                // Invalidate is needed so that PaintDuctorBar runs again with the new Tag.
                pDuctor.Invalidate();

                Label lblDuctor = (Label)cont.panelDuctor.Controls.Find("lblDuctor", true)[0];
                lblDuctor.Text = (unit.Ductor * (Config.MaxRangeDuctor / 100.0)).ToString();


                cont.chart.Series[0].IsValueShownAsLabel = true;

                double val = 0;
                for (int i = 0; i < unit.KeysCount; i++)
                {
                    // Keys beyond the number of points created in DrawUnit are skipped. If a unit
                    // gained keys, those keys are not shown until a full rebuild.
                    if (cont.chart.Series[0].Points.Count > i)
                    {

                        val = unit.GetKey(i) * (Config.MaxRangeKeys / 100.0);

                        cont.chart.Series[0].Points[i].YValues[0] = val;

                        ((TextAnnotation)cont.chart.Annotations[i]).Text = "";
                    }
                }
                // Asks the chart to repaint, since its point values were changed in place.
                cont.chart.Invalidate();
            }
            catch (Exception ex)
            {
                LogFiles.SaveLogFile("fill unit " + ex.Message, 3);
            }
        }

        /// <summary>
        /// Draws a 20-pixel-wide green bar, 10 pixels from the left edge, whose height is Tag
        /// percent of the panel height minus 10, plus a gray border. The math is integer: with a
        /// height of 110 and a Tag of 50, barHeight is 100 and the bar spans y 50 to 100.
        /// </summary>
        internal static void PaintDuctorBar(object sender, PaintEventArgs e)
        {
            Panel p = (Panel)sender;

            int value = (int)p.Tag;
            int barHeight = p.Height - 10;

            e.Graphics.FillRectangle(Brushes.Green, 10, (100 - value) * barHeight / 100, 20, value * barHeight / 100);
            e.Graphics.DrawRectangle(Pens.Gray, p.ClientRectangle);
        }

        internal static Color GetForeColor4Display(IZUnit _unit)
        {
            // The text is white when R + G + B is below 160, otherwise black. For example,
            // (50,50,50) sums to 150 and gives white, while (100,100,100) gives black. The name
            // cases below override this for black, cyan, magenta and yellow.
            Color text = (_unit.color.R + _unit.color.G + _unit.color.B) < 160 ? Color.White : Color.Black;

            switch (_unit.Name.ToLower())
            {
                case "black":
                    text = Color.White;
                    break;
                case "cyan":
                case "magenta":
                case "yellow":
                    text = Color.Black;
                    break;
                default:
                    break;
            }

            return text;
        }

        private void ColorClick(object sender, EventArgs e)
        {
            // Every clickable part of a row carries the zero-based unit index as its Tag. The form
            // passes that index back through its own Tag and closes with DialogResult.Yes.
            Control c = (Control)sender;
            Tag = c.Tag;
            DialogResult = DialogResult.Yes;
            Close();
        }

        public void NewJobFile(int _type)
        {
            if (_type == 5)
            {
                return;
            }

            // The confirmation icon is shown and hidden on a separate thread, so its five-second
            // wait does not block drawing.
            Thread th = new Thread(showThickOK);
            th.Start();

            if (tablePanelUnits.InvokeRequired)
            {
                // This may run off the UI thread. The drawing and DisplayUnits are then queued
                // together, so both run on the UI thread.
                tablePanelUnits.BeginInvoke(new MethodInvoker(() => { DrawUnits(_type); tablePanelUnits.Visible = true; DisplayUnits(); }));
            }
            else
            {
                DrawUnits(_type);
                tablePanelUnits.Visible = true;
                DisplayUnits();
            }
        }

        /// <summary>
        /// Runs on its own thread. VisibleThickOK queues both visibility changes onto the UI
        /// thread.
        /// </summary>
        void showThickOK()
        {
            VisibleThickOK(true);
            Thread.Sleep(5000);
            VisibleThickOK(false);
        }

        void VisibleThickOK(bool visible)
        {
            if (pctOK.InvokeRequired)
            {
                pctOK.BeginInvoke(new MethodInvoker(() => { pctOK.Visible = visible; }));
            }
            else
            {
                pctOK.Visible = visible;
            }
        }

        private void frmUnits_Click(object sender, EventArgs e)
        {
            if (izloop != null)
            {
                // Clicking the form's background writes Inkkeys.xml to the output path with false
                // as the second argument. When RCI2 is set, it also writes the file to the RCI2
                // path.
                izloop.SaveInkkeyFile(Path.Combine(Config.OutputPath, "Inkkeys.xml"), false);
                if (Config.RCI2)
                {
                    izloop.SaveInkkeyFile(Path.Combine(Config.OutputPathRCI2, "Inkkeys.xml"), false);
                }
            }
        }

        private void pctClose_Click(object sender, EventArgs e)
        {
            // Ends the whole application, not only this form.
            Application.Exit();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            if (izloop != null)
            {
                // Same output paths as a background click, but the second argument comes from
                // Config.Direct2Keys.
                izloop.SaveInkkeyFile(Path.Combine(Config.OutputPath, "Inkkeys.xml"), Config.Direct2Keys);
                if (Config.RCI2)
                {
                    izloop.SaveInkkeyFile(Path.Combine(Config.OutputPathRCI2, "Inkkeys.xml"), Config.Direct2Keys);
                }
            }
        }

        private void btnEnable_Click(object sender, EventArgs e)
        {
            if (izloop != null)
            {
                // Flips the loop's flag and updates the button image to match. DrawUnits and
                // DisplayUnits also sync the image from the flag.
                bool val = !izloop.EnableDisplayLoop;
                izloop.EnableDisplayLoop = val;
                SetStatusEnable(val);
            }
        }

        private void btnAbsolute_Click(object sender, EventArgs e)
        {
            // The shared mode is set first, because DisplayUnits reads it through
            // ChangeChartValues.
            Config.ShowAbsolute = true;

            DisplayUnits();
        }

        private void btnRelative_Click(object sender, EventArgs e)
        {
            Config.ShowAbsolute = false;

            DisplayUnits();
        }

        private void DisplayUnits()
        {
            // A null loop leaves the display untouched, as in DrawUnits.
            if (izloop == null)
            {
                return;
            }

            for (int id = 0; id < izloop.Units.Count; id++)
            {
                if (!izloop.Units[id].Name.ToLower().Contains("dummycolor") && !izloop.Units[id].Name.ToLower().Contains("empty"))
                {
                    try
                    {
                        // Searches by loop index. A unit with no drawn row returns a default
                        // struct with a null chart.
                        stControl uControl = arControls.Find(c => c.UnitID == id);

                        if (uControl.chart == null)
                        {
                            // A missing chart stops the loop, so no later unit is updated in this
                            // pass.
                            break;
                        }

                        // Get the main and relative units
                        IZUnit unit = izloop.Units[id];

                        // relativeUnits may be shorter than Units. A null here makes
                        // ChangeChartValues fall back to absolute mode.
                        IZUnit unitRelative = id < izloop.relativeUnits.Count ? izloop.relativeUnits[id] : null;

                        if (uControl.chart.InvokeRequired)
                        {
                            // The queued lambda captures unit, unitRelative and uControl, which
                            // are declared fresh on each iteration. It does not use id, so each
                            // queued call sees its own iteration's values.
                            uControl.chart.BeginInvoke(new MethodInvoker(() => { ChangeChartValues(uControl.chart, unit, unitRelative); }));
                        }
                        else
                        {
                            ChangeChartValues(uControl.chart, unit, unitRelative);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // ChangeChartValues may have switched Config.ShowAbsolute back to true, so the buttons
            // are synced from the shared value only after all units are done.
            SetStatusAbsolute(Config.ShowAbsolute);
            SetStatusEnable(izloop.EnableDisplayLoop);
        }

        private void ChangeChartValues(Chart _chart, IZUnit _unit, IZUnit _unitRelative)
        {
            if (_unit == null)
            {
                return;
            }

            // Display absolute valus
            if (Config.ShowAbsolute)
            {
                // Absolute mode uses a Y axis from 0 to MaxRangeKeys with ticks every 20, and the
                // key color of the unit.
                _chart.ChartAreas[0].AxisY.Minimum = 0;
                _chart.ChartAreas[0].AxisY.Maximum = (int)Config.MaxRangeKeys;
                _chart.ChartAreas[0].AxisY.Interval = 20;

                _chart.Series[0].IsValueShownAsLabel = true;
                _chart.Series[0].ChartType = SeriesChartType.Column;
                _chart.Series[1].ChartType = SeriesChartType.Column;

                _chart.Series[0].Color = Tools.GetColor4DisplayKeys(_unit);

                // Display the unit
                double val = 0;
                for (int i = 0; i < _unit.KeysCount; i++)
                {
                    if (_chart.Series[0].Points.Count > i)
                    {
                        val = _unit.GetKey(i) * (Config.MaxRangeKeys / 100.0);
                        _chart.Series[0].Points[i].YValues[0] = val;
                        ((TextAnnotation)_chart.Annotations[i]).Text = "";
                    }
                }
            }
            else // Relative
            {
                // Relative mode is used only when this unit has a reference and both unit lists
                // are the same length.
                if (_unitRelative != null && izloop.Units.Count == izloop.relativeUnits.Count)
                {
                    // display on new y axis

                    _chart.ChartAreas[0].AxisY.Minimum = -30;
                    _chart.ChartAreas[0].AxisY.Maximum = 30;
                    _chart.ChartAreas[0].AxisY.Interval = 10;

                    _chart.Series[0].IsValueShownAsLabel = true;
                    _chart.Series[0].ChartType = SeriesChartType.Column;
                    _chart.Series[1].ChartType = SeriesChartType.Column;

                    // Display the unit
                    double val = 0;
                    for (int i = 0; i < _unit.KeysCount; i++)
                    {
                        if (_chart.Series[0].Points.Count > i)
                        {
                            // Plots the scaled difference plus 0.01 on a fixed axis from -30 to
                            // 30. For example, with MaxRangeKeys 100, keys 60 and 55 plot as 5.01.
                            // Annotation text is not reset in this branch.
                            val = _unit.GetKey(i) * (Config.MaxRangeKeys / 100.0) - _unitRelative.GetKey(i) * (Config.MaxRangeKeys / 100.0);
                            _chart.Series[0].Points[i].YValues[0] = val + 0.01;
                        }
                    }
                }
                else
                {
                    // This unit's chart is left as it was, but Config.ShowAbsolute becomes true,
                    // so the remaining units in the same DisplayUnits pass are drawn in absolute
                    // mode.
                    SetStatusAbsolute(true);
                }
            }

            _chart.Invalidate();
        }

        private void SetStatusAbsolute(bool _absolute)
        {
            // Writes the shared mode, then sets the images of the two buttons so the pair marks
            // which mode is active.
            Config.ShowAbsolute = _absolute;

            if (_absolute)
            {
                btnAbsolute.Image = InkZoneConsole.Properties.Resources.absolute_s;
                btnRelative.Image = InkZoneConsole.Properties.Resources.relative_u;
            }
            else
            {
                btnAbsolute.Image = InkZoneConsole.Properties.Resources.absolute_u;
                btnRelative.Image = InkZoneConsole.Properties.Resources.relative_s;
            }
        }

        private void SetStatusEnable(bool _enable)
        {
            if (_enable)
            {
                btnEnable.Image = InkZoneConsole.Properties.Resources.LoopEnable2;
            }
            else
            {
                btnEnable.Image = InkZoneConsole.Properties.Resources.LoopDisable2;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the static layout. The title panel and the unit table start hidden, and the
        /// constructor shows the table. The table has three columns of 85 pixels, a percent width,
        /// and 85 pixels, matching the color panel, chart and ductor cells that DrawUnitFromScratch
        /// fills. The bottom bar holds the relative, absolute, export and enable buttons. The
        /// confirmation icon starts hidden until showThickOK shows it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmUnits));
            this.lblJobName = new Label();
            this.tablePanelUnits = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.panelTitle = new Panel();
            this.panelClose = new Panel();
            this.pctOK = new PictureBox();
            this.pctClose = new PictureBox();
            this.panelMain = new Panel();
            this.panelBottom = new Panel();
            this.btnRelative = new Button();
            this.btnAbsolute = new Button();
            this.btnExport = new Button();
            this.btnEnable = new Button();
            this.panelBottomRight = new Panel();
            this.tablePanelUnits.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelClose.SuspendLayout();
            ((ISupportInitialize)(this.pctOK)).BeginInit();
            ((ISupportInitialize)(this.pctClose)).BeginInit();
            this.panelMain.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblJobName
            // 
            this.lblJobName.BackColor = SystemColors.Control;
            this.lblJobName.Dock = DockStyle.Fill;
            this.lblJobName.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblJobName.ForeColor = SystemColors.ControlText;
            this.lblJobName.Location = new Point(0, 0);
            this.lblJobName.Name = "lblJobName";
            this.lblJobName.Padding = new Padding(20, 0, 0, 0);
            this.lblJobName.Size = new Size(1080, 85);
            this.lblJobName.TabIndex = 7;
            this.lblJobName.Text = "label1";
            this.lblJobName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tablePanelUnits
            // 
            this.tablePanelUnits.BackColor = SystemColors.Window;
            this.tablePanelUnits.ColumnCount = 3;
            this.tablePanelUnits.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tablePanelUnits.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tablePanelUnits.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tablePanelUnits.Controls.Add(this.flowLayoutPanel1, 0, 0);
            this.tablePanelUnits.Dock = DockStyle.Fill;
            this.tablePanelUnits.Location = new Point(0, 0);
            this.tablePanelUnits.Name = "tablePanelUnits";
            this.tablePanelUnits.RowCount = 1;
            this.tablePanelUnits.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tablePanelUnits.RowStyles.Add(new RowStyle(SizeType.Absolute, 364F));
            this.tablePanelUnits.Size = new Size(1080, 364);
            this.tablePanelUnits.TabIndex = 8;
            this.tablePanelUnits.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Location = new Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(79, 100);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // panelTitle
            // 
            this.panelTitle.Controls.Add(this.panelClose);
            this.panelTitle.Controls.Add(this.lblJobName);
            this.panelTitle.Dock = DockStyle.Top;
            this.panelTitle.Location = new Point(0, 0);
            this.panelTitle.Name = "panelTitle";
            this.panelTitle.Size = new Size(1080, 85);
            this.panelTitle.TabIndex = 9;
            this.panelTitle.Visible = false;
            // 
            // panelClose
            // 
            this.panelClose.BackColor = SystemColors.Control;
            this.panelClose.Controls.Add(this.pctOK);
            this.panelClose.Controls.Add(this.pctClose);
            this.panelClose.Dock = DockStyle.Right;
            this.panelClose.Location = new Point(1005, 0);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new Size(75, 85);
            this.panelClose.TabIndex = 8;
            // 
            // pctOK
            // 
            this.pctOK.BackColor = Color.Transparent;
            this.pctOK.Image = InkZoneConsole.Properties.Resources.ok_green1;
            this.pctOK.Location = new Point(0, 25);
            this.pctOK.Name = "pctOK";
            this.pctOK.Size = new Size(45, 45);
            this.pctOK.SizeMode = PictureBoxSizeMode.CenterImage;
            this.pctOK.TabIndex = 2;
            this.pctOK.TabStop = false;
            this.pctOK.Visible = false;
            // 
            // pctClose
            // 
            this.pctClose.BackColor = SystemColors.Control;
            this.pctClose.Image = InkZoneConsole.Properties.Resources.close;
            this.pctClose.Location = new Point(46, 3);
            this.pctClose.Name = "pctClose";
            this.pctClose.Size = new Size(28, 19);
            this.pctClose.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pctClose.TabIndex = 0;
            this.pctClose.TabStop = false;
            this.pctClose.Click += new EventHandler(this.pctClose_Click);
            // 
            // panelMain
            // 
            this.panelMain.Controls.Add(this.tablePanelUnits);
            this.panelMain.Controls.Add(this.panelBottom);
            this.panelMain.Dock = DockStyle.Fill;
            this.panelMain.Location = new Point(0, 85);
            this.panelMain.Name = "panelMain";
            this.panelMain.Size = new Size(1080, 423);
            this.panelMain.TabIndex = 10;
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.btnRelative);
            this.panelBottom.Controls.Add(this.btnAbsolute);
            this.panelBottom.Controls.Add(this.btnExport);
            this.panelBottom.Controls.Add(this.btnEnable);
            this.panelBottom.Controls.Add(this.panelBottomRight);
            this.panelBottom.Dock = DockStyle.Bottom;
            this.panelBottom.Location = new Point(0, 364);
            this.panelBottom.Name = "panelBottom";
            this.panelBottom.Size = new Size(1080, 59);
            this.panelBottom.TabIndex = 9;
            // 
            // btnRelative
            // 
            this.btnRelative.BackColor = SystemColors.MenuHighlight;
            this.btnRelative.FlatAppearance.BorderColor = Color.SteelBlue;
            this.btnRelative.FlatAppearance.BorderSize = 2;
            this.btnRelative.FlatStyle = FlatStyle.Flat;
            this.btnRelative.Image = InkZoneConsole.Properties.Resources.relative_u;
            this.btnRelative.Location = new Point(86, 0);
            this.btnRelative.Name = "btnRelative";
            this.btnRelative.Size = new Size(85, 59);
            this.btnRelative.TabIndex = 3;
            this.btnRelative.UseVisualStyleBackColor = false;
            this.btnRelative.Click += new EventHandler(this.btnRelative_Click);
            // 
            // btnAbsolute
            // 
            this.btnAbsolute.BackColor = SystemColors.MenuHighlight;
            this.btnAbsolute.FlatAppearance.BorderColor = Color.SteelBlue;
            this.btnAbsolute.FlatAppearance.BorderSize = 2;
            this.btnAbsolute.FlatStyle = FlatStyle.Flat;
            this.btnAbsolute.Image = ((Image)(resources.GetObject("btnAbsolute.Image")));
            this.btnAbsolute.Location = new Point(170, 0);
            this.btnAbsolute.Name = "btnAbsolute";
            this.btnAbsolute.Size = new Size(85, 59);
            this.btnAbsolute.TabIndex = 2;
            this.btnAbsolute.UseVisualStyleBackColor = false;
            this.btnAbsolute.Click += new EventHandler(this.btnAbsolute_Click);
            // 
            // btnExport
            // 
            this.btnExport.BackColor = SystemColors.Window;
            this.btnExport.Dock = DockStyle.Right;
            this.btnExport.FlatAppearance.BorderColor = Color.SteelBlue;
            this.btnExport.FlatAppearance.BorderSize = 2;
            this.btnExport.FlatStyle = FlatStyle.Flat;
            this.btnExport.Image = InkZoneConsole.Properties.Resources.SendKeys2Loop;
            this.btnExport.Location = new Point(724, 0);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(135, 59);
            this.btnExport.TabIndex = 5;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // btnEnable
            // 
            this.btnEnable.BackColor = SystemColors.Window;
            this.btnEnable.Dock = DockStyle.Right;
            this.btnEnable.FlatAppearance.BorderColor = Color.SteelBlue;
            this.btnEnable.FlatAppearance.BorderSize = 2;
            this.btnEnable.FlatStyle = FlatStyle.Flat;
            this.btnEnable.Image = InkZoneConsole.Properties.Resources.LoopEnable2;
            this.btnEnable.Location = new Point(859, 0);
            this.btnEnable.Name = "btnEnable";
            this.btnEnable.Size = new Size(135, 59);
            this.btnEnable.TabIndex = 4;
            this.btnEnable.UseVisualStyleBackColor = false;
            this.btnEnable.Click += new EventHandler(this.btnEnable_Click);
            // 
            // panelBottomRight
            // 
            this.panelBottomRight.Dock = DockStyle.Right;
            this.panelBottomRight.Location = new Point(994, 0);
            this.panelBottomRight.Name = "panelBottomRight";
            this.panelBottomRight.Size = new Size(86, 59);
            this.panelBottomRight.TabIndex = 1;
            // 
            // frmUnits
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1080, 508);
            this.Controls.Add(this.panelMain);
            this.Controls.Add(this.panelTitle);
            this.Name = "frmUnits";
            this.Text = "frmUnits";
            this.Load += new EventHandler(this.frmUnits_Load);
            this.Click += new EventHandler(this.frmUnits_Click);
            this.tablePanelUnits.ResumeLayout(false);
            this.panelTitle.ResumeLayout(false);
            this.panelClose.ResumeLayout(false);
            ((ISupportInitialize)(this.pctOK)).EndInit();
            ((ISupportInitialize)(this.pctClose)).EndInit();
            this.panelMain.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
