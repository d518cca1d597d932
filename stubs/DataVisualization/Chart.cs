// Stand-in for the framework's System.Windows.Forms.DataVisualization (Mono's build of it is
// unimplemented), written for this program's calls: a Chart that draws its series' points
// (line, column or point) over one pair of axes, with a few tick labels and a legend.
using System.ComponentModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        private static readonly Color[] Palette = { Color.SteelBlue, Color.DarkOrange, Color.ForestGreen, Color.Firebrick, Color.MediumPurple };

        public Chart()
        {
            ChartAreas = new ChartAreaCollection(this);
            Legends = new LegendCollection(this);
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public ChartAreaCollection ChartAreas { get; }

        public LegendCollection Legends { get; }

        public SeriesCollection Series { get; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// This draws only the first chart area, places every series on it, and renders only the
        /// Line, Column and Point types, so a series of any other type gets just a legend entry.
        /// The library draws each area with the series assigned to it and renders many more chart
        /// types.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Font font = Font;
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : null;

            // Range of all points; columns stand on zero and get half a step either side.
            double xMin = double.MaxValue, xMax = double.MinValue, yMin = double.MaxValue, yMax = double.MinValue;
            bool columns = false;
            float legendWidth = 0;
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                columns |= s.ChartType == SeriesChartType.Column && s.Points.Count > 0;
                legendWidth = Math.Max(legendWidth, g.MeasureString(s.Name ?? "", font).Width + 30);
                for (int j = 0; j < s.Points.Count; j++)
                {
                    DataPoint p = s.Points[j];
                    xMin = Math.Min(xMin, p.XValue);
                    xMax = Math.Max(xMax, p.XValue);
                    yMin = Math.Min(yMin, p.YValues[0]);
                    yMax = Math.Max(yMax, p.YValues[0]);
                }
            }
            if (xMin > xMax)
            {
                xMin = 0; xMax = 1; yMin = 0; yMax = 1;
            }
            if (columns)
            {
                xMin -= 0.5; xMax += 0.5;
                yMin = Math.Min(yMin, 0); yMax = Math.Max(yMax, 0);
            }
            if (xMax == xMin)
            {
                xMin -= 1; xMax += 1;
            }
            if (yMax == yMin)
            {
                yMin -= 1; yMax += 1;
            }
            if (Legends.Count == 0)
            {
                legendWidth = 0;
            }

            int top = area != null && !string.IsNullOrEmpty(area.AxisY.Title) ? 25 : 10;
            var plot = new Rectangle(60, top, Width - 70 - (int)legendWidth, Height - top - 45);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);

            // Axes, five ticks on Y, and up to eight labels on X from the first series' points.
            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            var right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center };
            var center = new StringFormat { Alignment = StringAlignment.Center };
            // The Y axis always gets five evenly spaced ticks, and X labels come only from the
            // first series that has points, thinned to about eight. The library works out axis
            // intervals itself.
            for (int i = 0; i <= 4; i++)
            {
                double v = yMin + i * (yMax - yMin) / 4;
                g.DrawLine(Pens.Black, plot.Left - 4, py(v), plot.Left, py(v));
                g.DrawString(v.ToString("G4"), font, Brushes.Black, plot.Left - 5, py(v), right);
            }
            for (int i = 0; i < Series.Count; i++)
            {
                DataPointCollection points = Series[i].Points;
                if (points.Count == 0)
                {
                    continue;
                }
                int step = Math.Max(1, (points.Count + 7) / 8);
                for (int j = 0; j < points.Count; j += step)
                {
                    DataPoint p = points[j];
                    string label = p.AxisLabel.Length > 0 ? p.AxisLabel : p.XValue.ToString("G4");
                    g.DrawLine(Pens.Black, px(p.XValue), plot.Bottom, px(p.XValue), plot.Bottom + 4);
                    g.DrawString(label, font, Brushes.Black, px(p.XValue), plot.Bottom + 5, center);
                }
                break;
            }
            if (area != null)
            {
                g.DrawString(area.AxisX.Title ?? "", font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + 25, center);
                g.DrawString(area.AxisY.Title ?? "", font, Brushes.Black, 5, 5);
            }

            // The series, each in its colour, named in the legend at the right.
            float unit = (float)(plot.Width / (xMax - xMin));
            float zero = py(Math.Max(yMin, Math.Min(0, yMax)));
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                Color color = s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color;
                using (var pen = new Pen(color, 2))
                using (var brush = new SolidBrush(color))
                {
                    var pts = new PointF[s.Points.Count];
                    for (int j = 0; j < pts.Length; j++)
                    {
                        pts[j] = new PointF(px(s.Points[j].XValue), py(s.Points[j].YValues[0]));
                        if (s.ChartType == SeriesChartType.Column)
                        {
                            float w = Math.Max(2, unit * 0.6f);
                            g.FillRectangle(brush, pts[j].X - w / 2, Math.Min(pts[j].Y, zero), w, Math.Abs(zero - pts[j].Y));
                        }
                        else if (s.ChartType == SeriesChartType.Point)
                        {
                            g.FillEllipse(brush, pts[j].X - 3, pts[j].Y - 3, 6, 6);
                        }
                    }
                    if (s.ChartType == SeriesChartType.Line && pts.Length > 1)
                    {
                        g.DrawLines(pen, pts);
                    }
                    // Every series gets a legend entry whenever any legend exists, and the
                    // legend's own settings are not checked. The library honours those settings.
                    if (legendWidth > 0)
                    {
                        g.FillRectangle(brush, plot.Right + 10, plot.Top + 20 * i + 3, 12, 10);
                        g.DrawString(s.Name ?? "", font, Brushes.Black, plot.Right + 26, plot.Top + 20 * i);
                    }
                }
            }
        }
    }
}
