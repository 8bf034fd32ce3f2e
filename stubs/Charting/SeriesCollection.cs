// Stand-in for the chart control of System.Windows.Forms.DataVisualization: the series of a chart.
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class SeriesCollection : Collection<Series>
    {
        private readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        public Series Add(string name)
        {
            Series series = new Series(name, chart);
            Add(series);
            chart.Invalidate();
            return series;
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Invalidate();
        }
    }
}
