// Stands in for the WinForms chart control (System.Windows.Forms.DataVisualization.Charting), which Mono lacks:
// Mono's assembly of that name is a shell whose ChartAreas.Add throws NotImplementedException. It holds only the
// members that frmGraph and frmSeitouritsu use, and paints plainly: the first chart area with its axes, each
// enabled series as markers or as a line, and a legend of the series' names.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Only Point and Line exist here; the library's SeriesChartType has many more chart types.
    /// </summary>
    public enum SeriesChartType { Point, Line }

    /// <summary>
    /// Only Nothing and DataPoint exist here, whereas the library's enum also names axes, legend
    /// items, the plotting area and more.
    /// </summary>
    public enum ChartElementType { Nothing, DataPoint }

    public class Axis
    {
        public string Title { get; set; } = "";
        public double Interval { get; set; }
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
    }

    public class ChartArea
    {
        public string Name { get; set; }
        /// <summary>
        /// There are two axes here, X then Y; the library's chart area also has X2 and Y2, so its
        /// Axes array has four entries.
        /// </summary>
        public Axis[] Axes { get; } = { new Axis(), new Axis() };
        public Axis AxisX { get { return Axes[0]; } }
        public Axis AxisY { get { return Axes[1]; } }
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// This returns nothing, whereas the library's AddXY returns the index of the added point.
        /// </summary>
        public void AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
        }
    }

    public class Series
    {
        internal Control chart;
        bool enabled = true;

        public string Name { get; set; }
        public SeriesChartType ChartType { get; set; }
        public int MarkerSize { get; set; } = 5;
        public Color Color { get; set; }
        public Color MarkerColor { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; chart.Invalidate(); }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Control chart;

        internal SeriesCollection(Control chart)
        {
            this.chart = chart;
        }

        public Series this[string name]
        {
            // A name that no series has throws InvalidOperationException from First; the library's
            // collection throws an ArgumentException instead.
            get { return this.First(s => s.Name == name); }
        }

        public Series Add(string name)
        {
            var series = new Series { Name = name, chart = chart };
            Add(series);
            return series;
        }
    }

    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; set; }
        public Series Series { get; set; }
        public int PointIndex { get; set; }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();
        public Collection<Legend> Legends { get; } = new Collection<Legend>();
        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public void BeginInit() { }

        public void EndInit() { }

        Series[] Shown
        {
            get { return Series.Where(s => s.Enabled).ToArray(); }
        }

        /// <summary>The axis' minimum and maximum: those that the form set, else those of the shown points.</summary>
        double[] Range(Axis axis, Func<DataPoint, double> value)
        {
            double[] values = Shown.SelectMany(s => s.Points).Select(value).ToArray();
            double min = !double.IsNaN(axis.Minimum) ? axis.Minimum : values.Length > 0 ? values.Min() : 0;
            double max = !double.IsNaN(axis.Maximum) ? axis.Maximum : values.Length > 0 ? values.Max() : 1;
            return max > min ? new[] { min, max } : new[] { min - 0.5, min + 0.5 };
        }

        /// <summary>Lays out the plot area and returns the map from a point's values to its pixel.</summary>
        Func<double, double, PointF> PlotLayout(out Rectangle plot, out double[] x, out double[] y)
        {
            int legend = Legends.Count == 0 ? 0 : Shown.Select(s => TextRenderer.MeasureText(s.Name, Font).Width + 30).DefaultIfEmpty(0).Max();
            plot = new Rectangle(60, 10, Math.Max(Width - 70 - legend, 10), Math.Max(Height - 60, 10));
            double[] rx = x = Range(ChartAreas[0].AxisX, p => p.XValue);
            double[] ry = y = Range(ChartAreas[0].AxisY, p => p.YValues[0]);
            Rectangle r = plot;
            return (px, py) => new PointF((float)(r.Left + (px - rx[0]) / (rx[1] - rx[0]) * r.Width),
                                          (float)(r.Bottom - (py - ry[0]) / (ry[1] - ry[0]) * r.Height));
        }

        static double[] Ticks(Axis axis, double[] range)
        {
            double raw = (range[1] - range[0]) / 5, power = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double step = axis.Interval > 0 ? axis.Interval : power * (raw / power >= 5 ? 5 : raw / power >= 2 ? 2 : 1);
            double first = Math.Ceiling(range[0] / step - 1e-9) * step;
            return Enumerable.Range(0, (int)Math.Floor((range[1] - first) / step + 1e-9) + 1).Select(i => first + i * step).ToArray();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ChartAreas.Count == 0) return;
            Graphics g = e.Graphics;
            Rectangle plot;
            double[] x, y;
            Func<double, double, PointF> map = PlotLayout(out plot, out x, out y);
            Axis axisX = ChartAreas[0].AxisX, axisY = ChartAreas[0].AxisY;
            var center = new StringFormat { Alignment = StringAlignment.Center };
            var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };

            foreach (double t in Ticks(axisX, x))
            {
                float px = map(t, y[0]).X;
                g.DrawLine(Pens.LightGray, px, plot.Top, px, plot.Bottom);
                g.DrawString(Math.Round(t, 6).ToString(), Font, Brushes.Black, px, plot.Bottom + 3, center);
            }
            foreach (double t in Ticks(axisY, y))
            {
                float py = map(x[0], t).Y;
                g.DrawLine(Pens.LightGray, plot.Left, py, plot.Right, py);
                g.DrawString(Math.Round(t, 6).ToString(), Font, Brushes.Black, plot.Left - 3, py, right);
            }
            g.DrawRectangle(Pens.Black, plot);
            g.DrawString(axisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + 20, center);
            g.TranslateTransform(5, plot.Top + plot.Height / 2);
            g.RotateTransform(-90);
            g.DrawString(axisY.Title, Font, Brushes.Black, 0, 0, center);
            g.ResetTransform();

            int row = 0;
            foreach (Series s in Shown)
            {
                Color color = s.ChartType == SeriesChartType.Point && !s.MarkerColor.IsEmpty ? s.MarkerColor : s.Color.IsEmpty ? Color.Black : s.Color;
                PointF[] points = s.Points.Select(p => map(p.XValue, p.YValues[0])).ToArray();
                using (var brush = new SolidBrush(color))
                using (var pen = new Pen(color, 2))
                {
                    g.SetClip(plot);
                    if (s.ChartType == SeriesChartType.Line && points.Length > 1)
                    {
                        g.DrawLines(pen, points);
                    }
                    else if (s.ChartType == SeriesChartType.Point)
                    {
                        foreach (PointF p in points)
                        {
                            g.FillEllipse(brush, p.X - s.MarkerSize / 2f, p.Y - s.MarkerSize / 2f, s.MarkerSize, s.MarkerSize);
                        }
                    }
                    g.ResetClip();
                    if (Legends.Count > 0)
                    {
                        int top = plot.Top + row++ * (Font.Height + 4);
                        g.FillRectangle(brush, plot.Right + 10, top + 2, 12, Font.Height - 4);
                        g.DrawString(s.Name, Font, Brushes.Black, plot.Right + 26, top);
                    }
                }
            }
        }

        /// <summary>The data point drawn under (x, y), within its marker, else nothing.</summary>
        public HitTestResult HitTest(int x, int y)
        {
            // Only data points are found: the last shown point whose marker lies within half its
            // size plus one pixel of (x, y). Everywhere else gives Nothing, while the library
            // would report the axis, legend or plotting area there.
            var result = new HitTestResult { ChartElementType = ChartElementType.Nothing };
            if (ChartAreas.Count == 0) return result;
            Rectangle plot;
            double[] rx, ry;
            Func<double, double, PointF> map = PlotLayout(out plot, out rx, out ry);
            foreach (Series s in Shown)
            {
                float reach = s.MarkerSize / 2f + 1;
                for (int i = 0; i < s.Points.Count; i++)
                {
                    PointF p = map(s.Points[i].XValue, s.Points[i].YValues[0]);
                    if (plot.Contains(x, y) && Math.Abs(p.X - x) <= reach && Math.Abs(p.Y - y) <= reach)
                    {
                        result = new HitTestResult { ChartElementType = ChartElementType.DataPoint, Series = s, PointIndex = i };
                    }
                }
            }
            return result;
        }
    }
}
