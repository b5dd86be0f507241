/*
 * Nested types for the Main form: a menu renderer whose color table paints selected menu items in
 * one purple shade and pressed items in a darker one, and two enums that name which chart or grid
 * is meant.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace TubeAmplify
{
    public partial class Main : Form
    {

        /// <summary>
        /// Passes the custom color table to the base professional renderer, so only the colors
        /// below change and all other drawing is inherited.
        /// </summary>
        private class MyRenderer : ToolStripProfessionalRenderer
        {
            public MyRenderer()
                : base(new MyColors())
            {
            }
        }

        private class MyColors : ProfessionalColorTable
        {
            /// <summary>
            /// Fill and both gradient ends share one color, so a selected item shows a flat
            /// highlight rather than a gradient.
            /// </summary>
            public override Color MenuItemSelected
            {
                get { return Color.FromArgb(102, 71, 119); }
            }

            public override Color MenuItemSelectedGradientBegin
            {
                get { return Color.FromArgb(102, 71, 119); }
            }

            public override Color MenuItemSelectedGradientEnd
            {
                get { return Color.FromArgb(102, 71, 119); }
            }

            /// <summary>
            /// Pressed items likewise use one darker color across begin, middle and end.
            /// </summary>
            public override Color MenuItemPressedGradientMiddle
            {
                get { return Color.FromArgb(39, 33, 61); }
            }

            public override Color MenuItemPressedGradientBegin
            {
                get { return Color.FromArgb(39, 33, 61); }
            }

            public override Color MenuItemPressedGradientEnd
            {
                get { return Color.FromArgb(39, 33, 61); }
            }
        }


        /// <summary>
        /// Explicit values run from 1 to 10 and are grouped as keyword, channel competitor and
        /// video competitor charts.
        /// </summary>
        private enum ChartType
        {
            KeywordChart = 1,
            KeywordCompetitorChartRank = 2,
            KeywordCompetitorChartView = 3,

            ChannelCompetitorChartView = 4,
            ChannelCompetitorChartSubsCriber = 5,
            ChannelCompetitorChartComment = 6,

            VideoCompetitorChartView = 7,
            VideoCompetitorChartLike = 8,
            VideoCompetitorChartDislike = 9,
            VideoCompetitorChartComment = 10
        }

        /// <summary>
        /// Unlike ChartType, numbering here starts at 0.
        /// </summary>
        private enum GridType
        {
            KeywordGrid = 0,
            KeywordCompetitorGrid = 1,
            ChannelGrid = 2,
            VideoGrid = 3
        }
    }
}
