/*
 * Lists suggested channels in a grid, one row each with an unchecked box, and keeps each channel
 * object on its row's Tag. Add Selected copies the checked rows into competitor channel records
 * and stores them in one call, then closes with OK; with nothing checked it shows a message and
 * stays open. Select All checks every row, and Cancel closes without storing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Lists the suggested channels with their counts; the checked ones are stored as competitors.
    /// </summary>
    public partial class CompetingDetails : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="channels">the suggested channels</param>
        public CompetingDetails(List<RelatedChannelManager.Channel> channels)
        {
            InitializeComponent();
            foreach (RelatedChannelManager.Channel c in channels)
            {
                int i = grdChannels.Rows.Add(false, c.Title, c.URL, c.TotalYoutubeVideos, c.SubscriberCount, c.ViewCount, c.CommentCount, c.PublishAt);
                // The row keeps its source channel so btnAdd_Click can copy it without parsing the
                // cells.
                grdChannels.Rows[i].Tag = c;
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Commits a checkbox still in edit mode, so its latest value is read below.
            grdChannels.EndEdit();
            List<ChannelManager.Channel> list = new List<ChannelManager.Channel>();
            foreach (DataGridViewRow row in grdChannels.Rows)
            {
                // A null cell value converts to false, so it counts as unchecked.
                if (Convert.ToBoolean(row.Cells[0].Value))
                {
                    RelatedChannelManager.Channel c = (RelatedChannelManager.Channel)row.Tag;
                    list.Add(new ChannelManager.Channel { Title = c.Title, URL = c.URL, TotalVideo = c.TotalYoutubeVideos, Subscriber = c.SubscriberCount, Views = c.ViewCount, TotalComments = c.CommentCount, PublishAt = c.PublishAt, Owner = ChannelManager.Owner.Competitor });
                }
            }
            if (list.Count == 0)
            {
                MessageBox.Show("Please select at least one channel.", "Suggested Competitors", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            ChannelManager.InsertOrUpdateChannel(list, false);
            // Setting DialogResult closes a modal dialog and returns OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in grdChannels.Rows)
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
