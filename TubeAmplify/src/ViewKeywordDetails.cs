/*
 * Builds a read-only rank table for one keyword. It loads the keyword by ID, then that keyword's
 * video for the header labels. It adds fixed Date, YouTube and Google columns plus one column for
 * each region in AppGlobals.dctregion, then fills one row for each rank check.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Shows one keyword, its video and its rank history: YouTube, Google and each region.
    /// </summary>
    public partial class ViewKeywordDetails : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public ViewKeywordDetails(int keywordId)
        {
            InitializeComponent();
            KeywordManager.Keyword keyword = KeywordManager.GetKeyword(KeywordManager.KeywordBy.ID, keywordId);
            VideoManager.Video video = VideoManager.GetVideo(keyword.VideoID);
            lblKeyword.Text = "Keyword : " + keyword.Name;
            lblVideo.Text = "Video : " + video.Title + " (" + video.VideoID + ")";
            gridRanks.Columns.Add("Date", "Date");
            gridRanks.Columns.Add("YouTube", "YouTube WorldWide");
            gridRanks.Columns.Add("Google", "Google WorldWide");
            foreach (RegionManager.Region r in AppGlobals.dctregion.Values)
            {
                gridRanks.Columns.Add(r.RegionCode, r.DisplayName);
            }
            // The whole history, newest check first.
            foreach (KeywordManager.KeywordRank rank in Enumerable.Reverse(KeywordManager.GetKeywordRank(new List<int> { keywordId }, 36500)))
            {
                List<object> cells = new List<object> { rank.Date.ToString("yyyy-MM-dd HH:mm"), rank.YTRank, rank.GORank };
                foreach (RegionManager.Region r in AppGlobals.dctregion.Values)
                {
                    // A region with no entry in this check shows N/A, and if a region appears more
                    // than once the first entry is used. Both loops walk the same dictionary's
                    // values, so the cells line up with the headers built above.
                    cells.Add(rank.RegionRanks.Where(x => x.RegionID == r.RegionID).Select(x => (object)x.Rank).DefaultIfEmpty("N/A").First());
                }
                gridRanks.Rows.Add(cells.ToArray());
            }
        }
    }
}
