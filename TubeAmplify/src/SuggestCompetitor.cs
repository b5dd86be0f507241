using System;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Asks for a channel URL and how many suggestions to look at, then lets LoadingWindow find the
    /// related channels and CompetingDetails add the picked ones.
    /// </summary>
    public partial class SuggestCompetitor : Form
    {
        /// <summary>
        /// The channel whose related channels are suggested; read by LoadingWindow.
        /// </summary>
        public string ChannelURL = "";

        /// <summary>
        /// How many related channels are examined; read by LoadingWindow.
        /// </summary>
        public int Total;

        /// <summary>
        /// Class constructor
        /// </summary>
        public SuggestCompetitor()
        {
            InitializeComponent();
            // Starts from the user's own channel.
            if (AppGlobals.Account != null && !string.IsNullOrEmpty(AppGlobals.Account.Channel.URL))
            {
                txtChannelURL.Text = "https://www.youtube.com/channel/" + AppGlobals.Account.Channel.URL;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtChannelURL.Text.Trim()))
            {
                MessageBox.Show("Please enter a channel URL.", "Suggest Competitors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            ChannelURL = txtChannelURL.Text.Trim();
            Total = (int)numTotal.Value;
            int before = ChannelManager.GetChannelCount();
            AppGlobals.LoadingWindow = new LoadingWindow(LoadingWindow.LoadingType.SuggestedChannel);
            AppGlobals.LoadingWindow.ShowDialog(this);
            DialogResult = ChannelManager.GetChannelCount() > before ? DialogResult.OK : DialogResult.Cancel;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
