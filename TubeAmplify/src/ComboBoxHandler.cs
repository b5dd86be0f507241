using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Fills the window's combos. Each holds a DataTable of ID and Display (DisplayMember
    /// Display, ValueMember ID); a video shows as "Title (VideoID)". An empty list shows a single
    /// placeholder item instead, whose SelectedValue is null.
    /// </summary>
    public static class ComboBoxHandler
    {
        private static DataTable NewTable()
        {
            DataTable table = new DataTable();
            table.Columns.Add("ID", typeof(int));
            table.Columns.Add("Display", typeof(string));
            return table;
        }

        private static void AddVideos(DataTable table, IEnumerable<VideoManager.Video> videos)
        {
            foreach (VideoManager.Video v in videos)
            {
                table.Rows.Add(v.ID, v.Title + " (" + v.VideoID + ")");
            }
        }

        /// <summary>
        /// Binds table and selects index, or the last item when index is past the end.
        /// </summary>
        private static void Bind(ComboBox combo, DataTable table, int index, string empty)
        {
            combo.DataSource = null;
            combo.Items.Clear();
            if (table.Rows.Count == 0)
            {
                combo.Items.Add(empty);
                combo.SelectedIndex = 0;
                return;
            }
            combo.DisplayMember = "Display";
            combo.ValueMember = "ID";
            combo.DataSource = table;
            combo.SelectedIndex = Math.Max(0, Math.Min(index, table.Rows.Count - 1));
        }

        /// <summary>
        /// "All" (0) when withAll, "Youtube WorldWide" (86), "Google WorldWide" (87), then each
        /// region of the account; the current choice stays selected.
        /// </summary>
        public static void BindRegionCombo(ComboBox combo, bool withAll)
        {
            int index = combo.SelectedIndex;
            DataTable table = NewTable();
            if (withAll)
            {
                table.Rows.Add(0, "All");
            }
            table.Rows.Add(86, "Youtube WorldWide");
            table.Rows.Add(87, "Google WorldWide");
            foreach (RegionManager.Region r in AppGlobals.dctregion.Values)
            {
                table.Rows.Add(r.RegionID, r.DisplayName);
            }
            Bind(combo, table, index, "");
        }

        /// <summary>
        /// The competitor tab's keywords, those of your videos (parent 0).
        /// </summary>
        public static void BindKeywordCombo(ComboBox combo, int index)
        {
            DataTable table = NewTable();
            foreach (KeywordManager.Keyword k in KeywordManager.GetKeywordCollection(KeywordManager.Owner.Competitor, int.MaxValue, 0, 0))
            {
                table.Rows.Add(k.ID, k.Name);
            }
            Bind(combo, table, index, "No Keyword found");
        }

        /// <summary>
        /// With videoid: "All" and the competitor videos of the video videoid. Otherwise the
        /// video parentid alone. The owner is not needed to tell them apart. The keyword combo
        /// gets keywordIndex selected again.
        /// </summary>
        public static void BindKeywordVideoCombo(ComboBox combo, int videoid, int parentid, VideoManager.Owner owner, ComboBox keywordCombo, int keywordIndex)
        {
            DataTable table = NewTable();
            if (videoid > 0)
            {
                table.Rows.Add(0, "All");
                AddVideos(table, VideoManager.GetVideosCollection(VideoManager.Owner.Competitor, videoid));
            }
            else if (parentid > 0)
            {
                AddVideos(table, new[] { VideoManager.GetVideo(parentid) });
            }
            Bind(combo, table, 0, "No Video found");
            if (keywordIndex < keywordCombo.Items.Count)
            {
                keywordCombo.SelectedIndex = keywordIndex;
            }
        }

        /// <summary>
        /// Your videos of the video tab.
        /// </summary>
        public static void BindAllVideoCombo(ComboBox combo, int index)
        {
            DataTable table = NewTable();
            AddVideos(table, VideoManager.GetVideosTabCollection(VideoManager.Owner.Self));
            Bind(combo, table, index, "No Video found");
        }

        /// <summary>
        /// "All" and the video tab's competitor videos of the video videoid. The owner is not
        /// needed to find them.
        /// </summary>
        public static void BindCompetitionVideoTabCombo(ComboBox combo, int videoid, int parentid, VideoManager.Owner owner, int index)
        {
            DataTable table = NewTable();
            table.Rows.Add(0, "All");
            AddVideos(table, VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, videoid));
            Bind(combo, table, index, "");
        }
    }
}
