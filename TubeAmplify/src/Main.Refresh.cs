/*
 * Refreshes data from the platform on one background worker. The public Force and Refresh methods
 * queue a kind and a row ID. QueueRefresh starts the worker when none is running, and
 * RunRefreshQueue takes items in order under the same lock. For each item it shows status on the
 * window's thread, runs the work in RunRefresh, then rebinds the panel in view. Google ranks are
 * read on the window's thread while the worker waits; progress is posted there without waiting.
 */
namespace TubeAmplify
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using Trackster;

    public partial class Main : Form
    {
        /// <summary>
        /// The refreshes asked for and not yet run, each a kind and a row ID (0 for all rows); one
        /// worker thread runs them in order while it is set.
        /// </summary>
        private readonly Queue<KeyValuePair<Task.Runner, int>> _refreshQueue = new Queue<KeyValuePair<Task.Runner, int>>();
        /// <summary>
        /// Null while no worker runs. It is set and cleared only inside the queue lock, so a new
        /// item is either taken by the running worker or starts a new one.
        /// </summary>
        private Thread _refreshThread;

        /// <summary>
        /// Every kind that is queued needs an entry, because RunRefreshQueue looks the name up
        /// before its try block.
        /// </summary>
        private static readonly Dictionary<Task.Runner, string> RefreshNames = new Dictionary<Task.Runner, string>
        {
            { Task.Runner.Keyword, "Keywords ranking" },
            { Task.Runner.KeywodUpdateWitRegions, "Keywords ranking in regions" },
            { Task.Runner.Video, "Videos" },
            { Task.Runner.VideoVideoTab, "Video tab videos" },
            { Task.Runner.Channel, "Channels" }
        };

        /// <summary>
        /// Queues a refresh from the platform; refreshes run one at a time in the order asked.
        /// </summary>
        public void RefreshDataFromYoutube(Task.Runner runner)
        {
            // The ID 0 asks for all rows rather than one.
            QueueRefresh(runner, 0);
        }

        /// <summary>
        /// Checks the ranks of one keyword, in the US, on Google and in the account's regions.
        /// </summary>
        public void ForceUpdateKeyword(int keywordId)
        {
            QueueRefresh(Task.Runner.Keyword, keywordId);
            // Queued after the US and Google check, so the regions check runs second for the same
            // keyword.
            QueueRefresh(Task.Runner.KeywodUpdateWitRegions, keywordId);
        }

        /// <summary>
        /// Fetches today's stats of one video of the video tab.
        /// </summary>
        public void ForceUpdateVideoTab(int videoId)
        {
            QueueRefresh(Task.Runner.VideoVideoTab, videoId);
        }

        /// <summary>
        /// Fetches the stats of one channel.
        /// </summary>
        public void ForceUpdateChannel(int channelId)
        {
            QueueRefresh(Task.Runner.Channel, channelId);
        }

        private void QueueRefresh(Task.Runner runner, int id)
        {
            lock (_refreshQueue)
            {
                _refreshQueue.Enqueue(new KeyValuePair<Task.Runner, int>(runner, id));
                // Only one worker runs at a time, which keeps refreshes in the order asked.
                // IsBackground lets the process exit while a refresh is pending.
                if (_refreshThread == null)
                {
                    _refreshThread = new Thread(RunRefreshQueue) { IsBackground = true };
                    _refreshThread.Start();
                }
            }
        }

        private void RunRefreshQueue()
        {
            while (true)
            {
                KeyValuePair<Task.Runner, int> item;
                lock (_refreshQueue)
                {
                    if (_refreshQueue.Count == 0)
                    {
                        // Cleared under the lock that QueueRefresh takes, so an item queued right
                        // after this starts a fresh worker.
                        _refreshThread = null;
                        return;
                    }
                    item = _refreshQueue.Dequeue();
                }
                string name = RefreshNames[item.Key];
                // Set before the work, so a failure can replace it with the error text.
                string end = name + " done";
                BeginInvoke(new MethodInvoker(() =>
                {
                    toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
                    toolStripStatusLabel1.Text = "Check " + name;
                    toolStripStatusLabel2.Text = "";
                    toolStripStatusLabel3.Text = "Status : Checking " + name;
                }));
                try
                {
                    // Catching here lets one failing refresh end with its message while the queue
                    // goes on to the next item.
                    RunRefresh(item.Key, item.Value);
                }
                catch (Exception ex)
                {
                    end = name + " failed: " + ex.Message;
                }
                BeginInvoke(new MethodInvoker(() =>
                {
                    toolStripProgressBar1.Style = ProgressBarStyle.Blocks;
                    toolStripProgressBar1.Value = 0;
                    toolStripStatusLabel1.Text = end;
                    toolStripStatusLabel2.Text = "";
                    toolStripStatusLabel3.Text = "Status : " + end;
                    // Rebinds the visible panel after each item, not only after the last one.
                    RefreshData();
                }));
            }
        }

        private void RunRefresh(Task.Runner runner, int id)
        {
            switch (runner)
            {
                case Task.Runner.Keyword:
                case Task.Runner.KeywodUpdateWitRegions:
                    var keywords = Task.GetKeywords(id);
                    for (int i = 0; i < keywords.Count; i++)
                    {
                        // Progress counts every keyword, including those skipped below. For
                        // example, 10 keywords show 1/10 to 10/10.
                        ShowRefreshProgress(i + 1, keywords.Count, keywords[i].Name);
                        string videoId = Task.GetVideoID(keywords[i]);
                        // A keyword with no video ID gets no rank check.
                        if (videoId == "")
                        {
                            continue;
                        }
                        if (runner == Task.Runner.Keyword)
                        {
                            // GetGoogleRank blocks this worker until the window's thread has read
                            // the rank.
                            Task.UpdateKeyword(keywords[i], GetGoogleRank(keywords[i].Name, videoId));
                        }
                        else
                        {
                            Task.UpdateKeywordRegions(keywords[i], AppGlobals.dctregion.Values.ToList());
                        }
                    }
                    break;
                case Task.Runner.Video:
                    Task.UpdateVideos(ShowRefreshProgress);
                    break;
                case Task.Runner.VideoVideoTab:
                    Task.UpdateVideoTab(id, ShowRefreshProgress);
                    break;
                case Task.Runner.Channel:
                    // Subscribed only for this call. The finally block removes the handler even
                    // when UpdateChannels throws, so repeated refreshes don't stack handlers.
                    ChannelManager.Progressbar += ShowRefreshProgress;
                    try
                    {
                        Task.UpdateChannels(id);
                    }
                    finally
                    {
                        ChannelManager.Progressbar -= ShowRefreshProgress;
                    }
                    break;
            }
        }

        /// <summary>
        /// The Google rank of the video for the keyword, read by a BrowserWindow on the window's
        /// thread; the window stays open when the page can't be read (-1).
        /// </summary>
        private int GetGoogleRank(string name, string videoId)
        {
            int rank = 0;
            // Invoke waits for the delegate to finish, so rank is written before it is returned.
            // The window must be created and read on its own thread.
            Invoke(new MethodInvoker(() =>
            {
                BrowserWindow b = new BrowserWindow(name, videoId);
                b.Show();
                rank = b.GetRating();
                if (rank != -1)
                    b.Close();
            }));
            return rank;
        }

        private void ShowRefreshProgress(int value, int total, string name)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                toolStripProgressBar1.Style = ProgressBarStyle.Blocks;
                toolStripProgressBar1.Maximum = total;
                // Keeps Value within Maximum; for example, value 5 with total 3 shows 3. A
                // ProgressBar rejects a Value above its Maximum.
                toolStripProgressBar1.Value = Math.Min(value, total);
                // Reads, for example, "3/10 " followed by the item's name.
                toolStripStatusLabel2.Text = value + "/" + total + " " + name;
            }));
        }
    }
}
