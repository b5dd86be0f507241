/*
 * Drives the channel and video dialogs through DialogDriver: it types into their text boxes,
 * clicks their buttons and works the grids of the detail windows they open, then checks the
 * collected message box captions, the dialog result and what ChannelManager and VideoManager
 * stored. The constructor gives each test its own empty database file, so rows never carry over
 * between tests. Expected IDs and counts are what the server at Globals.YoutubeApiAddress returns.
 * One case swaps that address for a local listener that never answers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Trackster;
using TubeAmplify;
using Xunit;
using static DialogDriver;

/// <summary>
/// The channel and video dialogs driven as a user would, on the replacement server.
/// </summary>
[Collection("Platform")]
public class ChannelVideoDialogTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so each test gets a new database file in the temp
    /// folder. The path is static, so tests sharing it must not run at once.
    /// </summary>
    public ChannelVideoDialogTests()
    {
        Globals.WatchDog.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    }



    /// <summary>
    /// Both competitor dialogs name their URL box txtChannelURL, so this one helper serves
    /// AddCompetitorChannel and SuggestCompetitor.
    /// </summary>
    private static void Enter(Form f, string url, string button)
    {
        Find(f, "txtChannelURL").Text = url;
        ((Button)Find(f, button)).PerformClick();
    }


    [Fact]
    public void AddCompetitorChannel_adds_by_user_url_and_answers_empty_unknown_and_stored()
    {
        var dialog = new AddCompetitorChannel();
        // All three steps run in one dialog. The blank URL and the unknown channel each raise a
        // box that the driver closes before the next step runs. Only the user URL succeeds and
        // closes the dialog.
        var captions = Drive(dialog,
            Step<AddCompetitorChannel>(f => Enter(f, " ", "btnAdd")),
            Step<AddCompetitorChannel>(f => Enter(f, "https://www.youtube.com/channel/UCzz", "btnAdd")),
            Step<AddCompetitorChannel>(f => Enter(f, "https://www.youtube.com/user/ucbuser", "btnAdd")));
        Assert.Equal(new[] { "Add Competitor", "Channel not Found" }, captions);
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        // The user URL resolves to the channel ID UCb, stored as a competitor with 2000 views and
        // one rank snapshot dated today.
        var channel = ChannelManager.GetChannels("asc", 1, int.MaxValue).Single();
        Assert.Equal(new object[] { "UCb", ChannelManager.Owner.Competitor, 2000L }, new object[] { channel.URL, channel.Owner, channel.Views });
        Assert.Equal(DateTime.Today, ChannelManager.GetChannelRank(channel.ID).Single().Date);

        // Entering the stored ID again raises Channel Exists and leaves the dialog open, so the
        // test closes it itself; its result is then not OK.
        dialog = new AddCompetitorChannel();
        captions = Drive(dialog, Step<AddCompetitorChannel>(f => Enter(f, "UCb", "btnAdd")), Step<AddCompetitorChannel>(f => f.Close()));
        Assert.Equal(new[] { "Channel Exists" }, captions);
        Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
    }

    [Fact]
    public void SuggestCompetitor_offers_the_asked_number_and_adds_the_picked_until_none_is_left()
    {
        List<string> offered = null;
        AppGlobals.SuggestCompetitor = new SuggestCompetitor();
        // The empty URL only raises Suggest Competitors. The second search asks for two
        // suggestions and opens CompetingDetails on top of the dialog.
        var captions = Drive(AppGlobals.SuggestCompetitor,
            Step<SuggestCompetitor>(f => Enter(f, "", "btnSearch")),
            Step<SuggestCompetitor>(f =>
            {
                ((NumericUpDown)Find(f, "numTotal")).Value = 2;
                Enter(f, "https://www.youtube.com/channel/UCa", "btnSearch");
            }),
            Step<CompetingDetails>(f =>
            {
                var grid = (DataGridView)Find(f, "grdChannels");
                // Column 2 holds each offered channel's ID. Checking column 0 of the second row
                // picks UCc alone before Add is clicked.
                offered = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString()).ToList();
                grid.Rows[1].Cells[0].Value = true;
                ((Button)Find(f, "btnAdd")).PerformClick();
            }));
        Assert.Equal(new[] { "Suggest Competitors" }, captions);
        Assert.Equal(new[] { "UCb", "UCc" }, offered);
        Assert.Equal(DialogResult.OK, AppGlobals.SuggestCompetitor.DialogResult);
        // Only the checked UCc is stored, with its 3000 views; UCb was offered but not picked.
        var stored = ChannelManager.GetChannels("asc", 1, int.MaxValue).Single();
        Assert.Equal(new object[] { "UCc", ChannelManager.Owner.Competitor, 3000L }, new object[] { stored.URL, stored.Owner, stored.Views });

        // With UCb stored too, both suggestions for UCa are already stored, so the same search
        // ends in the not-found box and the dialog does not return OK.
        ChannelManager.InsertOrUpdateChannel(ChannelManager.GetChannel("UCb"), false);
        AppGlobals.SuggestCompetitor = new SuggestCompetitor();
        captions = Drive(AppGlobals.SuggestCompetitor, Step<SuggestCompetitor>(f =>
        {
            ((NumericUpDown)Find(f, "numTotal")).Value = 2;
            Enter(f, "https://www.youtube.com/channel/UCa", "btnSearch");
        }));
        Assert.Equal(new[] { "Suggested Competitors not Found" }, captions);
        Assert.NotEqual(DialogResult.OK, AppGlobals.SuggestCompetitor.DialogResult);

        // Escape while the platform has not answered stops the search with the window.
        var silent = new System.Net.HttpListener();
        // The real address is saved here and restored in finally, so later tests reach the server
        // again even if an assertion fails.
        var address = Globals.YoutubeApiAddress;
        // The listener on a free local port is started but no request is ever read, so the search
        // waits until it is cancelled.
        silent.Prefixes.Add(Globals.YoutubeApiAddress = "http://127.0.0.1:" + WebTests.FreePort() + "/");
        silent.Start();
        // Captured inside the step so the worker thread can still be checked after the dialogs
        // have closed.
        LoadingWindow loading = null;
        try
        {
            AppGlobals.SuggestCompetitor = new SuggestCompetitor();
            Drive(AppGlobals.SuggestCompetitor,
                Step<SuggestCompetitor>(f => Enter(f, "https://www.youtube.com/channel/UCa", "btnSearch")),
                Step<LoadingWindow>(f =>
                {
                    loading = f;
                    // Escape is sent through the form's non-public ProcessCmdKey by reflection
                    // while the worker thread is still waiting on the listener.
                    var escape = Message.Create(f.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                    typeof(LoadingWindow).GetMethod("ProcessCmdKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(f, new object[] { escape, Keys.Escape });
                }));
            // The worker thread must end within five seconds of Escape; a thread still blocked on
            // the listener fails the Join.
            Assert.True(loading.WorkerThread.Join(5000));
        }
        finally
        {
            Globals.YoutubeApiAddress = address;
            silent.Close();
        }
    }

    [Fact]
    public void ViewChannelDetails_lists_the_snapshots_with_daily_changes()
    {
        // Storing UCc writes today's snapshot. The insert adds yesterday's row with known values
        // to diff against.
        ChannelManager.InsertOrUpdateChannel(ChannelManager.GetChannel("UCc"), false);
        var id = ChannelManager.GetChannelIDFromDatabase("UCc");
        DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, "INSERT INTO channelstats(channelid, datetime, views, subscribers, videos, comments) VALUES(@id, @d, 2500, 280, 2, 590)",
            new Dictionary<string, object> { { "id", id }, { "d", DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") } });
        // The form is never shown, so grdHistory must already be filled once the constructor
        // returns.
        var grid = (DataGridView)Find(new TubeAmplify.Forms.ViewChannelDetails(id), "grdHistory");
        Assert.Equal(2, grid.Rows.Count);
        // Row 0 is today, each value next to its change from yesterday: videos 3 (3 − 2 = 1),
        // subscribers 300 (300 − 280 = 20), views 3000 (3000 − 2500 = 500), comments 600 (600 −
        // 590 = 10).
        Assert.Equal(new object[] { DateTime.Today, 3L, 1L, 300L, 20L, 3000L, 500L, 600L, 10L }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        // The oldest snapshot has nothing before it, so its view change is 0.
        Assert.Equal(0L, grid.Rows[1].Cells[6].Value);
    }

    private static int AddVideoTab(string videoId, int parent, VideoManager.Owner owner)
    {
        // Every video gets the same channel title and today's publish date. Only the ID, owner and
        // parent differ between calls.
        var video = VideoManager.AddVideoTab(new VideoManager.Video { Title = "T" + videoId, VideoID = videoId, ChannelTitle = "TUCa", owner = owner, ParentID = parent, PublishAt = DateTime.Today });
        return video.ID;
    }

    [Fact]
    public void SuggestVideo_adds_the_picked_related_videos_under_the_parent_until_none_is_left()
    {
        // With parent 0 the search only raises Suggest Videos, and the second step closes the
        // dialog.
        Assert.Equal(new[] { "Suggest Videos" }, Drive(new SuggestVideo(0), Step<SuggestVideo>(f => ((Button)Find(f, "btnSearch")).PerformClick()), Step<SuggestVideo>(f => f.Close())));

        var parent = AddVideoTab("v0", 0, VideoManager.Owner.Self);
        List<string> offered = null;
        var dialog = new SuggestVideo(parent);
        Drive(dialog,
            Step<SuggestVideo>(f => ((Button)Find(f, "btnSearch")).PerformClick()),
            Step<VideoDetails>(f =>
            {
                var grid = (DataGridView)Find(f, "grdVideos");
                // Column 3 holds the video ID. Checking column 0 of row 1 picks v2 alone.
                offered = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value.ToString()).ToList();
                grid.Rows[1].Cells[0].Value = true;
                ((Button)Find(f, "btnAdd")).PerformClick();
            }));
        Assert.Equal(new[] { "v1", "v2" }, offered);
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        // v2 is stored as a competitor under the parent, with the view and comment counts the
        // server gave.
        var added = VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, parent).Single();
        Assert.Equal(new object[] { "v2", 998L, 9L }, new object[] { added.VideoID, added.ViewCount, added.CommentCount });

        // With v1 stored under the parent as well, both related videos are taken, so the next
        // search shows the not-found box and the dialog does not return OK.
        AddVideoTab("v1", parent, VideoManager.Owner.Competitor);
        dialog = new SuggestVideo(parent);
        Assert.Equal(new[] { "Suggested Video not Found" }, Drive(dialog, Step<SuggestVideo>(f => ((Button)Find(f, "btnSearch")).PerformClick())));
        Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
    }

    [Fact]
    public void ViewVideoData_lists_the_stats_with_daily_changes()
    {
        var id = AddVideoTab("v3", 0, VideoManager.Owner.Self);
        // Yesterday's and today's stats give the changes: views 997 − 900 = 97, likes 47 − 40 = 7,
        // dislikes 3 − 2 = 1, comments 10 − 8 = 2.
        VideoManager.AddVideoTabStats(new VideoManager.Video { ID = id, AddOn = DateTime.Today.AddDays(-1), ViewCount = 900, NumLikes = 40, NumDislikes = 2, CommentCount = 8 });
        VideoManager.AddVideoTabStats(new VideoManager.Video { ID = id, AddOn = DateTime.Today, ViewCount = 997, NumLikes = 47, NumDislikes = 3, CommentCount = 10 });
        var grid = (DataGridView)Find(new ViewVideoData(id), "grdHistory");
        Assert.Equal(2, grid.Rows.Count);
        Assert.Equal(new object[] { DateTime.Today, 997L, 97L, 47L, 7L, 3L, 1L, 10L, 2L }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
        // The older row has no earlier stats, so its view change is 0.
        Assert.Equal(0L, grid.Rows[1].Cells[2].Value);
    }
}
