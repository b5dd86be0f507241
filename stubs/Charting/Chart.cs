// A plain stand-in for the charting assembly System.Windows.Forms.DataVisualization, because
// Debian's mono throws NotImplementedException as soon as a ChartArea or Series is added.
// It has only the members TubeAmplify uses: it keeps the series and their points and draws each
// series as a simple line in its colour, with a small legend of the series names.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled { Auto = 0, True = 1, False = 2 }

    public enum SeriesChartType { Point = 0, Line = 3, Spline = 4, Column = 10 }

    public enum ChartValueType { Auto = 0, Double = 1, DateTime = 8, Date = 9 }

    public enum MarkerStyle { None = 0, Square = 1, Circle = 2, Diamond = 3 }

    public enum DateTimeIntervalType { Auto = 0, Number = 1, Years = 2, Months = 3, Weeks = 4, Days = 5 }

    /// <summary>
    /// A chart control that holds chart areas, legends and series and paints the series as lines.
    /// </summary>
    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            ChartAreas = new ChartNamedElementCollection<ChartArea> { Owner = this };
            Legends = new ChartNamedElementCollection<Legend> { Owner = this };
            Series = new SeriesCollection { Owner = this };
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }

        public ChartNamedElementCollection<Legend> Legends { get; }

        public SeriesCollection Series { get; }

        public void BeginInit() { }

        public void EndInit() { }

        /// <summary>
        /// Every series is drawn as a polyline in the first chart area, with no axis labels or
        /// grid, whatever its ChartType, ChartArea and its axes' Interval, LabelStyle, Minimum and
        /// Maximum; the library draws columns, splines and points as set, in the named area, on
        /// labelled axes that honour those settings.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            float legendWidth = Legends.Count == 0 || Series.Count == 0 ? 0 : Series.Max(s => g.MeasureString(Label(s), Font).Width) + 24;
            Rectangle area = new Rectangle(10, 10, Width - 20 - (int)legendWidth, Height - 20);
            if (area.Width <= 0 || area.Height <= 0)
            {
                return;
            }
            g.DrawRectangle(Pens.Gray, area);
            for (int i = 0; legendWidth > 0 && i < Series.Count; i++)
            {
                using (SolidBrush brush = new SolidBrush(ColorOf(Series[i])))
                {
                    float y = area.Top + i * (Font.Height + 2);
                    g.FillRectangle(brush, area.Right + 8, y + 3, 10, Font.Height - 6);
                    g.DrawString(Label(Series[i]), Font, Brushes.Black, area.Right + 20, y);
                }
            }
            var all = Series.SelectMany(s => s.Points).Where(p => p.YValues.Length > 0).ToList();
            if (all.Count == 0)
            {
                return;
            }
            ChartArea ca = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            double x0 = all.Min(p => p.XValue), x1 = all.Max(p => p.XValue);
            double y0 = all.Min(p => p.YValues[0]), y1 = all.Max(p => p.YValues[0]);
            foreach (Series s in Series)
            {
                PointF[] pts = s.Points.Where(p => p.YValues.Length > 0).Select(p => new PointF(
                    Scale(p.XValue, x0, x1, area.Left, area.Right, ca.AxisX.IsReversed),
                    Scale(p.YValues[0], y0, y1, area.Bottom, area.Top, ca.AxisY.IsReversed))).ToArray();
                using (Pen pen = new Pen(ColorOf(s), Math.Max(1, s.BorderWidth)))
                using (SolidBrush brush = new SolidBrush(ColorOf(s)))
                {
                    if (pts.Length > 1)
                    {
                        g.DrawLines(pen, pts);
                    }
                    // Any marker style is drawn as a small filled circle here, while the library
                    // draws the chosen square, circle or diamond.
                    if (pts.Length == 1 || s.MarkerStyle != MarkerStyle.None)
                    {
                        foreach (PointF p in pts)
                        {
                            g.FillEllipse(brush, p.X - 3, p.Y - 3, 6, 6);
                        }
                    }
                }
            }
        }

        private static string Label(Series s) => string.IsNullOrEmpty(s.LegendText) ? s.Name ?? "" : s.LegendText;

        /// <summary>
        /// Series with no colour all get SteelBlue in this stub, where the library gives each
        /// series its own palette colour.
        /// </summary>
        private static Color ColorOf(Series s) => s.Color.IsEmpty ? Color.SteelBlue : s.Color;

        private static float Scale(double v, double lo, double hi, float from, float to, bool reversed)
        {
            double t = hi > lo ? (v - lo) / (hi - lo) : 0.5;
            return (float)(from + (to - from) * (reversed ? 1 - t : t));
        }
    }

    /// <summary>
    /// A list of chart elements that repaints its chart when it changes.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Owner;

        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed(item); }

        protected override void SetItem(int index, T item) { base.SetItem(index, item); Changed(item); }

        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed(default(T)); }

        protected override void ClearItems() { base.ClearItems(); Changed(default(T)); }

        private void Changed(T item)
        {
            Chart chart = this is DataPointCollection points ? points.Series.Chart : Owner;
            if (item is Series series)
            {
                series.Chart = chart;
            }
            chart?.Invalidate();
        }
    }

    /// <summary>
    /// A list of named chart elements, looked up by name.
    /// </summary>
    public class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        public T this[string name] => FindByName(name) ?? throw new ArgumentException("No element named " + name + ".");

        public T FindByName(string name) => this.FirstOrDefault(x => x.Name == name);

        public int IndexOf(string name) => IndexOf(FindByName(name));
    }

    /// <summary>
    /// The series of a chart.
    /// </summary>
    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    /// <summary>
    /// The points of one series.
    /// </summary>
    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal Series Series;

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }
    }

    /// <summary>
    /// A chart element with a name.
    /// </summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();

        public Axis AxisX2 { get; } = new Axis();
    }

    public class Axis
    {
        public bool IsReversed { get; set; }

        public AxisEnabled Enabled { get; set; }

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public double Interval { get; set; }

        public DateTimeIntervalType IntervalType { get; set; }

        public double Minimum { get; set; } = double.NaN;

        public double Maximum { get; set; } = double.NaN;
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
    }

    public class Legend : ChartNamedElement
    {
    }

    public class Series : ChartNamedElement
    {
        internal Chart Chart;

        public Series()
        {
            Points = new DataPointCollection { Series = this };
        }

        public DataPointCollection Points { get; }

        public string ChartArea { get; set; } = "";

        public string Legend { get; set; } = "";

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        public ChartValueType XValueType { get; set; }

        public MarkerStyle MarkerStyle { get; set; }

        public Color Color { get; set; }

        public int BorderWidth { get; set; } = 1;

        /// <summary>
        /// Stored but never shown in this stub; the library shows it as a tooltip when the pointer
        /// is over the series.
        /// </summary>
        public string ToolTip { get; set; } = "";

        public string LegendText { get; set; } = "";
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; } = new double[1];

        public string ToolTip { get; set; } = "";
    }
}
