// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships only a broken shell of
// it and no package serves it): a series and its points, with the members the editor uses.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// A series is drawn in the chart area named by ChartArea (empty or unknown: the first area).
    /// An empty Color takes the palette's colour for the series' position when drawn.
    /// </summary>
    public class Series : ChartNamedElement
    {
        private bool enabled = true;

        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }

        public SeriesChartType ChartType { get; set; }

        public string ChartArea { get; set; } = "";

        public string Legend { get; set; } = "";

        public bool IsVisibleInLegend { get; set; } = true;

        public string LegendText { get; set; } = "";

        public Color Color { get; set; }

        /// <summary>
        /// When set, Point and FastPoint dots are filled with it instead of Color.
        /// </summary>
        public Color MarkerColor { get; set; }

        public MarkerStyle MarkerStyle { get; set; }

        /// <summary>
        /// The line width in pixels; dots are a little wider.
        /// </summary>
        public int BorderWidth { get; set; } = 1;

        /// <summary>
        /// Kept, not shown.
        /// </summary>
        public string ToolTip { get; set; } = "";

        public ChartValueType XValueType { get; set; }

        public ChartValueType YValueType { get; set; }

        /// <summary>
        /// Column of the chart's DataSource giving X; empty means the row number from 1.
        /// </summary>
        public string XValueMember { get; set; } = "";

        /// <summary>
        /// Column(s), comma-separated, of the chart's DataSource giving Y. A series with none set
        /// keeps the points added to it; one with them set is filled from the source.
        /// </summary>
        public string YValueMembers { get; set; } = "";

        /// <summary>
        /// A disabled series is neither drawn, scaled nor hit.
        /// </summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The chart area this series is drawn in, or null when the chart has none.
        /// </summary>
        internal ChartArea Area
        {
            get
            {
                if (Chart == null || Chart.ChartAreas.Count == 0)
                    return null;
                return Chart.ChartAreas.FindByName(ChartArea) ?? Chart.ChartAreas[0];
            }
        }

        internal bool IsDateX
        {
            get { return XValueType == ChartValueType.DateTime || XValueType == ChartValueType.Time; }
        }
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; } = new double[1];
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>
        /// Adds a point and returns its index. A DateTime is stored as an OLE automation date and
        /// makes an Auto XValueType DateTime; other values are converted to double.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            point.XValue = ToDouble(xValue);
            if (xValue is DateTime && series.XValueType == ChartValueType.Auto)
                series.XValueType = ChartValueType.DateTime;
            point.YValues = new double[yValue.Length];
            for (int i = 0; i < yValue.Length; i++)
                point.YValues[i] = ToDouble(yValue[i]);
            Add(point);
            return Count - 1;
        }

        private static double ToDouble(object value)
        {
            if (value is DateTime)
                return ((DateTime)value).ToOADate();
            return Convert.ToDouble(value);
        }
    }
}
