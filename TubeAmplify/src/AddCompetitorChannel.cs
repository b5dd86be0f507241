/*
 * Takes the text typed as a channel URL or ID, resolves it to a channel ID, looks the channel up,
 * refuses it if already stored, and otherwise saves it marked as a competitor. Each failed step
 * shows a message and returns, leaving the dialog open for another try.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Asks for a channel URL or ID and stores that channel as a competitor with today's snapshot.
    /// </summary>
    public partial class AddCompetitorChannel : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public AddCompetitorChannel()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string url = txtChannelURL.Text.Trim();
            if (string.IsNullOrEmpty(url))
            {
                MessageBox.Show("Please enter a channel URL or ID.", "Add Competitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            string id = RelatedChannelManager.GetChannelId(url);
            // An empty ID skips the lookup and gives an empty list, so input that cannot be
            // resolved and an unknown channel both reach the same "not found" message.
            List<ChannelManager.Channel> channels = string.IsNullOrEmpty(id) ? new List<ChannelManager.Channel>() : ChannelManager.GetChannel(id);
            if (channels.Count == 0)
            {
                MessageBox.Show("No channel found for " + url + ".", "Channel not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            // Only the first match is stored; any further channels returned are ignored.
            ChannelManager.Channel channel = channels[0];
            // The duplicate check uses the URL from the lookup rather than the typed text.
            if (ChannelManager.IsChannelExist(channel.URL, false))
            {
                MessageBox.Show("The channel " + channel.Title + " is already added.", "Channel Exists", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            channel.Owner = ChannelManager.Owner.Competitor;
            ChannelManager.InsertOrUpdateChannel(new List<ChannelManager.Channel> { channel }, false);
            // Setting DialogResult closes the modal dialog and reports OK to the caller.
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
