using System;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using AngleSharp.Html.Parser;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// Loads the Google results page for a keyword, lists its result titles and finds the video's
    /// position among the result links.
    /// </summary>
    public partial class BrowserWindow : Form
    {
        private string _name;
        private string _videoID;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="name">the keyword searched for</param>
        /// <param name="videoId">the platform's ID of the video looked for</param>
        public BrowserWindow(string name, string videoId)
        {
            InitializeComponent();
            _name = name;
            _videoID = videoId;
            Text = "Google : " + name;
        }

        /// <summary>
        /// Returns the video's 1-based position among the result links (anchors whose href holds
        /// "watch?v="), 0 when it is not there and -1 when the page can't be read, which the
        /// window then says.
        /// </summary>
        public int GetRating()
        {
            string address = Globals.GoogleSearchAddress + "?q=" + Uri.EscapeDataString(_name);
            lstResults.Items.Clear();
            try
            {
                string html;
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    html = client.DownloadString(address);
                }
                var links = new HtmlParser().ParseDocument(html).QuerySelectorAll("a")
                    .Where(a => (a.GetAttribute("href") ?? "").Contains("watch?v=")).ToList();
                int rank = 0;
                for (int i = 0; i < links.Count; i++)
                {
                    lstResults.Items.Add((i + 1) + ". " + links[i].TextContent.Trim());
                    // The ID is the text after "watch?v=" up to the next parameter.
                    string id = links[i].GetAttribute("href").Split(new[] { "watch?v=" }, StringSplitOptions.None)[1].Split('&')[0];
                    if (rank == 0 && id == _videoID.Trim())
                    {
                        rank = i + 1;
                    }
                }
                lblStatus.Text = rank > 0 ? "Google rank of " + _videoID + " : " + rank : _videoID + " is not in the results.";
                return rank;
            }
            catch (Exception ex)
            {
                lblStatus.Text = "The Google results page could not be read (" + address + ") : " + ex.Message;
                return -1;
            }
        }
    }
}
