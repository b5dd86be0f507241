using System;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Asks for a keyword or a video (its URL or ID) and adds it for the work it was opened for.
    /// </summary>
    public partial class AddVideo : Form
    {
        /// <summary>
        /// What the dialog adds: a keyword of the competitor tab, your video for a keyword, a
        /// competitor video for a keyword, your video on the video tab or a competitor video on it.
        /// </summary>
        public enum Work
        {
            AddKeyword,
            AddVideo,
            AddCompetitorVideo,
            AddVideoTab,
            AddVideoTabCom
        }

        private Work _work;
        private int _id;
        private int _keywordid;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="work">what is added</param>
        /// <param name="id">the keyword (AddVideo) or the parent video (AddCompetitorVideo, AddVideoTabCom)</param>
        /// <param name="keywordid">the keyword a competitor video is added for (AddCompetitorVideo)</param>
        public AddVideo(Work work, int id = 0, int keywordid = 0)
        {
            InitializeComponent();
            _work = work;
            _id = id;
            _keywordid = keywordid;
        }

        /// <summary>
        /// Sets the dialog's heading and the line under it.
        /// </summary>
        public void SetText(string title, string text)
        {
            Text = title;
            lblTitle.Text = title;
            lblText.Text = text;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            string value = txtValue.Text.Trim();
            if (string.IsNullOrEmpty(value))
            {
                MessageBox.Show(_work == Work.AddKeyword ? "Please enter a keyword." : "Please enter the video's URL or ID.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (_work == Work.AddKeyword)
            {
                KeywordManager.InsertKeyword(new KeywordManager.Keyword { Name = value, Owner = KeywordManager.Owner.Competitor });
                DialogResult = DialogResult.OK;
                return;
            }
            VideoManager.Video video = Youtuber.GetVideo(value);
            if (video == null)
            {
                MessageBox.Show("This video was not found on YouTube.", "Video not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            bool own = _work == Work.AddVideo || _work == Work.AddVideoTab;
            video.owner = own ? VideoManager.Owner.Self : VideoManager.Owner.Competitor;
            video.ParentID = own ? 0 : _id;
            if (_work == Work.AddVideoTab || _work == Work.AddVideoTabCom)
            {
                video = VideoManager.AddVideoTab(video);
                VideoManager.AddVideoTabStats(video);
            }
            else
            {
                video = VideoManager.AddVideo(video);
                VideoManager.AddVideoStats(video);
                if (_work == Work.AddVideo)
                {
                    KeywordManager.UpdateVideoID(new KeywordManager.Keyword { ID = _id, VideoID = video.ID });
                }
                else
                {
                    // The competitor video's keyword is a child of the keyword, under the same name.
                    KeywordManager.InsertKeyword(new KeywordManager.Keyword { Name = KeywordManager.GetKeyword(KeywordManager.KeywordBy.ID, _keywordid).Name, VideoID = video.ID, ParentID = _keywordid, Owner = KeywordManager.Owner.Competitor });
                }
            }
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
