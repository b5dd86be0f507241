using System.Collections.Generic;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify.Forms
{
    /// <summary>
    /// Shows one stored channel and its daily snapshots, newest first, with the change from the
    /// day before.
    /// </summary>
    public partial class ViewChannelDetails : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="channelId">the channel's database ID</param>
        public ViewChannelDetails(int channelId)
        {
            InitializeComponent();
            ChannelManager.Channel channel = ChannelManager.GetChannelById(channelId);
            Text = "Channel Details : " + channel.Title;
            lblTitle.Text = channel.Title;
            lblInfo.Text = "Channel ID: " + channel.URL + "    Owner: " + channel.Owner + "    Published: " + channel.PublishAt.ToShortDateString();
            // The snapshots come newest first, so the row after each one is the day before.
            List<ChannelManager.Rank> ranks = ChannelManager.GetChannelRank(channelId);
            for (int i = 0; i < ranks.Count; i++)
            {
                ChannelManager.Rank r = ranks[i];
                ChannelManager.Rank p = i + 1 < ranks.Count ? ranks[i + 1] : r;
                grdHistory.Rows.Add(r.Date, r.TotalVideos, r.TotalVideos - p.TotalVideos, r.Subscribers, r.Subscribers - p.Subscribers, r.Views, r.Views - p.Views, r.Comments, r.Comments - p.Comments);
            }
        }
    }
}
