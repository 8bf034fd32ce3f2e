// Stand-in for the chart control of System.Windows.Forms.DataVisualization: one line of a chart.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public string Name { get; }
        public SeriesChartType ChartType { get; set; }
        public DataPointCollection Points { get; }

        internal Series(string name, Chart chart)
        {
            Name = name;
            Points = new DataPointCollection(chart);
        }
    }
}
