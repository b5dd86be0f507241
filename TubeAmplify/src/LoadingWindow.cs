/*
 * A borderless progress form that runs one background job picked by LoadingType when it loads:
 * suggested keywords, adding a keyword with its Google, YouTube and per-region ranks, related
 * channels or related videos. The job runs on WorkerThread, mostly inside thisLock, and reports
 * progress through SetText. When it finishes, one of the completion methods moves back to the UI
 * thread with BeginInvoke, hides this form, opens a result dialog or a message box and closes the
 * window. Several methods close whatever form AppGlobals.LoadingWindow holds and set it to null,
 * and FormClosed clears it too. Escape and the stop button both abort the thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Trackster;

namespace TubeAmplify
{
    /// <summary>
    /// This class is used for simple loading modal window
    /// </summary>
    public partial class LoadingWindow : Form
    {
        /// <summary>
        /// Holds whichever background job this window started last. StopWorkerThread and
        /// LoadRelatedChannel abort through it.
        /// </summary>
        public Thread WorkerThread;
        /// <summary>
        /// Filled by the LoadRelatedChannel worker with channels that ChannelManager does not
        /// already hold, and read by ThreadCompleteChannel on the UI thread. Each call starts a new
        /// list.
        /// </summary>
        private List<RelatedChannelManager.Channel> _RelatedChannels;
        /// <summary>
        /// Filled by the SuggestedVideo worker and handed to VideoDetails by ThreadCompleteVideo.
        /// </summary>
        private List<VideoManager.Video> _RelatedVideo;
        /// <summary>
        /// Parent row ID from the video constructor. It is passed to GetRelatedVideos and to
        /// VideoDetails.
        /// </summary>
        private int _parentvideoid;

        /// <summary>
        /// This enumeration specify the loading status for window
        /// </summary>
        public enum LoadingType
        {
                /// <summary>
                /// SuggestedKeyword is also the default. The parameterless constructor leaves _type
                /// at 0 and _keyword empty, so Load starts no job for it.
                /// </summary>
                SuggestedKeyword = 0,
                AddKeyword = 1,
                SuggestedChannel = 2,
                SuggestedKeywordWithoutWindow = 3,
                AddKeywordByCompetiror = 4,
                SuggestedVideo =5,
        };

        /// <summary>
        /// Set only by the video constructor and used only by the SuggestedVideo job.
        /// </summary>
        private string _videoid = "";

        private LoadingType _type;

        /// <summary>
        /// Class constructor
        /// </summary>
        public LoadingWindow()
        {
            InitializeComponent();
            
        }

        /// <summary>
        /// Shared by the worker bodies of this instance, so jobs on one window run one after
        /// another. Separate windows do not block each other.
        /// </summary>
        private object thisLock = new Object();

        /// <summary>
        /// Used by the keyword types. The keyword is the search text that GetClueWords receives.
        /// </summary>
        public LoadingWindow(LoadingType type, string keyword = "")
        {
            InitializeComponent();
            _type = type;
            _keyword = keyword;
        }
        private string _keyword = "";
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape stops the background thread, as the stop button does, and closes the window.
            if (keyData == Keys.Escape)
            {
                StopWorkerThread();
                this.Close();
                // Returning true marks Escape as handled, so the key goes no further.
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Used for SuggestedVideo. videoid is the YouTube video to search and parentID is the
        /// stored parent row.
        /// </summary>
        public LoadingWindow(LoadingType type, string videoid, int parentID)
        {
            InitializeComponent();
            _type = type;
            _videoid = videoid;
            _parentvideoid = parentID;
        }

        /// <summary>
        /// This event is called on window loaded
        /// </summary>
        private void LoadingWindow_Load(object sender, EventArgs e)
        {
            // Each check below is a separate if, but _type holds one value, so at most one job
            // starts per Load call.
            if (_type == LoadingType.SuggestedKeyword)
            {
                if (!string.IsNullOrEmpty(_keyword))
                {
                    // GetClueWords runs on the new thread before ShowSuggestedKeywords is called, and
                    // this branch takes no lock.
                    WorkerThread = new Thread(() => ShowSuggestedKeywords(Google.GetClueWords(_keyword)));
                    WorkerThread.Start();
                }
               
            }
            if (_type == LoadingType.SuggestedKeywordWithoutWindow)
            {
                if (!string.IsNullOrEmpty(_keyword))
                {
                    // Load is also wired to the form's Click event, so a click starts another
                    // search. The lock makes a later job on this window wait until the earlier one
                    // finishes, and WorkerThread then refers to the newest thread only.
                    WorkerThread = new Thread(() =>
                    {
                        lock (thisLock)
                        {
                            ShowSuggestedKeywords(Google.GetClueWords(_keyword));
                        }
                    });
                    WorkerThread.Start();
                }
               
            }
           
            
            // This job takes its input from AppGlobals.AddKeyword, not from the constructor. Steps
            // in order: Google rank, insert the keyword, record the check time, US YouTube rank,
            // insert the rank, then one rank per region.
            if (_type == LoadingType.AddKeyword)
            {
                WorkerThread = new Thread(() =>
                    {
                        lock (thisLock)
                        {
                            KeywordManager.Keyword key = new KeywordManager.Keyword();
                            key.Name = AppGlobals.AddKeyword._keyword;
                            // Progress goes through the form in AppGlobals.LoadingWindow, not
                            // through this one.
                            AppGlobals.LoadingWindow.SetText("Searching " + key.Name + " ...");
                            string videoId = AppGlobals.AddKeyword._videoID;
                            key.VideoID = AppGlobals.AddKeyword._videoRowID;
                            // Blocks this worker while the UI thread opens a BrowserWindow and
                            // reads the rank.
                            int googlerank = ShowBrowser(key.Name, videoId);
                            AppGlobals.LoadingWindow.SetText("Searching Google Rank (" + googlerank + ") ...");
                            key.Owner = KeywordManager.Owner.Myproject;
                            key.ParentID = 0;
                            // The returned keyword carries the ID that UpdateLastCheckOn and the
                            // rank rows below refer to.
                            key = KeywordManager.InsertKeyword(key);
                            KeywordManager.UpdateLastCheckOn(key.ID);
                            key.KeyWordRank = new KeywordManager.KeywordRank();
                            key.KeyWordRank.YTRank = Youtuber.GetRank(videoId, key.Name, "US");
                            key.KeyWordRank.KeywordID = key.ID;
                            AppGlobals.LoadingWindow.SetText("Searching Youtube Rank (" + key.KeyWordRank.YTRank + ") ...");
                            key.KeyWordRank.GORank=googlerank;
                        
                            key.KeyWordRank = KeywordManager.InsertKeywordRank(key.KeyWordRank);
                            // The region ranks and the final refresh run only when the insert gave
                            // a positive ID.
                            if (key.ID > 0)
                            {
                       


                            // One YouTube rank query and one inserted row per entry in
                            // AppGlobals.dctregion. Each row links to the KeywordRank just
                            // inserted.
                            foreach (RegionManager.Region region in AppGlobals.dctregion.Values)
                            {
                                KeywordManager.RegionRank regionRank = new KeywordManager.RegionRank();
                                regionRank.KeywordRankID = key.KeyWordRank.ID;
                                regionRank.Rank = Youtuber.GetRank(videoId, key.Name, region.RegionCode);
                                AppGlobals.LoadingWindow.SetText("Searching " + region.DisplayName + "Rank (" + regionRank.Rank + ") ...");
                                regionRank.RegionID = region.RegionID;
                                KeywordManager.InsertKeywordRegion(regionRank);
                            }
                            ThreadComplete();
                            }
                        }
                    });

                WorkerThread.Start();
            }

            if (_type == LoadingType.SuggestedChannel)
            {
                // LoadRelatedChannel creates and starts WorkerThread itself, so this branch only
                // passes the URL and the requested total.
                LoadRelatedChannel(AppGlobals.SuggestCompetitor.ChannelURL, AppGlobals.SuggestCompetitor.Total);
                
            }
            if (_type == LoadingType.SuggestedVideo)
            {
                WorkerThread = new Thread(() =>
                {
                    lock (thisLock)
                    {
                        // A fresh list on each run, so a second job on this window drops the
                        // earlier results.
                        this._RelatedVideo=new List<VideoManager.Video>();
                        this.SetText("Search for : https://www.youtube.com/watch?v=" + _videoid);
                        List<VideoManager.Video> suggestedVideos = Youtuber.GetRelatedVideos(_videoid, _parentvideoid);
                        foreach(VideoManager.Video v in suggestedVideos)
                        {
                           // Only videos for which IsVideoTabExist returns 0 for their video and
                           // parent IDs are kept.
                           if (VideoManager.IsVideoTabExist(v.VideoID, v.ParentID) == 0)
                           {
                               _RelatedVideo.Add(v);
                           }

                        }
                        this.ThreadCompleteVideo();
                    }
                });

                WorkerThread.Start();
            }
           
        }

        /// <summary>
        /// This method is used for loading the competitors.
        /// </summary>
        /// <param name="channelURL">sets the channel url</param>
        /// <param name="limit">sets the limit</param>
        public void LoadRelatedChannel(string channelURL,int limit)
        {
            // Caps the number of related entries the job visits. A requested total of 800 becomes
            // 500, and 120 stays 120.
            if (limit > 500)
            {
                limit = 500;
            }
            _RelatedChannels = new List<RelatedChannelManager.Channel>();
                // Any worker still running is aborted before the new one replaces it, and any
                // exception from Abort is swallowed.
                if (WorkerThread != null && WorkerThread.IsAlive)
                {
                    try
                    {
                        WorkerThread.Abort();
                    }
                    catch (Exception)
                    {
                       
                    }
                }
                // Captured by the worker. It counts every related entry visited, including ones
                // skipped because they already exist. With limit 3 the loop stops after the third
                // entry, whether 0 or 3 were added.
                int totalFound = 0;
                    WorkerThread = new Thread(() =>
                    {
                        lock (thisLock)
                        {
                            // A URL that yields no channels takes the else path, which shows
                            // "Channel not found..." and closes the window without a result
                            // dialog.
                            if (RelatedChannelManager.GetChannelsFromURL(channelURL).Count > 0)
                            {
                                foreach (RelatedChannelManager.RelatedData d in RelatedChannelManager.GetRelatedChannel(channelURL, limit))
                                {
                                    AppGlobals.LoadingWindow.SetText(d.Title);
                                    totalFound++;
                                    // Fills the related entry's statistics from the first channel
                                    // that GetChannel returns for its URL.
                                    ChannelManager.Channel fetched = ChannelManager.GetChannel(d.Channel.URL).FirstOrDefault();
                                    d.Channel.ViewCount = fetched.Views;
                                    d.Channel.TotalYoutubeVideos = fetched.TotalVideo;
                                    d.Channel.SubscriberCount = fetched.Subscriber;
                                    d.Channel.CommentCount = fetched.TotalComments;
                                    d.Channel.PublishAt = fetched.PublishAt;
                                    if (!ChannelManager.IsChannelExist(d.Channel.URL, false))
                                        _RelatedChannels.Add(d.Channel);
                                    // Ends early once the cap is reached. The method returns from
                                    // inside the lock, which still releases it.
                                    if (totalFound >= limit)
                                    {
                                        AppGlobals.LoadingWindow.SetText("Completed...");
                                        ThreadCompleteChannel();
                                        return;
                                    }
                                }
                                AppGlobals.LoadingWindow.SetText("Completed...");
                                ThreadCompleteChannel();

                            }
                            else
                            {
                                AppGlobals.LoadingWindow.SetText("Channel not found...");
                                // Keeps the message on screen for about 1.5 seconds before the
                                // asynchronous close.
                                Thread.Sleep(1500);
                                CloseWindow();
                            }
                        }

                    });

                    WorkerThread.Start();
           


        }

        #region Delegate
        /// <summary>
        /// Called from the worker. It posts itself to the UI thread, then shows CompetingDetails
        /// modally, owned by this hidden form, and closes this form once that dialog returns.
        /// </summary>
        private void ThreadCompleteChannel()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(ThreadCompleteChannel));
            }
            else
            {
                Hide();
                if (_RelatedChannels.Count > 0)
                {
                    AppGlobals.CompetitorDetails = new CompetingDetails(_RelatedChannels);
                    AppGlobals.CompetitorDetails.ShowDialog(this);
                 
                }
                else
                {
                    MessageBox.Show("No more suggested competitors for this channel url or you have already added suggested competitors.", "Suggested Competitors not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                Close();
            }
        }
        /// <summary>
        /// The UI part ends with DialogResult instead of Close. For a window opened with
        /// ShowDialog, setting DialogResult ends the dialog.
        /// </summary>
        private void ThreadCompleteVideo()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(()=>ThreadCompleteVideo()));
            }
            else
            {
                Hide();
                if (_RelatedVideo.Count > 0)
                {
                    AppGlobals.VideoDetails = new VideoDetails(_RelatedVideo,_parentvideoid);
                    AppGlobals.VideoDetails.ShowDialog(this);
                    
                }
                else
                {
                    MessageBox.Show("No more suggested videos for this vidoeo url or you have already added suggested videos.", "Suggested Video not Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }
        /// <summary>
        /// Called on the worker with the GetClueWords result and re-posted to the UI thread. The
        /// keyword dialog is owned by AppGlobals.Main. Afterwards the form held in the global is
        /// closed, and that form may not be this one.
        /// </summary>
        private void ShowSuggestedKeywords(List<Google.GoogleKeyword> keylist)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(()=>ShowSuggestedKeywords(keylist)));
            }
            else
            {
                if(keylist.Count>0)
                {
                    this.Hide();
                    AppGlobals.KeywordDetails = new KeywordDetails(keylist);
                    AppGlobals.KeywordDetails.ShowDialog(AppGlobals.Main);
                }
                else
                {
                    MessageBox.Show("No suggested keywords found. Try another keyword.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                if(AppGlobals.LoadingWindow!=null)
                {
                AppGlobals.LoadingWindow.CloseWindow();

                AppGlobals.LoadingWindow = null;
                }
               
            }
        }

        /// <summary>
        /// Completion for AddKeyword. It closes the global loading form, hides this one and
        /// refreshes the main window so the new keyword shows.
        /// </summary>
        private void ThreadComplete()
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(()=>ThreadComplete()));
            }
            else
            {
                if (AppGlobals.LoadingWindow != null)
                {
                    AppGlobals.LoadingWindow.CloseWindow();
                    AppGlobals.LoadingWindow = null;
                }
                    this.Hide();
                    AppGlobals.Main.RefreshData();
           
            }
        }

        /// <summary>
        /// This method is used for manipulate the loading window text
        /// </summary>
        /// <param name="text">sets the text which want to show second by second</param>
        public void SetText(string text)
        {
            // Posts to the UI thread if needed. The label changes only while
            // AppGlobals.LoadingWindow is set, so updates stop after FormClosed clears it.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(()=>SetText(text)));
            }
            else
            {
                if (AppGlobals.LoadingWindow != null) {
                    // Keeps the title and label short. A 55-character channel title shows as its
                    // first 40 characters followed by " ...".
                    if (text.Length > 40)
                    {
                        text = text.Substring(0, 40);
                    }
                    this.Text = "Now analyzing : " + text + " ...";
                    lblstatus.Text = "Now : "+text + " ...";
                }
            }
        }
        /// <summary>
        /// This method is used for stop the competitors thread.
        /// </summary>
        public void StopWorkerThread()
        {
            // Nothing happens when no thread was started or the thread has already ended. That
            // includes the close of the global form below.
            if (WorkerThread != null && WorkerThread.IsAlive)
            {
                try
                {
                    WorkerThread.Abort();
                }
                catch
                {
                    
                }
                if (AppGlobals.LoadingWindow != null)
                {
                    AppGlobals.LoadingWindow.CloseWindow();

                    AppGlobals.LoadingWindow = null;
                }
            }
        }

        /// <summary>
        /// This method is used for calling google and get ranking
        /// </summary>
        private int ShowBrowser(string name,string videoId)
        {
            // Returns 0 if the closure never assigns rank. Otherwise it returns whatever GetRating
            // gave.
            int rank = 0;
            if (this.InvokeRequired)
            {
               // The worker blocks in EndInvoke until the UI thread has run ShowBrowser, so the
               // BrowserWindow is created on the UI thread. The closure writes rank there, and
               // this thread reads it only after EndInvoke returns.
               EndInvoke(BeginInvoke(new MethodInvoker(()=> rank= ShowBrowser(name,videoId))));
            }
            else
            {
                BrowserWindow b = new BrowserWindow(name, videoId);
                b.Show();
                rank = b.GetRating();
                // A rank of -1 leaves the BrowserWindow open. Any other value closes it.
                if(rank!=-1)
                b.Close();
            }
            return rank;
        }
        #endregion Delegate
        /// <summary>
        /// This method is used for close the current loading window.
        /// </summary>
        public void CloseWindow()
        {
            // Uses BeginInvoke, so from a worker this returns before the form is actually closed.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(()=>CloseWindow()));
            }
            else
            {

                Close();
            }
        }

        private void LoadingWindow_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Clearing the global here makes SetText stop updating labels, and the later null
            // checks skip closing this form again.
            AppGlobals.LoadingWindow = null;
        }

        private void label1_Click(object sender, EventArgs e)
        {

        }

       

        /// <summary>
        /// StopWorkerThread closes the global form only when a thread was alive. CloseWindow also
        /// closes this form when no job is running.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            StopWorkerThread();
            CloseWindow();
        }
        
        
        
        
    }
}
