/*
 * Draws one ink unit of an IZLoop: its colour, number and name on the left, a column for each key
 * in the chart, and the ductor value on the right. DrawUnit does all of the drawing from izloop
 * and unitIndex, both at construction and whenever NewJobFile is called. NewJobFile may be called
 * from another thread.
 */
using Configs;
using InkZoneConsole.Classes;
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace InkZoneConsole.Forms
{
    /// <summary>
    /// The loop view of one ink unit: colour panel, key chart with the densities under the keys,
    /// and ductor bar. A click anywhere closes it with a Yes result.
    /// </summary>
    public class frmLoop : Form
    {
        /// <summary>
        /// The position in izloop.Units is kept rather than the unit itself, so each redraw shows
        /// whatever unit is now at that index.
        /// </summary>
        private int unitIndex;

        private Panel panelColor;
        private Label lblNumber;
        private Label lblName;
        private Chart chartUnit;
        private Panel panelDuctor;
        private Panel pDuctor;
        private Label lblDuctor;

        public frmLoop(IZLoop _izloop, int _index)
        {
            // Both fields are set before DrawUnit reads them, and InitializeComponent must create
            // the controls before DrawUnit uses them.
            izloop = _izloop;
            unitIndex = _index;
            InitializeComponent();
            DrawUnit();
        }

        /// <summary>
        /// DrawUnit reads this property on every redraw, so an IZLoop set here appears at the next
        /// NewJobFile.
        /// </summary>
        public IZLoop izloop { get; set; }

        /// <summary>
        /// Redraws the unit at the same index; if called from a thread other than the UI thread,
        /// the call is marshalled to the UI thread.
        /// </summary>
        public void NewJobFile(int _type)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the redraw without waiting, so the caller returns before the
                // form changes.
                BeginInvoke(new MethodInvoker(DrawUnit));
            }
            else
            {
                DrawUnit();
            }
        }

        private void DrawUnit()
        {
            // Clearing first lets DrawUnit run any number of times without stacking points or
            // annotations.
            chartUnit.Series[0].Points.Clear();
            chartUnit.Series[1].Points.Clear();
            chartUnit.Annotations.Clear();

            // An index with no unit leaves the view empty.
            bool hasUnit = izloop != null && unitIndex >= 0 && unitIndex < izloop.Units.Count;
            panelColor.Visible = hasUnit;
            panelDuctor.Visible = hasUnit;
            if (!hasUnit)
            {
                // Repaints so that a chart cleared above does not keep showing the last unit.
                chartUnit.Invalidate();
                return;
            }
            IZUnit unit = izloop.Units[unitIndex];

            panelColor.BackColor = Tools.GetColor4DisplayUnit(unit);
            lblNumber.ForeColor = lblName.ForeColor = frmUnits.GetForeColor4Display(unit);
            lblNumber.Text = unit.ID.ToString();
            lblName.Text = unit.Name;

            // The ductor is scaled as a percentage of Config.MaxRangeDuctor and truncated: Ductor
            // 40 with a maximum of 250 gives 100. Invalidate makes the Paint handler redraw the
            // bar.
            pDuctor.Tag = (int)(unit.Ductor * (Config.MaxRangeDuctor / 100.0));
            pDuctor.Invalidate();
            // The label shows the same scaled value, but not truncated.
            lblDuctor.Text = (unit.Ductor * (Config.MaxRangeDuctor / 100.0)).ToString();

            chartUnit.Series[0].Color = Tools.GetColor4DisplayKeys(unit);
            // The Y axis top is MaxRangeKeys with any fraction dropped, e.g. 99.9 gives 99.
            chartUnit.ChartAreas[0].AxisY.Maximum = (int)Config.MaxRangeKeys;

            // With densities and measurements, each key shows the measured over the target density.
            double[] densities = unit.Densities;
            double[] measured = unit.Measurments;
            for (int i = 0; i < unit.KeysCount; i++)
            {
                // Keys are labelled 1 to KeysCount, and GetKey(i) is scaled like the ductor: 50
                // with a MaxRangeKeys of 80 plots 40.
                chartUnit.Series[0].Points.AddXY((i + 1).ToString(), unit.GetKey(i) * (Config.MaxRangeKeys / 100.0));
                // The second series holds a zero point for each key, so that each annotation has a
                // point to anchor to.
                chartUnit.Series[1].Points.AddXY((i + 1).ToString(), 0);

                TextAnnotation ta = new TextAnnotation();
                // A key without both a density and a measurement gets empty text. Invariant
                // culture always gives a decimal point, so 1.234 over 1.5 shows "1.23" above
                // "1.50".
                ta.Text = (i < densities.Length && i < measured.Length)
                    ? string.Format(CultureInfo.InvariantCulture, "{0:0.00}\n{1:0.00}", measured[i], densities[i]) : "";
                ta.AnchorDataPoint = chartUnit.Series[1].Points[i];
                // AnchorY 0 sets the text at value 0, the foot of the column, rather than at the
                // point.
                ta.AnchorY = 0;
                ta.ShadowColor = Color.White;
                ta.ShadowOffset = 1;
                ta.TextStyle = TextStyle.Shadow;
                chartUnit.Annotations.Add(ta);
            }
            chartUnit.Invalidate();
        }

        private void frmLoop_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Yes;
            Close();
        }

        private void InitializeComponent()
        {
            this.panelColor = new Panel();
            this.lblNumber = new Label();
            this.lblName = new Label();
            this.chartUnit = new Chart();
            this.panelDuctor = new Panel();
            this.pDuctor = new Panel();
            this.lblDuctor = new Label();
            this.panelColor.SuspendLayout();
            this.panelDuctor.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelColor
            // 
            this.panelColor.Controls.Add(this.lblName);
            this.panelColor.Controls.Add(this.lblNumber);
            this.panelColor.Dock = DockStyle.Left;
            this.panelColor.Name = "panelColor";
            this.panelColor.Width = 85;
            this.panelColor.Click += new EventHandler(this.frmLoop_Click);
            // 
            // lblNumber
            // 
            this.lblNumber.Dock = DockStyle.Top;
            this.lblNumber.Font = new Font(new FontFamily("Verdana"), 14f, FontStyle.Bold);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Height = 40;
            this.lblNumber.TextAlign = ContentAlignment.MiddleCenter;
            this.lblNumber.Click += new EventHandler(this.frmLoop_Click);
            // 
            // lblName
            // 
            this.lblName.Dock = DockStyle.Bottom;
            this.lblName.Font = new Font("Verdana", 9f);
            this.lblName.Name = "lblName";
            this.lblName.TextAlign = ContentAlignment.MiddleCenter;
            this.lblName.Click += new EventHandler(this.frmLoop_Click);
            // 
            // chartUnit
            // 
            this.chartUnit.ChartAreas.Add("unit");
            this.chartUnit.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            this.chartUnit.ChartAreas[0].AxisY.Minimum = 0;
            this.chartUnit.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.Gray;
            this.chartUnit.ChartAreas[0].AxisY.MajorGrid.Interval = 20;
            this.chartUnit.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.Silver;
            this.chartUnit.Series.Add("keys");
            this.chartUnit.Series[0].IsValueShownAsLabel = true;
            this.chartUnit.Series.Add("annotation");
            this.chartUnit.Dock = DockStyle.Fill;
            this.chartUnit.Name = "chartUnit";
            this.chartUnit.Click += new EventHandler(this.frmLoop_Click);
            // 
            // panelDuctor
            // 
            this.panelDuctor.Controls.Add(this.pDuctor);
            this.panelDuctor.Controls.Add(this.lblDuctor);
            this.panelDuctor.Dock = DockStyle.Right;
            this.panelDuctor.Name = "panelDuctor";
            this.panelDuctor.Width = 85;
            this.panelDuctor.Click += new EventHandler(this.frmLoop_Click);
            // 
            // pDuctor
            // 
            this.pDuctor.Dock = DockStyle.Left;
            this.pDuctor.Name = "pDuctor";
            this.pDuctor.Tag = 0;
            this.pDuctor.Width = 40;
            this.pDuctor.Paint += new PaintEventHandler(frmUnits.PaintDuctorBar);
            this.pDuctor.Click += new EventHandler(this.frmLoop_Click);
            // 
            // lblDuctor
            // 
            this.lblDuctor.Dock = DockStyle.Right;
            this.lblDuctor.Font = new Font("Verdana", 11, FontStyle.Bold);
            this.lblDuctor.Name = "lblDuctor";
            this.lblDuctor.TextAlign = ContentAlignment.MiddleCenter;
            this.lblDuctor.Width = 45;
            this.lblDuctor.Click += new EventHandler(this.frmLoop_Click);
            // 
            // frmLoop
            // 
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(1080, 508);
            this.Controls.Add(this.chartUnit);
            this.Controls.Add(this.panelDuctor);
            this.Controls.Add(this.panelColor);
            this.Name = "frmLoop";
            this.Text = "frmLoop";
            this.Click += new EventHandler(this.frmLoop_Click);
            this.panelColor.ResumeLayout(false);
            this.panelDuctor.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
