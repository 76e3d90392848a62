// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono ships only a broken shell of
// it and no package serves it): the collections, legends, titles and hit test results the editor
// uses. Collections of named elements can be indexed by position or by name.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartNamedElement
    {
        /// <summary>
        /// The chart the element was added to, or null.
        /// </summary>
        internal Chart Chart;

        public string Name { get; set; } = "";

        internal void Invalidate()
        {
            if (Chart != null)
                Chart.Invalidate();
        }
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart chart;

        internal ChartNamedElementCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// The element with this name; throws ArgumentException when there is none.
        /// </summary>
        public T this[string name]
        {
            get
            {
                T item = FindByName(name);
                if (item == null)
                    throw new ArgumentException("The chart has no element named '" + name + "'.", "name");
                return item;
            }
        }

        internal T FindByName(string name)
        {
            foreach (T item in this)
            {
                if (item.Name == name)
                    return item;
            }
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            item.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            this[index].Chart = null;
            base.RemoveItem(index);
            chart.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart)
        {
        }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart)
        {
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart)
        {
        }

        public Series Add(string name)
        {
            Series series = new Series();
            series.Name = name;
            Add(series);
            return series;
        }
    }

    public class TitleCollection : Collection<Title>
    {
        private readonly Chart chart;

        internal TitleCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Title Add(string text)
        {
            Title title = new Title(text, Docking.Top, new Font(FontFamily.GenericSansSerif, 8f), Color.Black);
            Add(title);
            return title;
        }

        protected override void InsertItem(int index, Title item)
        {
            base.InsertItem(index, item);
            chart.Invalidate();
        }
    }

    /// <summary>
    /// A box at the right of the chart listing the series that are shown in it (enabled and
    /// IsVisibleInLegend), each with its colour and LegendText or name. A series names its legend
    /// in Series.Legend; an empty or unknown name means the first legend.
    /// </summary>
    public class Legend : ChartNamedElement
    {
        public bool Enabled { get; set; } = true;

        public string Title { get; set; } = "";

        public Color BackColor { get; set; }

        public Color BorderColor { get; set; }
    }

    public class Title
    {
        internal string Text;
        internal Docking Docking;
        internal Color ForeColor;

        public Title(string text, Docking docking, Font font, Color color)
        {
            Text = text;
            Docking = docking;
            Font = font;
            ForeColor = color;
        }

        public Font Font { get; set; }
    }

    public class HitTestResult
    {
        /// <summary>
        /// Nothing when no element of the requested type is under the pixel.
        /// </summary>
        public ChartElementType ChartElementType { get; internal set; }

        public ChartArea ChartArea { get; internal set; }

        public Series Series { get; internal set; }
    }
}
