using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace TubeAmplify
{
    /// <summary>
    /// Adds the points of the window's charts.
    /// </summary>
    public static class ChartHandler
    {
        /// <summary>
        /// Adds one point (x, y) to the series named name, drawn as a line in color with the given
        /// width; the point's tool tip reads "label : y". count is the number of points the caller
        /// charts, and a lone point gets a marker. selected (the combo's choice) and isYou (the
        /// user's own series) are not needed to draw it.
        /// </summary>
        public static void CreateChartSeries(Chart chart, string name, Color color, string label, double x, double y, int width, int count, string selected, bool isYou)
        {
            Series series = chart.Series[name];
            series.ChartType = SeriesChartType.Line;
            series.XValueType = ChartValueType.Date;
            series.Color = color;
            series.BorderWidth = width;
            series.MarkerStyle = count == 1 ? MarkerStyle.Circle : MarkerStyle.None;
            series.Points[series.Points.AddXY(x, y)].ToolTip = label + " : " + y;
        }
    }
}
