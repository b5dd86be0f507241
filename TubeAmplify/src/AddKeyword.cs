using System;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Asks for a keyword and your video, stores the video and lets LoadingWindow rank the keyword
    /// for it.
    /// </summary>
    public partial class AddKeyword : Form
    {
        /// <summary>
        /// The keyword, the platform's ID of the video and the stored video's ID; read by
        /// LoadingWindow.
        /// </summary>
        public string _keyword = "";
        public string _videoID = "";
        public int _videoRowID;

        /// <summary>
        /// Class constructor
        /// </summary>
        public AddKeyword()
        {
            InitializeComponent();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKeyword.Text.Trim()) || string.IsNullOrEmpty(txtVideo.Text.Trim()))
            {
                MessageBox.Show("Please enter the keyword and your video's URL or ID.", "Add Keyword", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            VideoManager.Video video = Youtuber.GetVideo(txtVideo.Text.Trim());
            if (video == null)
            {
                MessageBox.Show("This video was not found on YouTube.", "Video not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            AddFor(txtKeyword.Text.Trim(), video, this);
            Close();
        }

        /// <summary>
        /// Stores the video as the keyword's own, with today's stats, and ranks the keyword for it
        /// in LoadingWindow (AddKeyword), which reads this instance through AppGlobals.AddKeyword.
        /// </summary>
        public void AddFor(string keyword, VideoManager.Video video, IWin32Window owner)
        {
            video.owner = VideoManager.Owner.Self;
            video.ParentID = 0;
            video = VideoManager.AddVideo(video);
            VideoManager.AddVideoStats(video);
            _keyword = keyword;
            _videoID = video.VideoID;
            _videoRowID = video.ID;
            AppGlobals.AddKeyword = this;
            AppGlobals.LoadingWindow = new LoadingWindow(LoadingWindow.LoadingType.AddKeyword);
            AppGlobals.LoadingWindow.ShowDialog(owner);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
