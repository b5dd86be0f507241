/*
 * Shows a grid of suggested videos with a checkbox in the first column, and tags each row with its
 * video object so that the selection can be read back directly. When Add is pressed, each checked
 * video is marked as a competitor of the parent video tab entry and passed to
 * VideoManager.AddVideoTab. The returned video gets the current time and a first stats record.
 * Then the dialog result is set to OK, which closes the form when it is shown as a dialog. At
 * least one row must be checked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Lists the suggested videos; the checked ones are stored on the video tab as competitors of
    /// the parent video, with today's stats.
    /// </summary>
    public partial class VideoDetails : Form
    {
        private int _parentID;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="videos">the suggested videos</param>
        /// <param name="parentId">the video tab ID of the video they compete with</param>
        public VideoDetails(List<VideoManager.Video> videos, int parentId)
        {
            InitializeComponent();
            _parentID = parentId;
            foreach (VideoManager.Video v in videos)
            {
                int i = grdVideos.Rows.Add(false, v.Title, v.ChannelTitle, v.VideoID, v.ViewCount, v.NumLikes, v.NumDislikes, v.CommentCount, v.PublishAt);
                grdVideos.Rows[i].Tag = v;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // EndEdit commits a checkbox the user has just clicked; without it the cell still
            // holds its old value and that last click would be missed.
            grdVideos.EndEdit();
            List<VideoManager.Video> list = new List<VideoManager.Video>();
            foreach (DataGridViewRow row in grdVideos.Rows)
            {
                // Convert.ToBoolean turns a null cell value into false, so rows whose box holds no
                // value count as unchecked.
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    list.Add((VideoManager.Video)row.Tag);
                }
            }
            if (list.Count == 0)
            {
                MessageBox.Show("Please select at least one video.", "Suggested Videos", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            foreach (VideoManager.Video v in list)
            {
                v.owner = VideoManager.Owner.Competitor;
                // The parent ID comes from the constructor, so all videos added in one click share
                // the same parent.
                v.ParentID = _parentID;
                VideoManager.Video added = VideoManager.AddVideoTab(v);
                // AddOn is set on the video returned by AddVideoTab, not on v, before its stats
                // are written.
                added.AddOn = DateTime.Now;
                VideoManager.AddVideoTabStats(added);
            }
            DialogResult = DialogResult.OK;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in grdVideos.Rows)
            {
                row.Cells[0].Value = true;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
