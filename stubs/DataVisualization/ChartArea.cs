// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships only a broken shell of
// it and no package serves it): a chart area with its two axes, with the members the editor uses.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        /// <summary>
        /// Where the series are drawn, in chart pixels; set by the chart's layout.
        /// </summary>
        internal RectangleF PlotRectangle;

        public ChartArea()
        {
            AxisX = new Axis(this, true);
            AxisY = new Axis(this, false);
        }

        public Axis AxisX { get; }

        public Axis AxisY { get; }

        /// <summary>
        /// Empty or transparent: the area is not filled.
        /// </summary>
        public Color BackColor { get; set; }

        /// <summary>
        /// Kept; no cursor or selection is drawn.
        /// </summary>
        public Cursor CursorX { get; } = new Cursor();

        public Cursor CursorY { get; } = new Cursor();

        /// <summary>
        /// Works out each axis' scale from the points of the enabled series drawn in this area.
        /// An axis Minimum or Maximum left at NaN is taken from the points, after which the
        /// property returns the value worked out.
        /// </summary>
        public void RecalculateAxesScale()
        {
            double xMin = double.PositiveInfinity, xMax = double.NegativeInfinity;
            double yMin = double.PositiveInfinity, yMax = double.NegativeInfinity;
            bool dateX = false;
            if (Chart != null)
            {
                Chart.BindData();
                foreach (Series series in Chart.Series)
                {
                    if (!series.Enabled || series.Area != this)
                        continue;
                    dateX |= series.IsDateX;
                    foreach (DataPoint point in series.Points)
                    {
                        xMin = Math.Min(xMin, point.XValue);
                        xMax = Math.Max(xMax, point.XValue);
                        yMin = Math.Min(yMin, point.YValues[0]);
                        yMax = Math.Max(yMax, point.YValues[0]);
                    }
                }
            }
            AxisX.SetScale(xMin, xMax, dateX);
            AxisY.SetScale(yMin, yMax, false);
        }
    }

    /// <summary>
    /// Minimum and Maximum: NaN means taken from the points (numbers are widened to whole
    /// intervals and to take in zero; times are used as they are). Interval: 0 or NaN means
    /// automatic; on a time axis it counts days, or seconds when IntervalType is Seconds.
    /// </summary>
    public class Axis
    {
        private readonly ChartArea area;
        private readonly bool isX;
        private double minimum = double.NaN;
        private double maximum = double.NaN;
        private double interval;
        private double scaleMinimum = double.NaN;
        private double scaleMaximum = double.NaN;
        private bool isDate;

        internal Axis(ChartArea area, bool isX)
        {
            this.area = area;
            this.isX = isX;
        }

        public string Title { get; set; } = "";

        public Font TitleFont { get; set; } = new Font(FontFamily.GenericSansSerif, 8f);

        public LabelStyle LabelStyle { get; } = new LabelStyle();

        public AxisScaleView ScaleView { get; } = new AxisScaleView();

        public DateTimeIntervalType IntervalType { get; set; }

        public double Minimum
        {
            get { return double.IsNaN(minimum) ? scaleMinimum : minimum; }
            set
            {
                minimum = value;
                area.Invalidate();
            }
        }

        public double Maximum
        {
            get { return double.IsNaN(maximum) ? scaleMaximum : maximum; }
            set
            {
                maximum = value;
                area.Invalidate();
            }
        }

        public double Interval
        {
            get { return interval; }
            set
            {
                interval = value;
                area.Invalidate();
            }
        }

        /// <summary>
        /// The axis value at a pixel of the chart (x for AxisX, y for AxisY), from the chart's
        /// present size and scale.
        /// </summary>
        public double PixelPositionToValue(double position)
        {
            if (area.Chart != null)
                area.Chart.PrepareLayout();
            RectangleF plot = area.PlotRectangle;
            double range = scaleMaximum - scaleMinimum;
            if (isX)
                return scaleMinimum + (position - plot.Left) / plot.Width * range;
            return scaleMinimum + (plot.Bottom - position) / plot.Height * range;
        }

        internal float ValueToPixel(double value)
        {
            RectangleF plot = area.PlotRectangle;
            double fraction = (value - scaleMinimum) / (scaleMaximum - scaleMinimum);
            if (isX)
                return (float)(plot.Left + fraction * plot.Width);
            return (float)(plot.Bottom - fraction * plot.Height);
        }

        internal double ScaleMinimum
        {
            get { return scaleMinimum; }
        }

        internal double ScaleMaximum
        {
            get { return scaleMaximum; }
        }

        /// <summary>
        /// Sets the scale from the points' lowest and highest value (lowest above highest when
        /// there are no points) and the fixed Minimum and Maximum.
        /// </summary>
        internal void SetScale(double dataMin, double dataMax, bool date)
        {
            isDate = date;
            double unit = isDate ? 1.0 / 86400 : 1;
            if (dataMin > dataMax)
            {
                dataMin = 0;
                dataMax = 0;
            }
            if (dataMin == dataMax)
            {
                dataMin -= unit;
                dataMax += unit;
            }
            double autoMin = dataMin, autoMax = dataMax;
            if (!isDate)
            {
                autoMin = Math.Min(autoMin, 0);
                autoMax = Math.Max(autoMax, 0);
                double step = NiceStep(autoMax - autoMin);
                autoMin = Math.Floor(autoMin / step) * step;
                autoMax = Math.Ceiling(autoMax / step) * step;
            }
            scaleMinimum = double.IsNaN(minimum) ? autoMin : minimum;
            scaleMaximum = double.IsNaN(maximum) ? autoMax : maximum;
            if (scaleMaximum <= scaleMinimum)
                scaleMaximum = scaleMinimum + unit;
        }

        /// <summary>
        /// Distance between grid lines and labels.
        /// </summary>
        internal double Step()
        {
            double range = scaleMaximum - scaleMinimum;
            double step = interval;
            if (isDate && IntervalType == DateTimeIntervalType.Seconds)
                step /= 86400;
            if (double.IsNaN(step) || step <= 0 || range / step > 100)
                step = NiceStep(range);
            return step;
        }

        internal string Label(double value)
        {
            if (isDate && value > -657435 && value < 2958466)
            {
                string format = LabelStyle.Format.Length > 0 ? LabelStyle.Format : "HH:mm:ss";
                return DateTime.FromOADate(value).ToString(format);
            }
            return Math.Round(value, 9).ToString(LabelStyle.Format);
        }

        /// <summary>
        /// About a fifth of the range, rounded to 1, 2 or 5 times a power of ten (of seconds on a
        /// time axis).
        /// </summary>
        private double NiceStep(double range)
        {
            double scale = isDate ? 86400 : 1;
            double raw = range * scale / 5;
            if (!(raw > 0) || double.IsInfinity(raw))
                return 1 / scale;
            double magnitude = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double n = raw / magnitude;
            double nice = n < 1.5 ? 1 : n < 3 ? 2 : n < 7 ? 5 : 10;
            return nice * magnitude / scale;
        }
    }

    public class LabelStyle
    {
        /// <summary>
        /// .NET format string for the axis labels (a DateTime format on a time axis).
        /// </summary>
        public string Format { get; set; } = "";
    }

    /// <summary>
    /// Kept; the stand-in does not zoom.
    /// </summary>
    public class AxisScaleView
    {
        public bool Zoomable { get; set; }

        public void ZoomReset(int numberOfViews)
        {
        }
    }

    /// <summary>
    /// Kept; the stand-in draws no cursor and allows no selection.
    /// </summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }

        public bool IsUserSelectionEnabled { get; set; }
    }
}
