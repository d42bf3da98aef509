// Stand-in for System.Windows.Forms.DataVisualization.Charting, which Mono does not implement
// (ChartAreas.Add throws NotImplementedException). It holds only the members that this project
// calls and draws what they set: column series between the Y axis minimum and maximum, value
// labels, grid lines, category labels and text annotations. The build uses it off Windows only.
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AreaAlignmentOrientations { None, Vertical }

    public enum ChartDashStyle { NotSet, Solid }

    public enum SeriesChartType { Column }

    public enum TextStyle { Default, Shadow }

    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
        public double Interval { get; set; }
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Color LineColor { get; set; } = Color.Black;
    }

    public class LabelStyle
    {
        public int Angle { get; set; }
        public bool TruncatedLabels { get; set; }
        public bool IsEndLabelVisible { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
    }

    public class DataPoint
    {
        /// <summary>
        /// Keeps whatever object AddXY was given, while the library's DataPoint.XValue is a double.
        /// </summary>
        public object XValue { get; set; }
        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : List<DataPoint>
    {
        /// <summary>
        /// Returns nothing here; the library's AddXY returns the index of the new point.
        /// </summary>
        public void AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }
    }

    public class Series
    {
        private readonly Dictionary<string, string> customProperties = new Dictionary<string, string>();

        public string Name { get; set; }
        /// <summary>
        /// A series left uncoloured is always drawn SteelBlue in this stub, where the library picks
        /// colours from the chart's palette.
        /// </summary>
        public Color Color { get; set; } = Color.SteelBlue;
        public Color ShadowColor { get; set; }
        public string LabelFormat { get; set; } = "{0}";
        public bool IsValueShownAsLabel { get; set; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        public string this[string name]
        {
            get { return customProperties.TryGetValue(name, out string value) ? value : null; }
            set { customProperties[name] = value; }
        }
    }

    public class Annotation
    {
    }

    public class TextAnnotation : Annotation
    {
        public string Text { get; set; } = "";
        public DataPoint AnchorDataPoint { get; set; }
        public double AnchorY { get; set; } = double.NaN;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public TextStyle TextStyle { get; set; }
    }

    public class ChartAreaCollection : List<ChartArea>
    {
        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea { Name = name };
            Add(area);
            return area;
        }
    }

    public class SeriesCollection : List<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class Chart : Control
    {
        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public List<Annotation> Annotations { get; } = new List<Annotation>();

        public Chart()
        {
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Only the first chart area is drawn, and every series is drawn as columns whatever
            // its ChartType. The AxisX settings, label angle and area alignment are never read,
            // although the library honours all of them.
            if (ChartAreas.Count == 0) return;
            ChartArea area = ChartAreas[0];
            Graphics g = e.Graphics;
            ElementPosition pos = area.InnerPlotPosition;
            RectangleF plot = pos.Auto
                ? new RectangleF(30, 5, Width - 35, Height - 25)
                : new RectangleF(Width * pos.X / 100, Height * pos.Y / 100, Width * pos.Width / 100, Height * pos.Height / 100);
            if (plot.Width <= 0 || plot.Height <= 0) return;

            List<DataPoint> points = Series.SelectMany(s => s.Points).ToList();
            double min = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, points.Select(p => p.YValues[0]).DefaultIfEmpty(0).Min()) : area.AxisY.Minimum;
            double max = double.IsNaN(area.AxisY.Maximum) ? Math.Max(min + 1, points.Select(p => p.YValues[0]).DefaultIfEmpty(100).Max()) : area.AxisY.Maximum;
            if (max <= min) max = min + 1;
            Func<double, float> toY = v => plot.Bottom - (float)((Math.Max(min, Math.Min(max, v)) - min) / (max - min)) * plot.Height;

            // Grid lines and their labels on the Y axis.
            double interval = area.AxisY.MajorGrid.Interval > 0 ? area.AxisY.MajorGrid.Interval : area.AxisY.Interval > 0 ? area.AxisY.Interval : (max - min) / 5;
            using (Pen gridPen = new Pen(area.AxisY.MajorGrid.LineColor))
            using (Brush labelBrush = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
            {
                for (double v = min; v <= max + interval / 1000; v += interval)
                {
                    float y = toY(v);
                    if (area.AxisY.MajorGrid.Enabled) g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
                    if (v + interval / 1000 < max || area.AxisY.LabelStyle.IsEndLabelVisible)
                    {
                        string text = v.ToString(CultureInfo.CurrentCulture);
                        SizeF size = g.MeasureString(text, Font);
                        g.DrawString(text, Font, labelBrush, plot.Left - size.Width, y - size.Height / 2);
                    }
                }
            }

            // One category a point: the columns of every series, their value labels, and the
            // category labels under them.
            int count = Series.Select(s => s.Points.Count).DefaultIfEmpty(0).Max();
            if (count == 0) return;
            float slot = plot.Width / count;
            Dictionary<DataPoint, PointF> anchors = new Dictionary<DataPoint, PointF>();
            foreach (Series series in Series)
            {
                // PointWidth is the only custom property this stub reads; any other set through
                // the indexer is stored but has no effect on drawing.
                double.TryParse(series["PointWidth"], NumberStyles.Float, CultureInfo.InvariantCulture, out double pointWidth);
                float width = slot * (float)(pointWidth > 0 ? Math.Min(pointWidth, 1) : 0.8);
                using (Brush brush = new SolidBrush(series.Color))
                {
                    for (int i = 0; i < series.Points.Count; i++)
                    {
                        double value = series.Points[i].YValues[0];
                        float center = plot.Left + slot * i + slot / 2;
                        float top = Math.Min(toY(value), toY(0));
                        float bottom = Math.Max(toY(value), toY(0));
                        g.FillRectangle(brush, center - width / 2, top, width, bottom - top);
                        anchors[series.Points[i]] = new PointF(center, toY(value));
                        if (series.IsValueShownAsLabel)
                        {
                            string text = string.Format(series.LabelFormat, value);
                            SizeF size = g.MeasureString(text, Font);
                            g.DrawString(text, Font, Brushes.Black, center - size.Width / 2, value >= 0 ? top - size.Height : bottom);
                        }
                        if (series == Series[0])
                        {
                            string text = Convert.ToString(series.Points[i].XValue, CultureInfo.CurrentCulture);
                            SizeF size = g.MeasureString(text, Font);
                            g.DrawString(text, Font, Brushes.Black, center - size.Width / 2, plot.Bottom + 2);
                        }
                    }
                }
            }

            // Each text annotation stands above the point it is anchored to.
            foreach (TextAnnotation annotation in Annotations.OfType<TextAnnotation>())
            {
                if (annotation.AnchorDataPoint == null || !anchors.TryGetValue(annotation.AnchorDataPoint, out PointF anchor)) continue;
                float y = double.IsNaN(annotation.AnchorY) ? anchor.Y : toY(annotation.AnchorY);
                SizeF size = g.MeasureString(annotation.Text, Font);
                float x = anchor.X - size.Width / 2;
                if (annotation.TextStyle == TextStyle.Shadow)
                {
                    using (Brush shadow = new SolidBrush(annotation.ShadowColor))
                        g.DrawString(annotation.Text, Font, shadow, x + annotation.ShadowOffset, y - size.Height + annotation.ShadowOffset);
                }
                g.DrawString(annotation.Text, Font, Brushes.Black, x, y - size.Height);
            }
        }
    }
}
