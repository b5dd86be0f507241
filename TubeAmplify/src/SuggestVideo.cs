using System;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Shows the chosen video of the video tab and lets LoadingWindow find its related videos,
    /// of which VideoDetails adds the picked ones as competitors.
    /// </summary>
    public partial class SuggestVideo : Form
    {
        private VideoManager.Video _video;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="videoId">the video tab ID of the video</param>
        public SuggestVideo(int videoId)
        {
            InitializeComponent();
            _video = VideoManager.GetVideoTab(videoId);
            lblVideo.Text = string.IsNullOrEmpty(_video.VideoID) ? "No video selected." : _video.Title + " (" + _video.VideoID + ")";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_video.VideoID))
            {
                MessageBox.Show("Please add a video first.", "Suggest Videos", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            int before = VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, _video.ID).Count;
            AppGlobals.LoadingWindow = new LoadingWindow(LoadingWindow.LoadingType.SuggestedVideo, _video.VideoID, _video.ID);
            AppGlobals.LoadingWindow.ShowDialog(this);
            DialogResult = VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, _video.ID).Count > before ? DialogResult.OK : DialogResult.Cancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
