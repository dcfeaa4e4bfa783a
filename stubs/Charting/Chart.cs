// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships it unimplemented), with
// the members MainForm2 calls: a column chart of one or more series, drawn with plain GDI+.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartValueType { Auto, String }

    public enum SeriesChartType { Column }

    public enum ChartColorPalette { None, Bright }

    public enum AxisEnabled { Auto, True, False }

    public class Grid
    {
        public bool Enabled { get; set; } = true;
    }

    public class LabelStyle
    {
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class Axis
    {
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        /// <summary>
        /// Stored but never read: this stub draws no axis lines or grid at all, whatever Enabled or
        /// MajorGrid.Enabled say, unlike the library, which draws them unless they are turned off.
        /// </summary>
        public AxisEnabled Enabled { get; set; }
    }

    public class ChartArea
    {
        public string Name { get; set; }
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Color BackColor { get; set; } = Color.Transparent;
        public Color BorderColor { get; set; } = Color.Black;
    }

    public class DataPoint
    {
        public object XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        internal event EventHandler Changed;

        /// <summary>
        /// One point per item: X from the xField member, Y from the yFields member (a number).
        /// </summary>
        public void DataBind(IEnumerable dataSource, string xField, string yFields, string otherFields)
        {
            Clear();
            foreach (object item in dataSource)
            {
                Add(new DataPoint { XValue = Member(item, xField), YValue = Convert.ToDouble(Member(item, yFields)) });
            }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        private static object Member(object item, string name)
        {
            return TypeDescriptor.GetProperties(item)[name]?.GetValue(item) ?? throw new ArgumentException(name);
        }
    }

    public class Series
    {
        public Series(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public ChartValueType XValueType { get; set; }
        public string Label { get; set; }
        public Color LabelForeColor { get; set; } = Color.Black;
        public string ToolTip { get; set; }
        public SeriesChartType ChartType { get; set; }
        public ChartColorPalette Palette { get; set; }
        public DataPointCollection Points { get; } = new DataPointCollection();

        internal string Format(string text, DataPoint point)
        {
            // Only #VALX and #VALY are replaced, with no format part. The library also knows
            // keywords such as #SERIESNAME and #PERCENT, and forms like #VALY{N2}, which stay as
            // literal text here.
            return text?.Replace("#VALX", Convert.ToString(point.XValue)).Replace("#VALY", point.YValue.ToString());
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Bright = { Color.Green, Color.Blue, Color.Purple, Color.Lime, Color.Fuchsia, Color.Teal, Color.Yellow, Color.Gray };
        private readonly ToolTip toolTip = new ToolTip();
        private readonly List<(Rectangle Bar, Series Series, DataPoint Point)> bars = new List<(Rectangle, Series, DataPoint)>();

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Series = new ObservableCollection<Series>();
            Series.CollectionChanged += (s, e) =>
            {
                foreach (Series added in e.NewItems?.Cast<Series>() ?? Enumerable.Empty<Series>())
                {
                    added.Points.Changed += (p, a) => Invalidate();
                }
                Invalidate();
            };
        }

        public Collection<ChartArea> ChartAreas { get; } = new Collection<ChartArea>();

        public ObservableCollection<Series> Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bars.Clear();
            ChartArea area = ChartAreas.FirstOrDefault();
            List<Series> shown = Series.Where(s => s.Points.Count > 0).ToList();
            if (area == null || shown.Count == 0)
            {
                return;
            }
            Rectangle plot = Rectangle.Inflate(ClientRectangle, -8, -Font.Height - 4);
            using (var back = new SolidBrush(area.BackColor))
            {
                e.Graphics.FillRectangle(back, plot);
            }
            int count = shown.Max(s => s.Points.Count);
            double max = Math.Max(1, shown.SelectMany(s => s.Points).Max(p => p.YValue));
            int slot = plot.Width / count;
            int width = Math.Max(1, slot * 2 / 3 / shown.Count);
            for (int i = 0; i < count; i++)
            {
                for (int j = 0; j < shown.Count; j++)
                {
                    Series series = shown[j];
                    if (i >= series.Points.Count)
                    {
                        continue;
                    }
                    DataPoint point = series.Points[i];
                    // A negative value draws no bar, where the library draws it below the zero
                    // line.
                    int height = (int)(plot.Height * Math.Max(0, point.YValue) / max);
                    var bar = new Rectangle(plot.Left + i * slot + slot / 6 + j * width, plot.Bottom - height, width, height);
                    Color color = series.Palette == ChartColorPalette.Bright ? Bright[(i + j) % Bright.Length] : ForeColor;
                    using (var brush = new SolidBrush(color))
                    {
                        e.Graphics.FillRectangle(brush, bar);
                    }
                    TextRenderer.DrawText(e.Graphics, series.Format(series.Label, point), Font, new Point(bar.Left, bar.Top - Font.Height), series.LabelForeColor);
                    bars.Add((bar, series, point));
                }
                TextRenderer.DrawText(e.Graphics, Convert.ToString(shown[0].Points.ElementAtOrDefault(i)?.XValue), Font,
                    new Rectangle(plot.Left + i * slot, plot.Bottom, slot, Font.Height + 4), area.AxisX.LabelStyle.ForeColor, TextFormatFlags.HorizontalCenter);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var hit = bars.FirstOrDefault(b => b.Bar.Contains(e.Location));
            string text = hit.Series?.Format(hit.Series.ToolTip, hit.Point) ?? string.Empty;
            if (toolTip.GetToolTip(this) != text)
            {
                toolTip.SetToolTip(this, text);
            }
        }
    }
}
