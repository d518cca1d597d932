// Stand-in for the framework's System.Windows.Forms.DataVisualization (Mono's build of it is
// unimplemented), written for this program's calls: a chart's areas, legends and series, found
// by position or by name.
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class ChartElementCollection<T>
    {
        private readonly List<T> items = new List<T>();
        private readonly Func<T, string> name;
        protected readonly Chart chart;

        internal ChartElementCollection(Chart chart, Func<T, string> name)
        {
            this.chart = chart;
            this.name = name;
        }

        public int Count => items.Count;

        public T this[int index] => items[index];

        /// <summary>
        /// A name that no item has gives null (List.Find's default) in this stub, unlike the
        /// framework's collection, which throws an ArgumentException.
        /// </summary>
        public T this[string name] => items.Find(item => this.name(item) == name);

        public virtual void Add(T item)
        {
            items.Add(item);
            chart.Invalidate();
        }

        public void Clear()
        {
            items.Clear();
            chart.Invalidate();
        }
    }

    public class ChartAreaCollection : ChartElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, item => item.Name)
        {
        }
    }

    public class LegendCollection : ChartElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart, item => item.Name)
        {
        }
    }

    public class SeriesCollection : ChartElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, item => item.Name)
        {
        }

        public override void Add(Series item)
        {
            item.Chart = chart;
            base.Add(item);
        }

        public Series Add(string name)
        {
            var item = new Series(name);
            Add(item);
            return item;
        }
    }
}
