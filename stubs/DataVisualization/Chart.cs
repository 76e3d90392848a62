// Stand-in for System.Windows.Forms.DataVisualization.Charting (Debian's Mono ships only a shell
// of it whose ChartAreas.Add throws NotImplementedException, and no package serves it): a plain
// Chart control with the members the editor uses. It draws titles at the top, legends at the
// right and, in each chart area, axes with grid lines and labels and each enabled series as a
// line (FastLine) or as dots (Point, FastPoint), with GDI+.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] BrightColors =
        {
            Color.Blue, Color.Green, Color.DarkOrange, Color.Purple, Color.Teal, Color.Magenta,
            Color.Olive, Color.Navy, Color.Brown, Color.Gray, Color.DeepSkyBlue, Color.LimeGreen,
            Color.Maroon, Color.Goldenrod, Color.DarkCyan, Color.Crimson,
        };

        private static readonly Color[] LightColors =
        {
            Color.LightSkyBlue, Color.LightGreen, Color.LightSalmon, Color.Plum, Color.PaleTurquoise,
            Color.Khaki, Color.LightPink, Color.LightSteelBlue, Color.Wheat, Color.Thistle,
        };

        private const int Gap = 5;
        private const int SwatchWidth = 20;

        private object dataSource;
        private bool dataBound;

        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.UserPaint |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw, true);
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection(this);
            Series = new SeriesCollection(this);
            Titles = new TitleCollection(this);
        }

        public ChartAreaCollection ChartAreas { get; }

        public LegendCollection Legends { get; }

        public SeriesCollection Series { get; }

        public TitleCollection Titles { get; }

        /// <summary>
        /// Here only Light has its own colours and every other palette, such as Pastel or
        /// EarthTones, uses the one bright list. The library gives each palette its own colours.
        /// </summary>
        public ChartColorPalette Palette { get; set; }

        /// <summary>
        /// Kept, not drawn.
        /// </summary>
        public Color BackImageTransparentColor { get; set; }

        /// <summary>
        /// Kept, not drawn.
        /// </summary>
        public Color BackSecondaryColor { get; set; }

        /// <summary>
        /// Kept, not drawn: the chart draws no border line.
        /// </summary>
        public Color BorderlineColor { get; set; }

        public int BorderlineWidth { get; set; } = 1;

        /// <summary>
        /// A DataTable or DataView. Before the chart is next drawn, scaled or hit tested, every
        /// series with YValueMembers set is refilled from it, one point a row, X from
        /// XValueMember.
        /// </summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                dataSource = value;
                dataBound = false;
                Invalidate();
            }
        }

        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        /// <summary>
        /// Gives every series whose Color is empty the palette's colour for its position.
        /// </summary>
        public void ApplyPaletteColors()
        {
            for (int i = 0; i < Series.Count; i++)
            {
                if (Series[i].Color.IsEmpty)
                    Series[i].Color = PaletteColor(i);
            }
        }

        /// <summary>
        /// One result a requested element type. A DataPoint result names the enabled series whose
        /// point lies within a few pixels of (x, y), the last drawn first; otherwise the result's
        /// type is Nothing.
        /// </summary>
        public HitTestResult[] HitTest(int x, int y, bool ignoreTransparent, params ChartElementType[] requestedElement)
        {
            PrepareLayout();
            HitTestResult pointHit = null;
            for (int i = Series.Count - 1; i >= 0 && pointHit == null; i--)
            {
                Series series = Series[i];
                ChartArea area = series.Area;
                if (!series.Enabled || area == null)
                    continue;
                float reach = Math.Max(4, DotSize(series) / 2f + 1);
                foreach (DataPoint point in series.Points)
                {
                    float px = area.AxisX.ValueToPixel(point.XValue);
                    float py = area.AxisY.ValueToPixel(point.YValues[0]);
                    if (area.PlotRectangle.Contains(px, py) && Math.Abs(px - x) <= reach && Math.Abs(py - y) <= reach)
                    {
                        pointHit = new HitTestResult { ChartElementType = ChartElementType.DataPoint, ChartArea = area, Series = series };
                        break;
                    }
                }
            }
            HitTestResult[] results = new HitTestResult[requestedElement.Length];
            for (int i = 0; i < results.Length; i++)
            {
                if (requestedElement[i] == ChartElementType.DataPoint && pointHit != null)
                    results[i] = pointHit;
                else
                    results[i] = new HitTestResult();
            }
            return results;
        }

        /// <summary>
        /// Fills the series bound by YValueMembers from DataSource once after it is set.
        /// </summary>
        internal void BindData()
        {
            if (dataBound || dataSource == null)
                return;
            dataBound = true;
            DataView view = dataSource as DataView;
            if (view == null && dataSource is DataTable)
                view = ((DataTable)dataSource).DefaultView;
            if (view == null)
                return;
            foreach (Series series in Series)
            {
                if (series.YValueMembers.Length == 0)
                    continue;
                string[] yMembers = series.YValueMembers.Split(',');
                series.Points.Clear();
                int rowNumber = 0;
                foreach (DataRowView row in view)
                {
                    rowNumber++;
                    object x = series.XValueMember.Length > 0 ? row[series.XValueMember] : rowNumber;
                    object[] y = new object[yMembers.Length];
                    bool empty = x is DBNull;
                    for (int i = 0; i < yMembers.Length; i++)
                    {
                        y[i] = row[yMembers[i].Trim()];
                        empty |= y[i] is DBNull;
                    }
                    if (!empty)
                        series.Points.AddXY(x, y);
                }
            }
        }

        /// <summary>
        /// Binds the data, works out every area's scale and places the areas in the control.
        /// </summary>
        internal void PrepareLayout()
        {
            BindData();
            foreach (ChartArea area in ChartAreas)
                area.RecalculateAxesScale();

            Rectangle inner = ClientRectangle;
            inner.X += Padding.Left + Gap;
            inner.Y += Padding.Top + Gap + TitlesHeight();
            inner.Width -= Padding.Horizontal + 2 * Gap + LegendsWidth();
            inner.Height -= Padding.Vertical + 2 * Gap + TitlesHeight();
            if (ChartAreas.Count == 0)
                return;
            float areaHeight = (float)inner.Height / ChartAreas.Count;
            for (int i = 0; i < ChartAreas.Count; i++)
            {
                ChartArea area = ChartAreas[i];
                // The stub uses fixed margins, 60 pixels left and 30 right, whatever the width of
                // the labels. The library by default sizes the plot to fit its labels.
                float left = inner.Left + 60 + (area.AxisY.Title.Length > 0 ? area.AxisY.TitleFont.Height + Gap : 0);
                float top = inner.Top + i * areaHeight + 10;
                float bottom = inner.Top + (i + 1) * areaHeight - Font.Height - 2 * Gap
                    - (area.AxisX.Title.Length > 0 ? area.AxisX.TitleFont.Height + Gap : 0);
                float right = inner.Right - 30;
                area.PlotRectangle = new RectangleF(left, top, Math.Max(1, right - left), Math.Max(1, bottom - top));
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            PrepareLayout();

            float top = Padding.Top + Gap;
            foreach (Title title in Titles)
            {
                Font font = title.Font ?? Font;
                using (Brush brush = new SolidBrush(title.ForeColor.IsEmpty ? Color.Black : title.ForeColor))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center })
                    g.DrawString(title.Text, font, brush, new RectangleF(0, top, Width, font.Height + 4), format);
                top += font.Height + 4;
            }

            foreach (ChartArea area in ChartAreas)
                DrawArea(g, area);

            DrawLegends(g, top);
        }

        private void DrawArea(Graphics g, ChartArea area)
        {
            RectangleF plot = area.PlotRectangle;
            if (!area.BackColor.IsEmpty && area.BackColor.A > 0)
            {
                using (Brush back = new SolidBrush(area.BackColor))
                    g.FillRectangle(back, plot);
            }

            using (StringFormat below = new StringFormat { Alignment = StringAlignment.Center })
            using (StringFormat left = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
            {
                foreach (double value in Ticks(area.AxisX))
                {
                    float x = area.AxisX.ValueToPixel(value);
                    g.DrawLine(Pens.LightGray, x, plot.Top, x, plot.Bottom);
                    g.DrawString(area.AxisX.Label(value), Font, Brushes.Black, x, plot.Bottom + Gap, below);
                }
                foreach (double value in Ticks(area.AxisY))
                {
                    float y = area.AxisY.ValueToPixel(value);
                    g.DrawLine(Pens.LightGray, plot.Left, y, plot.Right, y);
                    g.DrawString(area.AxisY.Label(value), Font, Brushes.Black, plot.Left - Gap, y, left);
                }
                if (area.AxisX.Title.Length > 0)
                {
                    g.DrawString(area.AxisX.Title, area.AxisX.TitleFont, Brushes.Black,
                        plot.Left + plot.Width / 2, plot.Bottom + Font.Height + 2 * Gap, below);
                }
                if (area.AxisY.Title.Length > 0)
                {
                    GraphicsState state = g.Save();
                    g.TranslateTransform(plot.Left - 60 - area.AxisY.TitleFont.Height, plot.Top + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(area.AxisY.Title, area.AxisY.TitleFont, Brushes.Black, 0, 0, below);
                    g.Restore(state);
                }
            }
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);

            GraphicsState clip = g.Save();
            g.SetClip(plot);
            for (int i = 0; i < Series.Count; i++)
            {
                Series series = Series[i];
                if (!series.Enabled || series.Area != area || series.Points.Count == 0)
                    continue;
                Color color = SeriesColor(i);
                PointF[] pixels = new PointF[series.Points.Count];
                for (int j = 0; j < pixels.Length; j++)
                {
                    DataPoint point = series.Points[j];
                    pixels[j] = new PointF(area.AxisX.ValueToPixel(point.XValue), area.AxisY.ValueToPixel(point.YValues[0]));
                }
                // Only FastLine is drawn as a line here; every other type, Line, Spline and Column
                // included, comes out as dots, unlike the library.
                if (series.ChartType == SeriesChartType.FastLine && pixels.Length > 1)
                {
                    using (Pen pen = new Pen(color, series.BorderWidth))
                        g.DrawLines(pen, pixels);
                }
                else
                {
                    float size = DotSize(series);
                    using (Brush brush = new SolidBrush(series.MarkerColor.IsEmpty ? color : series.MarkerColor))
                    {
                        foreach (PointF p in pixels)
                            g.FillEllipse(brush, p.X - size / 2, p.Y - size / 2, size, size);
                    }
                }
            }
            g.Restore(clip);
        }

        private void DrawLegends(Graphics g, float top)
        {
            float width = LegendsWidth();
            float left = Width - Padding.Right - Gap - width;
            foreach (Legend legend in Legends)
            {
                List<Series> entries = LegendEntries(legend);
                if (!legend.Enabled || entries.Count == 0)
                    continue;
                float lineHeight = Font.Height + 4;
                float height = lineHeight * (entries.Count + (legend.Title.Length > 0 ? 1 : 0)) + Gap;
                RectangleF box = new RectangleF(left, top, width - Gap, height);
                if (!legend.BackColor.IsEmpty && legend.BackColor.A > 0)
                {
                    using (Brush back = new SolidBrush(legend.BackColor))
                        g.FillRectangle(back, box);
                }
                if (!legend.BorderColor.IsEmpty && legend.BorderColor.A > 0)
                {
                    using (Pen border = new Pen(legend.BorderColor))
                        g.DrawRectangle(border, box.X, box.Y, box.Width, box.Height);
                }
                float y = top + Gap / 2f;
                if (legend.Title.Length > 0)
                {
                    g.DrawString(legend.Title, Font, Brushes.Black, left + Gap, y);
                    y += lineHeight;
                }
                foreach (Series series in entries)
                {
                    using (Brush swatch = new SolidBrush(SeriesColor(Series.IndexOf(series))))
                        g.FillRectangle(swatch, left + Gap, y + 2, SwatchWidth, Font.Height - 4);
                    g.DrawString(LegendText(series), Font, Brushes.Black, left + 2 * Gap + SwatchWidth, y);
                    y += lineHeight;
                }
                top += height + Gap;
            }
        }

        private int TitlesHeight()
        {
            int height = 0;
            foreach (Title title in Titles)
                height += (title.Font ?? Font).Height + 4;
            return height;
        }

        /// <summary>
        /// Width kept free at the right for the legends that have something to show.
        /// </summary>
        private int LegendsWidth()
        {
            int width = 0;
            foreach (Legend legend in Legends)
            {
                if (!legend.Enabled)
                    continue;
                List<Series> entries = LegendEntries(legend);
                if (entries.Count == 0)
                    continue;
                width = Math.Max(width, TextRenderer.MeasureText(legend.Title, Font).Width + 2 * Gap);
                foreach (Series series in entries)
                    width = Math.Max(width, TextRenderer.MeasureText(LegendText(series), Font).Width + 3 * Gap + SwatchWidth);
            }
            return width == 0 ? 0 : width + Gap;
        }

        private List<Series> LegendEntries(Legend legend)
        {
            List<Series> entries = new List<Series>();
            foreach (Series series in Series)
            {
                Legend own = Legends.FindByName(series.Legend) ?? Legends[0];
                if (own == legend && series.Enabled && series.IsVisibleInLegend)
                    entries.Add(series);
            }
            return entries;
        }

        private static string LegendText(Series series)
        {
            return series.LegendText.Length > 0 ? series.LegendText : series.Name;
        }

        private static float DotSize(Series series)
        {
            return Math.Max(5, series.BorderWidth + 2);
        }

        private Color SeriesColor(int index)
        {
            Color color = Series[index].Color;
            return color.IsEmpty ? PaletteColor(index) : color;
        }

        private Color PaletteColor(int index)
        {
            Color[] colors = Palette == ChartColorPalette.Light ? LightColors : BrightColors;
            return colors[index % colors.Length];
        }

        /// <summary>
        /// The values within the axis scale at which grid lines and labels go: whole multiples of
        /// the step.
        /// </summary>
        private static List<double> Ticks(Axis axis)
        {
            List<double> ticks = new List<double>();
            double step = axis.Step();
            double first = Math.Ceiling(axis.ScaleMinimum / step - 1e-9) * step;
            for (int i = 0; i <= 100; i++)
            {
                double value = first + i * step;
                if (value > axis.ScaleMaximum + step * 1e-9)
                    break;
                ticks.Add(value);
            }
            return ticks;
        }
    }
}
