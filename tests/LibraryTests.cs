/*
 * Exercises ChannelManager, VideoManager, KeywordManager and RegionManager directly against a new
 * database file per test. Rows are seeded through the managers, and older dated snapshots are
 * written as raw SQL. The helpers store one row per day, views[0] today, so the asserts can trace
 * each day's change and the change of that change through paging, chart windows, exports, gap
 * filling and cascading deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Trackster;
using Xunit;
using CM = Trackster.ChannelManager;
using KM = Trackster.KeywordManager;
using VM = Trackster.VideoManager;

// Every test points the static Globals.WatchDog.DatabasePath at its own file, so no two tests
// may run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LibraryTests
{
    public LibraryTests()
    {
        Globals.WatchDog.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
    }

    /// <summary>
    /// Formats the day that many days back as yyyy-MM-dd, the form the raw inserts write into the
    /// datetime columns.
    /// </summary>
    private static string Day(int daysAgo) => DateTime.Now.Date.AddDays(-daysAgo).ToString("yyyy-MM-dd");

    private static object Sql(string query, params object[] values)
    {
        // Values are named p0, p1 and so on in argument order, so a query refers to them as @p0,
        // @p1.
        var p = values.Select((v, i) => new { v, i }).ToDictionary(x => "p" + x.i, x => x.v);
        return DBManager.ExecuteScalar(Globals.WatchDog.ConnectionString, query, p);
    }

    /// <summary>
    /// The table name is pasted into the query and is only ever a fixed name here.
    /// </summary>
    private static int Count(string table) => Convert.ToInt32(Sql("SELECT COUNT(*) FROM " + table));

    /// <summary>
    /// Stores a channel with one snapshot per day: views[0] today, views[1] yesterday and so on.
    /// </summary>
    private static int Channel(string url, params long[] views)
    {
        // The insert writes today's snapshot, with subscribers at a tenth of views; the loop adds
        // the older days from index 1.
        CM.InsertOrUpdateChannel(new List<CM.Channel> { new CM.Channel { Title = "T" + url, URL = url, Views = views[0], Subscriber = views[0] / 10, PublishAt = new DateTime(2020, 1, 2) } }, false);
        var id = CM.GetChannelIDFromDatabase(url);
        for (var d = 1; d < views.Length; d++)
            Sql("INSERT INTO channelstats(channelid, datetime, views, subscribers, videos, comments) VALUES(@p0, @p1, @p2, @p3, 0, 0)", id, Day(d), views[d], views[d] / 10);
        return id;
    }

    /// <summary>
    /// Stores a video-tab video with one stats row per day, views[0] today.
    /// </summary>
    private static VM.Video TabVideo(string id, VM.Owner owner, int parent, params long[] views)
    {
        var v = VM.AddVideoTab(new VM.Video { Title = "Title " + id, VideoID = id, ChannelTitle = "Ch", PublishAt = new DateTime(2021, 5, 6), owner = owner, ParentID = parent });
        // d = 0 is today, so views[0] becomes today's stats row; likes are a tenth of views.
        for (var d = 0; d < views.Length; d++)
            VM.AddVideoTabStats(new VM.Video { ID = v.ID, ViewCount = views[d], NumLikes = views[d] / 10, AddOn = DateTime.Now.Date.AddDays(-d) });
        return v;
    }

    [Fact]
    public void Channels_store_one_snapshot_a_day_and_delete_with_their_snapshots()
    {
        var a = Channel("UCa", 100);
        Channel("UCb", 200);
        // A second insert on the same day replaces today's snapshot with 150 instead of adding a
        // row.
        CM.InsertOrUpdateChannel(new List<CM.Channel> { new CM.Channel { Title = "TUCa", URL = "UCa", Views = 150 } }, false);
        Assert.Equal(2, CM.GetChannelCount());
        Assert.True(CM.IsChannelExist("UCa"));
        var rows = CM.GetChannelRank(a);
        Assert.Single(rows);
        Assert.Equal(150, rows[0].Views);
        CM.DeleteChannel(a);
        Assert.Equal(new[] { "UCb" }, CM.GetChannels("asc", 1, int.MaxValue).Select(x => x.URL));
        // Deleting UCa also removes its snapshot, leaving UCb's single row.
        Assert.Equal(1, Count("channelstats"));
    }

    [Fact]
    public void Channel_changes_and_diffs_over_one_two_and_three_snapshots()
    {
        Channel("UC1", 100);
        Channel("UC2", 120, 100);
        Channel("UC3", 150, 120, 100, 90);
        var list = CM.GetChannels("asc", 1, int.MaxValue);
        Assert.Equal(new long[] { 100, 120, 150 }, list.Select(x => x.Views));
        // For UC3, today 150, yesterday 120, day before 100: change 150 − 120 = 30, prior change
        // 20, diff 10. UC2 has no prior change, so its diff equals its change of 20. UC1 has one
        // snapshot, so everything is 0.
        Assert.Equal(new long[] { 0, 20, 30 }, list.Select(x => x.ChangeViews));
        Assert.Equal(new long[] { 0, 20, 10 }, list.Select(x => x.ChangeViewsDiff));
        // Subscribers are a tenth of views: UC2 12 − 10 = 2, UC3 15 − 12 = 3.
        Assert.Equal(new long[] { 0, 2, 3 }, list.Select(x => x.ChangeSubscriber));
        Assert.Equal(DateTime.MinValue, list[0].LastChecked);
    }

    [Fact]
    public void Paging_is_one_based_and_page_zero_with_max_gives_all()
    {
        foreach (var u in new[] { "UC1", "UC2", "UC3" })
            Channel(u, 10);
        // Page 2 with size 1 gives the second channel in ascending order.
        Assert.Equal(new[] { "UC2" }, CM.GetChannels("asc", 2, 1).Select(x => x.URL));
        Assert.Equal(new[] { "UC3", "UC2" }, CM.GetChannels("desc", 1, 2).Select(x => x.URL));
        // Page 0 with int.MaxValue returns every channel.
        Assert.Equal(3, CM.GetChannels("asc", 0, int.MaxValue).Count);
        foreach (var u in new[] { "v1", "v2", "v3" })
            TabVideo(u, VM.Owner.Self, 0, 5);
        // Sorting on id: descending puts the last added, v3, first.
        Assert.Equal(new[] { "v3" }, VM.GetTabVideos("id", "desc", 1, 1).Select(x => x.VideoID));
        Assert.Equal(new[] { "v1" }, VM.GetTabVideos("id", "asc", 1, 1).Select(x => x.VideoID));
        Assert.Equal(3, VM.GetTabVideos("id", "desc", 0, int.MaxValue).Count);
    }

    [Fact]
    public void Chart_windows_leave_out_the_oldest_row()
    {
        var a = Channel("UCa", 150, 120, 100, 90);
        var b = Channel("UCb", 50, 40);
        var chart = CM.GetChannelsChart(3).ToDictionary(x => x.ID);
        // Window 3 holds today and the two days before: the oldest of them gets no point.
        Assert.Equal(new long[] { 30, 20 }, chart[a].Rank.Select(x => x.ChangeViews));
        // Today's diff is 30 − 20 = 10. Yesterday's earlier change (100 − 90) falls outside the
        // window, so its diff equals its change of 20.
        Assert.Equal(new long[] { 10, 20 }, chart[a].Rank.Select(x => x.ChangeViewsDiff));
        Assert.Equal(new[] { DateTime.Now.Date, DateTime.Now.Date.AddDays(-1) }, chart[a].Rank.Select(x => x.Date));
        // UCb has two rows, so it gets one point, 50 − 40 = 10.
        Assert.Equal(new long[] { 10 }, chart[b].Rank.Select(x => x.ChangeViews));
        // A window holding a single row keeps it, with no change.
        var one = CM.GetChannelsFromId(new List<int> { a }, true, 1).Single().Rank.Single();
        Assert.Equal(150, one.Views);
        Assert.Equal(0, one.ChangeViews);
        // With false the channel comes back with no Rank list at all.
        Assert.Null(CM.GetChannelsFromId(new List<int> { a }, false, 3).Single().Rank);
    }

    [Fact]
    public void Channel_export_writes_one_row_per_channel_with_changes()
    {
        Channel("UCa", 150, 120);
        Channel("UCb", 50);
        var path = Path.GetTempFileName();
        CM.ExportChannel(path);
        var lines = File.ReadAllLines(path);
        Assert.Equal(3, lines.Length);
        Assert.StartsWith("Channel Name,Channel URL", lines[0]);
        // UCa has 150 views, change 30, subscribers 15, change 3, after four zero columns. UCb has
        // no earlier day, so its changes are 0.
        Assert.Equal("TUCa,https://www.youtube.com/channel/UCa,0,0,0,0,150,30,15,3", lines[1]);
        Assert.Equal("TUCb,https://www.youtube.com/channel/UCb,0,0,0,0,50,0,5,0", lines[2]);
    }

    [Fact]
    public void Gap_fill_adds_the_average_for_each_missing_day()
    {
        var a = Channel("UCa", 100);
        // Moves UCa's only snapshot to three days ago, leaving two empty days before today.
        Sql("UPDATE channelstats SET datetime=@p0", Day(3));
        // With the third argument true, the gap is filled in equal steps: (400 − 100) / 3 = 100 a
        // day, so the missing days get 300 and 200.
        CM.InsertOrUpdateChannel(new List<CM.Channel> { new CM.Channel { Title = "TUCa", URL = "UCa", Views = 400, Subscriber = 40 } }, false, true);
        var rows = CM.GetChannelRank(a);
        Assert.Equal(new long[] { 400, 300, 200, 100 }, rows.Select(x => x.Views));
        Assert.Equal(new[] { 0, 1, 2, 3 }, rows.Select(x => (int)(DateTime.Now.Date - x.Date).TotalDays));
        // The owner's channel comes with its newest snapshot.
        Assert.Equal(400, CM.GetChannel(CM.Owner.Self).Views);
        // A snapshot from yesterday leaves no gap.
        var b = Channel("UCb", 10);
        Sql("UPDATE channelstats SET datetime=@p0 WHERE channelid=@p1", Day(1), b);
        CM.InsertOrUpdateChannel(new List<CM.Channel> { new CM.Channel { Title = "TUCb", URL = "UCb", Views = 30 } }, false, true);
        Assert.Equal(new long[] { 30, 10 }, CM.GetChannelRank(b).Select(x => x.Views));
        // A new channel has no day to fill from: it gets today's snapshot alone, at once.
        var fill = System.Threading.Tasks.Task.Run(() => CM.InsertOrUpdateChannel(new List<CM.Channel> { new CM.Channel { Title = "TUCc", URL = "UCc", Views = 5 } }, false, true));
        Assert.True(fill.Wait(10000));
        Assert.Equal(new long[] { 5 }, CM.GetChannelRank(CM.GetChannelIDFromDatabase("UCc")).Select(x => x.Views));
    }

    [Fact]
    public void Videos_of_both_table_pairs_with_changes_charts_and_deletes()
    {
        var p = TabVideo("p1", VM.Owner.Self, 0, 150, 120, 100);
        var c1 = TabVideo("c1", VM.Owner.Competitor, p.ID, 60, 50);
        TabVideo("c2", VM.Owner.Competitor, p.ID, 7);
        // Adding p1 again at parent 0 returns the existing row's ID.
        Assert.Equal(p.ID, VM.AddVideoTab(new VM.Video { Title = "x", VideoID = "p1", ParentID = 0 }).ID);
        Assert.Equal(c1.ID, VM.IsVideoTabExist("c1", p.ID));
        Assert.True(new VM().IsVideoUpdate(true));
        Assert.False(new VM().IsVideoUpdate(false));
        var tab = VM.GetVideoTab(p.ID);
        // p1: 150 − 120 = 30, prior change 20, diff 10.
        Assert.Equal(new long[] { 150, 30, 10 }, new[] { tab.ViewCount, tab.ChangeViews, tab.ChangeViewsDiff });
        var comp = VM.GetVideosTabCollection(VM.Owner.Competitor, p.ID);
        Assert.Equal(new[] { "c2", "c1" }, comp.Select(x => x.VideoID));
        // c2 has one row, so its diff is 0. c1 has no prior change, so its diff equals its change,
        // 60 − 50 = 10.
        Assert.Equal(new long[] { 0, 10 }, comp.Select(x => x.ChangeViewsDiff));
        // One stats row a day: a second write today updates it.
        VM.AddVideoTabStats(new VM.Video { ID = c1.ID, ViewCount = 65, AddOn = DateTime.Now });
        // Today's row now holds 65, so the change is 65 − 50 = 15, and the row count stays 3 + 2 +
        // 1 = 6.
        Assert.Equal(15, VM.GetVideoTab(c1.ID).ChangeViews);
        Assert.Equal(6, Count("vidtabstats"));
        var chart = VM.GetVideosTabChart(p.ID, 3);
        // In window 3 the parent's oldest row gives no point, leaving 30 and 20.
        Assert.Equal(new long[] { 30, 20 }, chart.Where(x => x.Id == p.ID).Select(x => x.ChangeViews));
        Assert.Equal(4, chart.Count);
        // Deleting the parent removes its child videos and every stats row with them.
        VM.DeleteParentTabChildVideo(p.ID);
        Assert.Empty(VM.GetTabVideos("id", "desc", 0, int.MaxValue));
        Assert.Equal(0, Count("vidtabstats"));

        // The keyword tab's pair, video and vidstats.
        var v = VM.AddVideo(new VM.Video { Title = "Mine", VideoID = "m1", ChannelTitle = "Ch", PublishAt = DateTime.Now, owner = VM.Owner.Self });
        var w = VM.AddVideo(new VM.Video { Title = "Theirs", VideoID = "w1", ChannelTitle = "Ch", PublishAt = DateTime.Now, owner = VM.Owner.Competitor, ParentID = v.ID });
        // Yesterday 20 and today 50 for v give a change of 30; w has one row today.
        foreach (var (id, views, d) in new[] { (v.ID, 20L, 1), (v.ID, 50L, 0), (w.ID, 9L, 0) })
            VM.AddVideoStats(new VM.Video { ID = id, ViewCount = views, AddOn = DateTime.Now.Date.AddDays(-d) });
        Assert.Equal(w.ID, VM.IsVideoExist("w1", v.ID));
        Assert.Equal(30, VM.GetVideo(v.ID).ChangeViews);
        Assert.Equal(new[] { "w1" }, VM.GetVideosCollection(VM.Owner.Competitor, v.ID).Select(x => x.VideoID));
        Assert.Equal(2, VM.GetVideosChart(v.ID, 7).Count);
        Assert.Equal(2, VM.GetVideosCount());
        // Deleting the parent removes both videos and their vidstats rows.
        VM.DeleteParentChildVideo(v.ID);
        Assert.Equal(0, VM.GetVideosCount());
        Assert.Equal(0, Count("vidstats"));
        // A channel title with spaces around it, or none, still gives the new row its ID.
        Assert.NotEqual(0, VM.AddVideo(new VM.Video { Title = "Spaced", VideoID = "s1", ChannelTitle = " Ch ", PublishAt = DateTime.Now }).ID);
        Assert.NotEqual(0, VM.AddVideo(new VM.Video { Title = "None", VideoID = "n1", PublishAt = DateTime.Now }).ID);
        Assert.NotEqual(0, VM.AddVideoTab(new VM.Video { Title = "None", VideoID = "n1", PublishAt = DateTime.Now }).ID);
    }

    [Fact]
    public void Competition_export_writes_one_watch_link_per_video()
    {
        var p = TabVideo("p1", VM.Owner.Self, 0, 150, 120);
        TabVideo("c1", VM.Owner.Competitor, p.ID, 60, 50);
        var path = Path.GetTempFileName();
        // The first column holds the parent's link and the second a child's. Views, changes and
        // likes (views / 10) follow: 150 − 120 = 30 and 15 − 12 = 3 for p1, 60 − 50 = 10 and 6 − 5
        // = 1 for c1.
        VM.ExportCompetitionVideos(path, p.ID, p.ID);
        var lines = File.ReadAllLines(path);
        Assert.Equal(3, lines.Length);
        Assert.Equal("http://www.youtube.com/watch?v=p1,,Title p1,150,30,15,3,0,0,0,0", lines[1]);
        Assert.Equal(",http://www.youtube.com/watch?v=c1,Title c1,60,10,6,1,0,0,0,0", lines[2]);
    }

    private static KM.Keyword Keyword(string name, KM.Owner owner, int videoId, int parentId, params (int yt, int go, int region, int rank)[] checks)
    {
        // Each check tuple adds one keywordrank row and one regionrank row tied to it.
        var k = KM.InsertKeyword(new KM.Keyword { Name = name, Owner = owner, VideoID = videoId, ParentID = parentId });
        foreach (var c in checks)
        {
            var r = KM.InsertKeywordRank(new KM.KeywordRank { KeywordID = k.ID, YTRank = c.yt, GORank = c.go });
            KM.InsertKeywordRegion(new KM.RegionRank { KeywordRankID = r.ID, RegionID = c.region, Rank = c.rank });
        }
        return k;
    }

    [Fact]
    public void Keyword_rank_shows_the_latest_check_and_its_change_against_the_one_before()
    {
        var a = Keyword("guitar", KM.Owner.Myproject, 5, 0, (10, 5, 1, 20), (7, 6, 2, 3));
        // Adds a second region rank, 25 for region 1, to a's latest check.
        KM.InsertKeywordRegion(new KM.RegionRank { KeywordRankID = KM.GetKeywordRank(new List<int> { a.ID }, 1).Last().ID, RegionID = 1, Rank = 25 });
        var b = Keyword("piano", KM.Owner.Myproject, 6, 0, (4, 0, 1, 8));
        var list = KM.GetKeywordCollection(KM.Owner.Myproject, int.MaxValue, 0, 0);
        Assert.Equal(new[] { a.ID, b.ID }, list.Select(x => x.ID));
        var rank = list[0].KeyWordRank;
        // YouTube went 10 → 7, change 10 − 7 = 3. Google went 5 → 6, change 5 − 6 = −1.
        Assert.Equal(new[] { 7, 6, 3, -1 }, new[] { rank.YTRank, rank.GORank, rank.ChangeYTRank, rank.ChangeGORank });
        // Region 2 appears only in the latest check, so its change is 0. Region 1 went 20 → 25,
        // change 20 − 25 = −5.
        Assert.Equal(new[] { (2, 3, 0), (1, 25, -5) }, rank.RegionRanks.Select(x => (x.RegionID, x.Rank, x.ChangeRank)));
        // A keyword with a single check has a change of 0.
        Assert.Equal(new[] { 4, 0 }, new[] { list[1].KeyWordRank.YTRank, list[1].KeyWordRank.ChangeYTRank });
        Assert.Equal(b.ID, KM.GetLastKeywordID());
        // The history keeps the checks inside the day window, oldest first.
        Sql("UPDATE keywordrank SET datetime=@p0 WHERE ID=(SELECT MIN(ID) FROM keywordrank)", Day(10));
        Assert.Equal(new[] { 7, 4 }, KM.GetKeywordRank(new List<int> { a.ID, b.ID }, 7).Select(x => x.YTRank));
        Assert.Equal(3, KM.GetKeywordRank(new List<int> { a.ID, b.ID }, 30).Count);
        Assert.Empty(KM.GetKeywordCollection(KM.Owner.Competitor, int.MaxValue, 0, 0));
    }

    [Fact]
    public void Keyword_tree_lists_and_deletes_with_children_and_ranks()
    {
        var mine = Keyword("guitar", KM.Owner.Myproject, 9, 0, (1, 1, 1, 1));
        var p = Keyword("guitar", KM.Owner.Competitor, 1, 0, (3, 3, 1, 3));
        var c1 = Keyword("guitar", KM.Owner.Competitor, 2, p.ID, (4, 4, 1, 4));
        var c2 = Keyword("guitar", KM.Owner.Competitor, 3, p.ID, (5, 5, 1, 5));
        // With the parent ID and 0 the call returns the parent itself; with the parent ID twice it
        // returns its children. A limit of 1 cuts the children to one.
        Assert.Equal(new[] { p.ID }, KM.GetKeywordCollection(KM.Owner.Competitor, int.MaxValue, p.ID, 0).Select(x => x.ID));
        Assert.Equal(new[] { c1.ID, c2.ID }, KM.GetKeywordCollection(KM.Owner.Competitor, int.MaxValue, p.ID, p.ID).Select(x => x.ID));
        Assert.Single(KM.GetKeywordCollection(KM.Owner.Competitor, 1, p.ID, p.ID));
        KM.UpdateVideoID(new KM.Keyword { ID = p.ID, VideoID = 0 });
        Assert.Equal(0, KM.GetKeyword(KM.KeywordBy.ID, p.ID).VideoID);
        // After this call c1 is gone and four rank rows drop to three.
        KM.DeleteKeyword(2, p.ID);
        Assert.Null(KM.GetKeyword(KM.KeywordBy.KeywordID, c1.ID, ""));
        Assert.Equal(3, Count("keywordrank"));
        // Deleting the parent takes its remaining child and their ranks, leaving only mine with
        // one rank and one region rank.
        KM.DeleteKeyword(p.ID);
        Assert.Equal(1, Count("keyword"));
        Assert.Equal(mine.ID, Convert.ToInt32(Sql("SELECT ID FROM keyword")));
        Assert.Equal(1, Count("keywordrank"));
        Assert.Equal(1, Count("regionrank"));
    }

    [Fact]
    public void Account_regions_are_added_once_and_removed()
    {
        var all = RegionManager.GetRegions();
        // One region exists per country code in Youtuber.YTCountryCode, and neither ID 86 nor 87
        // is among them.
        Assert.Equal(Youtuber.YTCountryCode.Count, all.Count);
        Assert.DoesNotContain(all, r => r.RegionID == 86 || r.RegionID == 87);
        var us = all.Single(r => r.RegionCode == "US");
        Assert.Equal("United States", us.DisplayName);
        RegionManager.AddAccountRegion(1, us.RegionID);
        // Adding the same region twice stores it once, and account 2's region stays separate from
        // account 1's.
        RegionManager.AddAccountRegion(1, us.RegionID);
        RegionManager.AddAccountRegion(1, 1);
        RegionManager.AddAccountRegion(2, 2);
        var mine = RegionManager.GetRegionCollectionByAccount(1);
        // Keys come back in region ID order, 1 before US; region 1 is AR.
        Assert.Equal(new[] { 1, us.RegionID }, mine.Keys);
        Assert.Equal("AR", mine[1].RegionCode);
        RegionManager.DeleteAccountRegion(1, us.RegionID);
        Assert.Equal(new[] { 1 }, RegionManager.GetRegionCollectionByAccount(1).Keys);
        Assert.Equal(new[] { 2 }, RegionManager.GetRegionCollectionByAccount(2).Keys);
    }
}
