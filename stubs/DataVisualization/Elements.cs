// Stand-in for the framework's System.Windows.Forms.DataVisualization (Mono's build of it is
// unimplemented), written for this program's calls: chart areas, axes, legends, series and
// their data points.
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Point,
        Line,
        Column
    }

    public class Axis
    {
        public string Title { get; set; } = "";
    }

    public class ChartArea
    {
        public string Name { get; set; }

        public Axis AxisX { get; } = new Axis();

        public Axis AxisY { get; } = new Axis();
    }

    public class Legend
    {
        public string Name { get; set; }
    }

    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public Series(string name) : this()
        {
            Name = name;
        }

        public string Name { get; set; }

        public string ChartArea { get; set; }

        public string Legend { get; set; }

        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;

        public Color Color { get; set; }

        public DataPointCollection Points { get; }

        /// <summary>The chart this series was added to; it is repainted when the points change.</summary>
        internal Chart Chart { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }

        public double[] YValues { get; set; } = { 0 };

        public string AxisLabel { get; set; } = "";
    }

    public class DataPointCollection
    {
        private readonly List<DataPoint> items = new List<DataPoint>();
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int Count => items.Count;

        public DataPoint this[int index] => items[index];

        /// <summary>
        /// A numeric x is the point's XValue; any other x (a date string, say) is its AxisLabel,
        /// and the point's index stands as its XValue.
        /// </summary>
        public int AddXY(object xValue, object yValue)
        {
            var point = new DataPoint { XValue = items.Count, YValues = new[] { Convert.ToDouble(yValue) } };
            TypeCode code = Convert.GetTypeCode(xValue);
            if (code >= TypeCode.SByte && code <= TypeCode.Decimal)
            {
                point.XValue = Convert.ToDouble(xValue);
            }
            else
            {
                point.AxisLabel = Convert.ToString(xValue);
            }
            items.Add(point);
            series.Chart?.Invalidate();
            return items.Count - 1;
        }

        public void Clear()
        {
            items.Clear();
            series.Chart?.Invalidate();
        }
    }
}
