using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Shows one video of the video tab and its daily stats, newest first, with the change from
    /// the day before.
    /// </summary>
    public partial class ViewVideoData : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="videoId">the video tab ID of the video</param>
        public ViewVideoData(int videoId)
        {
            InitializeComponent();
            VideoManager.Video video = VideoManager.GetVideoTab(videoId);
            Text = "Video Details : " + video.Title;
            lblTitle.Text = video.Title;
            lblInfo.Text = "Video ID: " + video.VideoID + "    Channel: " + video.ChannelTitle + "    Published: " + video.PublishAt.ToShortDateString();
            List<long[]> stats = new List<long[]>();
            List<DateTime> dates = new List<DateTime>();
            using (SQLiteConnection conn = DBManager.GetConnection())
            {
                SQLiteCommand cmd = conn.CreateCommand();
                cmd.CommandText = "SELECT datetime, views, likes, dislikes, comments FROM vidtabstats WHERE videoid = @videoid ORDER BY datetime DESC";
                cmd.Parameters.AddWithValue("videoid", videoId);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        dates.Add(Convert.ToDateTime(reader["datetime"]));
                        stats.Add(new long[] { Convert.ToInt64(reader["views"]), Convert.ToInt64(reader["likes"]), Convert.ToInt64(reader["dislikes"]), Convert.ToInt64(reader["comments"]) });
                    }
                }
            }
            // Newest first, so the row after each one is the day before.
            for (int i = 0; i < stats.Count; i++)
            {
                long[] s = stats[i];
                long[] p = i + 1 < stats.Count ? stats[i + 1] : s;
                grdHistory.Rows.Add(dates[i], s[0], s[0] - p[0], s[1], s[1] - p[1], s[2], s[2] - p[2], s[3], s[3] - p[3]);
            }
        }
    }
}
