// Stand-in for the chart control of System.Windows.Forms.DataVisualization: the one chart type drawn.
namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType
    {
        Line
    }
}
