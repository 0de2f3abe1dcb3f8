// Stand-in for System.Windows.Forms.DataVisualization.Charting. Mono's charting assembly throws
// NotImplementedException on ChartAreas.Add and no package serves the real one. This keeps only the
// members FrmGraph uses: it stores everything it is given, so the points can be read back, and
// paints plainly (line series scaled to their axis, strip lines as bands, a pie as slices, axis
// titles and series names).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Pie }

    public enum AxisType { Primary, Secondary }

    public abstract class ChartNamedElement
    {
        public string Name { get; set; }
    }

    /// <summary>
    /// Collection whose changes repaint the chart that owns it; items can be found by name.
    /// </summary>
    public class ChartElementCollection<T> : Collection<T>
    {
        internal Chart Owner { get; set; }

        public T this[string name]
        {
            // A name that is not in the collection makes First throw an InvalidOperationException
            // in this stub, where the library throws an ArgumentException. Strip lines are not
            // named elements, so looking one up by name fails with a null reference.
            get { return this.First(item => (item as ChartNamedElement).Name == name); }
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Series series = item as Series;
            if (series != null) series.Chart = Owner;
            if (Owner != null) Owner.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            if (Owner != null) Owner.Invalidate();
        }

        protected override void SetItem(int index, T item)
        {
            base.SetItem(index, item);
            if (Owner != null) Owner.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea(Owner) { Name = name };
            Add(area);
            return area;
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class Legend : ChartNamedElement
    {
        public string Title { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; }
        public Font Font { get; set; }
    }

    public class Area3DStyle
    {
        /// <summary>
        /// Enable3D is stored but never read by OnPaint, so setting it draws nothing in 3D in this
        /// stub, unlike the library, which renders the area in 3D.
        /// </summary>
        public bool Enable3D { get; set; }
    }

    public class StripLine
    {
        public Color BackColor { get; set; }
        public double StripWidth { get; set; }
        public double IntervalOffset { get; set; }
    }

    public class Axis
    {
        private ChartElementCollection<StripLine> _stripLines = new ChartElementCollection<StripLine>();

        internal Axis(Chart owner)
        {
            _stripLines.Owner = owner;
        }

        public string Title { get; set; }

        public ChartElementCollection<StripLine> StripLines
        {
            get { return _stripLines; }
        }
    }

    public class ChartArea : ChartNamedElement
    {
        private Axis _axisY;
        private Axis _axisY2;
        private Area3DStyle _area3DStyle = new Area3DStyle();

        internal ChartArea(Chart owner)
        {
            _axisY = new Axis(owner);
            _axisY2 = new Axis(owner);
        }

        public Axis AxisY { get { return _axisY; } }
        public Axis AxisY2 { get { return _axisY2; } }
        public Area3DStyle Area3DStyle { get { return _area3DStyle; } }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; }
        /// <summary>The x value when it was given as text, as in a pie.</summary>
        public string AxisLabel { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private Series _series;

        internal DataPointCollection(Series series)
        {
            _series = series;
        }

        public int AddXY(object xValue, double yValue)
        {
            DataPoint point = new DataPoint { YValues = new double[] { yValue } };
            if (xValue is string)
            {
                point.AxisLabel = (string)xValue;
                point.XValue = Count + 1;
            }
            else
                point.XValue = Convert.ToDouble(xValue, CultureInfo.InvariantCulture);
            Add(point);
            if (_series.Chart != null) _series.Chart.Invalidate();
            return Count - 1;
        }
    }

    public class Series : ChartNamedElement
    {
        private DataPointCollection _points;
        private Dictionary<string, string> _customProperties = new Dictionary<string, string>();

        public Series() : this("") { }

        public Series(string name)
        {
            Name = name;
            BorderWidth = 1;
            _points = new DataPointCollection(this);
        }

        internal Chart Chart { get; set; }
        /// <summary>
        /// A new series here defaults to Line, the first member of this enum, whereas in the
        /// library a new series defaults to Column.
        /// </summary>
        public SeriesChartType ChartType { get; set; }
        public AxisType YAxisType { get; set; }
        public Color Color { get; set; }
        public int BorderWidth { get; set; }
        /// <summary>
        /// Stored but never read when painting, so no value labels appear on points in this stub,
        /// unlike the library, which draws them when this is true.
        /// </summary>
        public bool IsValueShownAsLabel { get; set; }
        public string Label { get; set; }
        public Font Font { get; set; }
        public DataPointCollection Points { get { return _points; } }

        public string this[string name]
        {
            get { string value; return _customProperties.TryGetValue(name, out value) ? value : null; }
            set { _customProperties[name] = value; }
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.Orange, Color.SeaGreen, Color.Crimson, Color.MediumPurple, Color.Goldenrod, Color.Teal, Color.SlateGray };

        private ChartAreaCollection _chartAreas = new ChartAreaCollection();
        private SeriesCollection _series = new SeriesCollection();
        private ChartElementCollection<Legend> _legends = new ChartElementCollection<Legend>();
        private ChartElementCollection<Title> _titles = new ChartElementCollection<Title>();

        public Chart()
        {
            _chartAreas.Owner = this;
            _series.Owner = this;
            _legends.Owner = this;
            _titles.Owner = this;
            BackColor = Color.White;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public ChartAreaCollection ChartAreas { get { return _chartAreas; } }
        public SeriesCollection Series { get { return _series; } }
        public ChartElementCollection<Legend> Legends { get { return _legends; } }
        public ChartElementCollection<Title> Titles { get { return _titles; } }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;

            int top = 4;
            foreach (Title title in _titles)
            {
                Font font = title.Font ?? Font;
                TextRenderer.DrawText(g, title.Text, font, new Rectangle(0, top, Width, font.Height), ForeColor, TextFormatFlags.HorizontalCenter);
                top += font.Height + 2;
            }
            if (_chartAreas.Count == 0)
                return;
            ChartArea area = _chartAreas[0];

            Series pie = _series.FirstOrDefault(s => s.ChartType == SeriesChartType.Pie);
            if (pie != null)
            {
                DrawPie(g, pie, new Rectangle(8, top, Width - 16, Height - top - 8));
                return;
            }

            Rectangle plot = new Rectangle(72, top + Font.Height + 6, Math.Max(1, Width - 144), Math.Max(1, Height - top - Font.Height - 26));
            g.DrawRectangle(Pens.Gray, plot);
            DrawAxisTitle(g, area.AxisY.Title, new Rectangle(0, plot.Top, 20, plot.Height));
            DrawAxisTitle(g, area.AxisY2.Title, new Rectangle(Width - 20, plot.Top, 20, plot.Height));

            // Points whose values are not finite (a chain without travel per revolution) are not drawn.
            Func<DataPoint, bool> finite = p => !double.IsNaN(p.XValue) && !double.IsInfinity(p.XValue)
                && !double.IsNaN(p.YValues[0]) && !double.IsInfinity(p.YValues[0]);
            List<DataPoint> all = _series.SelectMany(s => s.Points).Where(finite).ToList();
            if (all.Count == 0)
                return;
            double xMin = all.Min(p => p.XValue), xMax = all.Max(p => p.XValue);
            foreach (AxisType axis in new[] { AxisType.Primary, AxisType.Secondary })
            {
                List<Series> onAxis = _series.Where(s => s.YAxisType == axis && s.Points.Any(finite)).ToList();
                if (onAxis.Count == 0)
                    continue;
                double yMin = Math.Min(0, onAxis.SelectMany(s => s.Points).Where(finite).Min(p => p.YValues[0]));
                double yMax = Math.Max(0, onAxis.SelectMany(s => s.Points).Where(finite).Max(p => p.YValues[0]));
                if (yMax - yMin <= 0) yMax = yMin + 1;
                Func<double, float> toY = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);
                Func<double, float> toX = x => (float)(plot.Left + (xMax > xMin ? (x - xMin) / (xMax - xMin) : 0.5) * plot.Width);

                if (axis == AxisType.Primary)
                {
                    g.SetClip(plot);
                    foreach (StripLine strip in area.AxisY.StripLines)
                    {
                        if (double.IsNaN(strip.IntervalOffset + strip.StripWidth) || double.IsInfinity(strip.IntervalOffset + strip.StripWidth))
                            continue;
                        float y1 = toY(strip.IntervalOffset + strip.StripWidth), y2 = toY(strip.IntervalOffset);
                        using (Brush brush = new SolidBrush(strip.BackColor))
                            g.FillRectangle(brush, plot.Left, Math.Min(y1, y2), plot.Width, Math.Abs(y2 - y1));
                    }
                    g.ResetClip();
                }
                DrawScale(g, plot, yMin, yMax, axis == AxisType.Primary);

                foreach (Series series in onAxis)
                {
                    PointF[] line = series.Points.Where(finite).Select(p => new PointF(toX(p.XValue), toY(p.YValues[0]))).ToArray();
                    using (Pen pen = new Pen(ColorOf(series), series.BorderWidth))
                    {
                        if (line.Length > 1) g.DrawLines(pen, line);
                    }
                }
            }

            // A legend entry is drawn for every series even when Legends is empty, unlike the
            // library, which draws legends only for Legend objects in that collection and ignores
            // Legend.Title here.
            int legendX = plot.Left;
            foreach (Series series in _series)
            {
                using (Brush brush = new SolidBrush(ColorOf(series)))
                    g.FillRectangle(brush, legendX, top + 4, 10, 10);
                TextRenderer.DrawText(g, series.Name, Font, new Point(legendX + 12, top + 2), ForeColor);
                legendX += 20 + TextRenderer.MeasureText(series.Name, Font).Width;
            }
        }

        private Color ColorOf(Series series)
        {
            return series.Color.IsEmpty ? Palette[Math.Max(0, _series.IndexOf(series)) % Palette.Length] : series.Color;
        }

        private void DrawAxisTitle(Graphics g, string text, Rectangle bounds)
        {
            if (string.IsNullOrEmpty(text))
                return;
            GraphicsState state = g.Save();
            g.TranslateTransform(bounds.Left + bounds.Width / 2f, bounds.Top + bounds.Height / 2f);
            g.RotateTransform(-90);
            SizeF size = g.MeasureString(text, Font);
            g.DrawString(text, Font, Brushes.Black, -size.Width / 2, -size.Height / 2);
            g.Restore(state);
        }

        private void DrawScale(Graphics g, Rectangle plot, double min, double max, bool left)
        {
            foreach (double value in new[] { min, (min + max) / 2, max })
            {
                string text = value.ToString("G3", CultureInfo.CurrentCulture);
                float y = (float)(plot.Bottom - (value - min) / (max - min) * plot.Height) - Font.Height / 2f;
                Size size = TextRenderer.MeasureText(text, Font);
                int x = left ? plot.Left - size.Width - 2 : plot.Right + 2;
                TextRenderer.DrawText(g, text, Font, new Point(x, (int)y), ForeColor);
            }
        }

        private void DrawPie(Graphics g, Series series, Rectangle bounds)
        {
            double total = series.Points.Sum(p => Math.Abs(p.YValues[0]));
            if (!(total > 0) || double.IsInfinity(total))
                return;
            int diameter = Math.Max(1, Math.Min(bounds.Width / 2, bounds.Height));
            Rectangle circle = new Rectangle(bounds.Left, bounds.Top + (bounds.Height - diameter) / 2, diameter, diameter);
            float start = -90;
            int labelY = bounds.Top;
            for (int i = 0; i < series.Points.Count; i++)
            {
                DataPoint point = series.Points[i];
                double share = Math.Abs(point.YValues[0]) / total;
                float sweep = (float)(share * 360);
                Color color = Palette[i % Palette.Length];
                using (Brush brush = new SolidBrush(color))
                {
                    g.FillPie(brush, circle, start, sweep);
                    g.FillRectangle(brush, circle.Right + 8, labelY + 3, 10, 10);
                }
                // Only the #VALX and #PERCENT{P1} keywords are replaced in this stub, while the
                // library also understands others such as #VALY and #AXISLABEL, which would show
                // here as literal text.
                string label = (series.Label ?? "#VALX #PERCENT{P1}")
                    .Replace("#VALX", point.AxisLabel ?? point.XValue.ToString(CultureInfo.CurrentCulture))
                    .Replace("#PERCENT{P1}", share.ToString("P1", CultureInfo.CurrentCulture));
                TextRenderer.DrawText(g, label, series.Font ?? Font, new Point(circle.Right + 22, labelY), ForeColor);
                labelY += Font.Height + 4;
                start += sweep;
            }
        }
    }
}
