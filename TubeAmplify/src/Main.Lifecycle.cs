using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace TubeAmplify
{
    public partial class Main : Form
    {
        /// <summary>
        /// The row and combo indexes reselected after each reload, and the keyword the keyword
        /// panel's chart shows.
        /// </summary>
        private int _lastKeywordComboindex = 0;
        private int _lastKeywordindex = 0;
        private int _lastVideoindex = 0;
        private int _lastChannelindex = 0;
        private int _lastChannelComboindex = 0;
        private int _lastParentVideoComboindex = 0;
        private int _lastVideoComboindex = 0;
        private int _ChartKeywordID = 0;

        private static readonly Color[] RegionColors = { Color.Green, Color.Orange, Color.Purple, Color.Teal, Color.Brown, Color.Magenta, Color.Olive, Color.DarkCyan, Color.Goldenrod, Color.SlateGray };

        /// <summary>
        /// The colour of each region of the account in the keyword panel's chart, one per
        /// RegionID.
        /// </summary>
        private Dictionary<int, Color> ChartColor
        {
            get { return AppGlobals.dctregion.Keys.ToDictionary(id => id, id => RegionColors[id % RegionColors.Length]); }
        }

        public Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every grid, the keyword panel's last so that its data panel shows, then restores
        /// the saved column layout. On a first start nothing is saved yet, so the layout just
        /// filled is saved first.
        /// </summary>
        private void Main_Load(object sender, EventArgs e)
        {
            BindKeywordCompetitorTab();
            BindChannelTab();
            BindVideoCompetitorTAB();
            BindKeywordTab();
            if (MRU.GetTag("settings/KeywordGridColumn") == "")
            {
                SaveUserSetting();
            }
            SetGridColumn(KeywordGrid, GridType.KeywordGrid);
            SetGridColumn(ComkeywordGrid, GridType.KeywordCompetitorGrid);
            SetGridColumn(ComChannelGrid, GridType.ChannelGrid);
            SetGridColumn(ComVideoGrid, GridType.VideoGrid);
        }

        /// <summary>
        /// Rebinds the panel in view: the keyword panel, or the competitor panel's open tab.
        /// </summary>
        public void RefreshData()
        {
            if (PanelKeyword.Visible)
            {
                BindKeywordTab();
            }
            else
            {
                CompatitorTab_SelectedIndexChanged(CompatitorTab, EventArgs.Empty);
            }
        }

        private void BindVideoPanels()
        {
            BindKeywordDataPanel(TabChartVideo.SelectedTab, ComVideoGrid);
        }

        /// <summary>
        /// True, after telling the user, when the video grid shows only its "No videos found" row.
        /// </summary>
        private bool CheckIsNovideoTab()
        {
            if (ComVideoGrid.Rows[0].Cells[1].Value?.ToString() == "No videos found")
            {
                MessageBox.Show("You have not added any videos in this project.", "No Videos Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return true;
            }
            return false;
        }

        private void SaveUserSetting()
        {
            SaveGridColumn(KeywordGrid, GridType.KeywordGrid);
            SaveGridColumn(ComkeywordGrid, GridType.KeywordCompetitorGrid);
            SaveGridColumn(ComChannelGrid, GridType.ChannelGrid);
            SaveGridColumn(ComVideoGrid, GridType.VideoGrid);
        }
    }
}
