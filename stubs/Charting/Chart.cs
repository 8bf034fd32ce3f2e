// Stand-in for the chart control of System.Windows.Forms.DataVisualization, whose Mono build throws
// NotImplementedException at Chart.Series.Add. It draws each series as a line, scaled to the control.
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control
    {
        private static readonly Color[] LineColors = { Color.RoyalBlue, Color.OrangeRed, Color.SeaGreen };

        public SeriesCollection Series { get; }

        public Chart()
        {
            Series = new SeriesCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            double[] all = Series.SelectMany(x => x.Points).ToArray();
            if (all.Length == 0)
            {
                return;
            }
            double min = all.Min();
            double range = all.Max() - min == 0 ? 1 : all.Max() - min;
            for (int i = 0; i < Series.Count; i++)
            {
                DataPointCollection points = Series[i].Points;
                if (points.Count < 2)
                {
                    continue;
                }
                PointF[] line = points.Select((y, x) => new PointF(x * (Width - 1f) / (points.Count - 1), (float)((Height - 1) * (1 - (y - min) / range)))).ToArray();
                using (Pen pen = new Pen(LineColors[i % LineColors.Length]))
                {
                    e.Graphics.DrawLines(pen, line);
                }
            }
        }
    }
}
