// Stand-in for the framework's System.Windows.Forms.DataVisualization (Mono's build of it is
// unimplemented), written for this program's calls: a chart's areas, legends and series, found
// by position or by name.
using System.Collections.Generic;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartAreaCollection
    {
        private readonly List<ChartArea> items = new List<ChartArea>();
        private readonly Chart chart;

        internal ChartAreaCollection(Chart chart)
        {
            this.chart = chart;
        }

        public int Count => items.Count;

        public ChartArea this[int index] => items[index];

        public ChartArea this[string name] => items.Find(item => item.Name == name);

        public void Add(ChartArea item)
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

    public class LegendCollection
    {
        private readonly List<Legend> items = new List<Legend>();
        private readonly Chart chart;

        internal LegendCollection(Chart chart)
        {
            this.chart = chart;
        }

        public int Count => items.Count;

        public Legend this[int index] => items[index];

        public Legend this[string name] => items.Find(item => item.Name == name);

        public void Add(Legend item)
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

    public class SeriesCollection
    {
        private readonly List<Series> items = new List<Series>();
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public int Count => items.Count;

        public Series this[int index] => items[index];

        public Series this[string name] => items.Find(item => item.Name == name);

        public void Add(Series item)
        {
            item.Chart = chart;
            items.Add(item);
            chart.Invalidate();
        }

        public Series Add(string name)
        {
            var item = new Series(name);
            Add(item);
            return item;
        }

        public void Clear()
        {
            items.Clear();
            chart.Invalidate();
        }
    }
}
