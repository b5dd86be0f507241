/*
 * These tests check that refreshes started from the Main form store the right ranks, counts and
 * daily changes, with a replacement platform server answering the requests. RefreshFixture starts
 * one server per test class and rewrites its data file through Save, so a test can change views or
 * regions between two refreshes. Each test builds a fresh database and form in the constructor,
 * seeds rows, calls Run to start refreshes and wait for the status strip, then reads the stored
 * values back. Ranks, AddKeywords and AddChannels give the tests a shared set of rows and a
 * compact way to read them.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using Stubs;
using Trackster;
using TubeAmplify;
using Xunit;
using KM = Trackster.KeywordManager;

/// <summary>
/// Its own replacement server, whose data file the tests change between two refreshes:
/// "guitar lesson" finds gN at position N + 1 on YouTube and Google until the views change.
/// </summary>
public class RefreshFixture : IDisposable
{
    /// <summary>
    /// The server is given this path, and the tests rely on it seeing each rewrite made by Save.
    /// </summary>
    public readonly string DataPath = Path.GetTempFileName();
    private readonly PlatformServer _server;
    /// <summary>
    /// Captured at field initialisation, before the constructor points the addresses at the local
    /// server, so Dispose can put the previous ones back.
    /// </summary>
    private readonly string[] _saved = { Globals.YoutubeApiAddress, Globals.YoutubeAddress, Globals.GoogleSearchAddress };

    public RefreshFixture()
    {
        // The data file has to hold the starting data before the server is started on it.
        Save(d => { });
        var port = WebTests.FreePort();
        _server = new PlatformServer(port, DataPath);
        _server.Start();
        var b = "http://127.0.0.1:" + port + "/";
        Globals.YoutubeApiAddress = b + "youtube/v3/";
        Globals.YoutubeAddress = b;
        Globals.GoogleSearchAddress = b + "search";
    }

    /// <summary>
    /// Writes the starting data changed by change.
    /// </summary>
    public void Save(Action<PlatformData> change)
    {
        // Every call starts again from the same eight videos, so a change made by an earlier Save
        // is gone after the next one.
        var data = new PlatformData();
        // Views fall with the number, so gN is at position N + 1; for example g3 has 997 views, 47
        // likes and is fourth.
        for (var i = 0; i < 8; i++)
            data.videos.Add(new VideoData { id = "g" + i, title = "Guitar Lesson " + i, channelId = "UCa", channelTitle = "A", publishedAt = "2021-05-06T07:08:09Z", viewCount = 1000 - i, likeCount = 50 - i, dislikeCount = i, commentCount = 7 + i });
        foreach (var id in new[] { "UCa", "UCb" })
            data.channels.Add(new ChannelData { id = id, title = "T" + id, publishedAt = "2020-01-02T03:04:05Z", viewCount = 1000, subscriberCount = 100, videoCount = 3, commentCount = 200 });
        // The change is applied to the fresh data before it is serialised, so only this call's
        // change is written.
        change(data);
        File.WriteAllText(DataPath, JsonConvert.SerializeObject(data));
    }

    public void Dispose()
    {
        _server.Stop();
        Globals.YoutubeApiAddress = _saved[0];
        Globals.YoutubeAddress = _saved[1];
        Globals.GoogleSearchAddress = _saved[2];
    }
}

public class RefreshTests : IClassFixture<RefreshFixture>
{
    private readonly RefreshFixture _fx;
    private readonly Main _main;

    /// <summary>
    /// xUnit builds a new instance for each test, so every test gets its own database file and the
    /// unchanged starting data.
    /// </summary>
    public RefreshTests(RefreshFixture fx)
    {
        _fx = fx;
        fx.Save(d => { });
        Globals.WatchDog.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        AppGlobals.Account = new AppGlobals.UserAccount();
        // Two regions keyed by RegionID, so each keyword check stored with region ranks carries
        // two of them after its US and Google ranks.
        AppGlobals.dctregion = RegionManager.GetRegions().Take(2).ToDictionary(r => r.RegionID);
        AppGlobals.Main = _main = new Main();
        // Reading Handle creates the form's window handle, so messages sent to the form can be
        // delivered while Run pumps them.
        IntPtr handle = _main.Handle;
    }

    /// <summary>
    /// Asks for the refreshes and pumps the window's messages until the status strip says the
    /// last one is done.
    /// </summary>
    private void Run(string last, params Action<Main>[] asks)
    {
        var status = ((StatusStrip)_main.Controls.Find("statusStrip1", true)[0]).Items["toolStripStatusLabel3"];
        // Cleared first, so a "done" text left by an earlier Run for the same task doesn't end the
        // wait at once.
        status.Text = "";
        foreach (var ask in asks)
            ask(_main);
        var end = DateTime.Now.AddSeconds(60);
        // DoEvents lets the form process its messages, which is how the status text can change
        // while this loop runs on the UI thread; the loop gives up after 60 seconds.
        while (status.Text != "Status : " + last + " done" && DateTime.Now < end)
            Application.DoEvents();
        // On a timeout this fails and shows the status text that was reached.
        Assert.Equal("Status : " + last + " done", status.Text);
    }

    private static VideoManager.Video Video(string id, VideoManager.Owner owner = VideoManager.Owner.Self, int parent = 0)
    {
        return new VideoManager.Video { VideoID = id, Title = id, ChannelTitle = "A", owner = owner, ParentID = parent, PublishAt = DateTime.Today };
    }

    /// <summary>
    /// A keyword of the keyword panel on g3, and the competitor tab's keyword on g3 with a child
    /// on the competitor video g5.
    /// </summary>
    private List<KM.Keyword> AddKeywords()
    {
        // The database ID of g3 becomes the parent of the competitor video g5 and the VideoID of
        // both top-level keywords.
        var own = VideoManager.AddVideo(Video("g3")).ID;
        var com = VideoManager.AddVideo(Video("g5", VideoManager.Owner.Competitor, own)).ID;
        var panel = KM.InsertKeyword(new KM.Keyword { Name = "guitar lesson", VideoID = own, Owner = KM.Owner.Myproject });
        var top = KM.InsertKeyword(new KM.Keyword { Name = "guitar lesson", VideoID = own, Owner = KM.Owner.Competitor });
        // The child keyword hangs under the competitor tab's keyword through ParentID and is
        // checked on g5.
        var child = KM.InsertKeyword(new KM.Keyword { Name = "guitar lesson", VideoID = com, Owner = KM.Owner.Competitor, ParentID = top.ID });
        return new List<KM.Keyword> { panel, top, child };
    }

    /// <summary>
    /// The newest check of each keyword: US rank, Google rank and the ranks of the two regions.
    /// </summary>
    private static IEnumerable<int[]> Ranks(IEnumerable<KM.Keyword> keywords)
    {
        // A keyword that was never checked reads as the two zero ranks with no region ranks, as
        // the ForceUpdateKeyword test expects.
        return keywords.Select(k => KM.GetKeyword(KM.KeywordBy.ID, k.ID).KeyWordRank).Select(r => new[] { r.YTRank, r.GORank }.Concat(r.RegionRanks.Select(x => x.Rank)).ToArray());
    }

    [Fact]
    public void Keyword_refresh_stores_new_ranks_with_region_ranks()
    {
        var keywords = AddKeywords();
        // g0 shows in the US and the second region only, so the first region ranks the rest one higher.
        _fx.Save(d => d.videos[0].regions = new List<string> { "US", AppGlobals.dctregion.Values.Last().RegionCode });
        // Both refreshes are asked for at once; the wait ends on the region pass's status text.
        Run("Keywords ranking in regions", m => m.RefreshDataFromYoutube(Task.Runner.Keyword), m => m.RefreshDataFromYoutube(Task.Runner.KeywodUpdateWitRegions));
        // g3 is fourth on YouTube and Google, third in the first region because g0 is missing
        // there, fourth in the second; the child's g5 is sixth, fifth in the first region.
        Assert.Equal(new[] { new[] { 4, 4, 3, 4 }, new[] { 4, 4, 3, 4 }, new[] { 6, 6, 5, 6 } }, Ranks(keywords));
        // Save rebuilds the data, so g0 is shown everywhere again and g5 with 5000 views moves to
        // first, putting g3 behind g5, g0, g1 and g2 at fifth.
        _fx.Save(d => d.videos[5].viewCount = 5000);
        Run("Keywords ranking in regions", m => m.RefreshDataFromYoutube(Task.Runner.Keyword), m => m.RefreshDataFromYoutube(Task.Runner.KeywodUpdateWitRegions));
        Assert.Equal(new[] { new[] { 5, 5, 5, 5 }, new[] { 5, 5, 5, 5 }, new[] { 1, 1, 1, 1 } }, Ranks(keywords));
        var child = KM.GetKeyword(KM.KeywordBy.ID, keywords[2].ID);
        // The child's change is the old rank minus the new one: 6 − 1 = 5 on both YouTube and
        // Google.
        Assert.Equal(new[] { 5, 5 }, new[] { child.KeyWordRank.ChangeYTRank, child.KeyWordRank.ChangeGORank });
        Assert.Equal(DateTime.Today, child.LastCheckOn.Date);
    }

    [Fact]
    public void ForceUpdateKeyword_checks_only_that_keyword()
    {
        var keywords = AddKeywords();
        Run("Keywords ranking in regions", m => m.ForceUpdateKeyword(keywords[2].ID));
        // Only the child is checked; with no region limits g5 is sixth everywhere.
        Assert.Equal(new[] { new int[] { 0, 0 }, new int[] { 0, 0 }, new[] { 6, 6, 6, 6 } }, Ranks(keywords));
    }

    [Fact]
    public void Video_refresh_updates_todays_row_and_the_daily_change()
    {
        var id = VideoManager.AddVideo(Video("g1")).ID;
        VideoManager.AddVideoStats(new VideoManager.Video { ID = id, ViewCount = 900, AddOn = DateTime.Today.AddDays(-1) });
        Run("Videos", m => m.RefreshDataFromYoutube(Task.Runner.Video));
        // g1 has 999 views, and yesterday's row holds 900, so the change is 99.
        Assert.Equal(99, VideoManager.GetVideo(id).ChangeViews);
        _fx.Save(d => d.videos[1].viewCount = 1500);
        Run("Videos", m => m.RefreshDataFromYoutube(Task.Runner.Video));
        var video = VideoManager.GetVideo(id);
        // The change is still taken against yesterday's 900, not the first refresh's 999: 1500 −
        // 900 = 600; likes are 50 − 1 = 49.
        Assert.Equal(new long[] { 1500, 600, 49 }, new[] { video.ViewCount, video.ChangeViews, video.NumLikes });
        // Yesterday's row and one row for today: the second refresh updates today's row instead of
        // adding another.
        Assert.Equal(2L, DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, "SELECT COUNT(ID) FROM vidstats WHERE videoid=@id", new Dictionary<string, object> { { "id", id } }));
    }

    [Fact]
    public void VideoTab_refresh_and_force_check_store_todays_counts()
    {
        var a = VideoManager.AddVideoTab(Video("g1")).ID;
        var b = VideoManager.AddVideoTab(Video("g2", VideoManager.Owner.Competitor, a)).ID;
        Run("Video tab videos", m => m.RefreshDataFromYoutube(Task.Runner.VideoVideoTab));
        // g1 has 999 views and g2 has 998.
        Assert.Equal(new long[] { 999, 998 }, new[] { VideoManager.GetLastVideoTab(a).ViewCount, VideoManager.GetLastVideoTab(b).ViewCount });
        _fx.Save(d => { d.videos[1].viewCount = 1500; d.videos[2].viewCount = 1600; });
        Run("Video tab videos", m => m.ForceUpdateVideoTab(b));
        // Only b is checked, so a keeps 999 although its served views are now 1500.
        Assert.Equal(new long[] { 999, 1600 }, new[] { VideoManager.GetLastVideoTab(a).ViewCount, VideoManager.GetLastVideoTab(b).ViewCount });
        Assert.Equal(DateTime.Today, VideoManager.GetLastVideoTab(b).AddOn);
    }

    /// <summary>
    /// UCa's only snapshot is 3 days old and UCb's is today's.
    /// </summary>
    private static int[] AddChannels()
    {
        // With false the given views of 1000 become each channel's first snapshot, dated today.
        ChannelManager.InsertOrUpdateChannel(new[] { "UCa", "UCb" }.Select(u => new ChannelManager.Channel { URL = u, Title = "T" + u, Owner = ChannelManager.Owner.Competitor, Views = 1000, PublishAt = DateTime.Today }).ToList(), false);
        var ids = new[] { "UCa", "UCb" }.Select(ChannelManager.GetChannelIDFromDatabase).ToArray();
        // Moving UCa's snapshot three days back leaves the two days between it and today without
        // rows.
        DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, "UPDATE channelstats SET datetime=@d WHERE channelid=@id", new Dictionary<string, object> { { "d", DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") }, { "id", ids[0] } });
        return ids;
    }

    [Fact]
    public void Channel_refresh_fills_the_missed_days_and_updates_today()
    {
        var ids = AddChannels();
        _fx.Save(d => d.channels.ForEach(c => c.viewCount = 1300));
        Run("Channels", m => m.RefreshDataFromYoutube(Task.Runner.Channel));
        // The three-day gap from 1000 to 1300 is filled in equal steps of 100, newest first.
        Assert.Equal(new long[] { 1300, 1200, 1100, 1000 }, ChannelManager.GetChannelRank(ids[0]).Select(r => r.Views));
        // UCb's snapshot is already today's, so it is updated to 1300 and no row is added.
        Assert.Equal(new long[] { 1300 }, ChannelManager.GetChannelRank(ids[1]).Select(r => r.Views));
    }

    [Fact]
    public void ForceUpdateChannel_updates_only_that_channel()
    {
        var ids = AddChannels();
        _fx.Save(d => d.channels.ForEach(c => c.viewCount = 1300));
        Run("Channels", m => m.ForceUpdateChannel(ids[1]));
        // UCa is not refreshed, so it keeps its single three-day-old row of 1000.
        Assert.Equal(new long[] { 1000 }, ChannelManager.GetChannelRank(ids[0]).Select(r => r.Views));
        Assert.Equal(new long[] { 1300 }, ChannelManager.GetChannelRank(ids[1]).Select(r => r.Views));
        Assert.Equal("TUCb", ChannelManager.GetChannelById(ids[1]).Title);
    }
}
