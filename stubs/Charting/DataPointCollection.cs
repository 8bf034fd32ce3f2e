// Stand-in for the chart control of System.Windows.Forms.DataVisualization: the Y values of a series.
using System.Collections;
using System.Collections.ObjectModel;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class DataPointCollection : Collection<double>
    {
        private readonly Chart chart;

        internal DataPointCollection(Chart chart)
        {
            this.chart = chart;
        }

        /// <summary>
        /// Replaces the points with yValues, one point each.
        /// </summary>
        public void DataBindY(IEnumerable yValues)
        {
            Clear();
            foreach (object y in yValues)
            {
                Add(Convert.ToDouble(y));
            }
            chart.Invalidate();
        }
    }
}
