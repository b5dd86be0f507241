using System;
using System.Windows.Forms;

namespace TubeAmplify
{
    /// <summary>
    /// Asks for a keyword and lets LoadingWindow fetch Google's suggestions for it, which
    /// KeywordDetails then shows.
    /// </summary>
    public partial class SuggestKeyword : Form
    {
        /// <summary>
        /// Class constructor
        /// </summary>
        public SuggestKeyword()
        {
            InitializeComponent();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtKeyword.Text.Trim()))
            {
                MessageBox.Show("Please enter a keyword.", "Suggest Keyword", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            AppGlobals.LoadingWindow = new LoadingWindow(LoadingWindow.LoadingType.SuggestedKeyword, txtKeyword.Text.Trim());
            AppGlobals.LoadingWindow.lblstatus.Text = "Searching for related keywords, please wait...";
            AppGlobals.LoadingWindow.ShowDialog(this);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
