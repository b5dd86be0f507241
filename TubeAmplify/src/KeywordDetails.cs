using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Shows Google's suggested keywords with checkboxes and adds the picked ones to the keyword
    /// panel for your video, each the way AddKeyword adds one.
    /// </summary>
    public partial class KeywordDetails : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public KeywordDetails(List<Google.GoogleKeyword> keywords)
        {
            InitializeComponent();
            foreach (Google.GoogleKeyword k in keywords)
            {
                lstKeywords.Items.Add(k.Keyword);
            }
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (lstKeywords.CheckedItems.Count == 0 || string.IsNullOrEmpty(txtVideo.Text.Trim()))
            {
                MessageBox.Show("Please pick at least one keyword and enter your video's URL or ID.", "Add Keywords", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            VideoManager.Video video = Youtuber.GetVideo(txtVideo.Text.Trim());
            if (video == null)
            {
                MessageBox.Show("This video was not found on YouTube.", "Video not Found", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The suggestions' loading window is closed through AppGlobals.LoadingWindow once this
            // dialog returns, so it is put back after each keyword's own loading window.
            LoadingWindow suggestions = AppGlobals.LoadingWindow;
            foreach (string keyword in lstKeywords.CheckedItems.Cast<string>().ToList())
            {
                using (AddKeyword add = new AddKeyword())
                {
                    add.AddFor(keyword, video, this);
                }
            }
            AppGlobals.LoadingWindow = suggestions;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
