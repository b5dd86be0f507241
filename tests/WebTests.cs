/*
 * These tests call Trackster's channel, video, rank and suggestion lookups against a replacement
 * platform server holding a small fixed data set. PlatformFixture builds that data, starts the
 * server on a port from FreePort and points Trackster's base addresses at it, once for every class
 * in the "Platform" collection. Each test checks how the lookups read the served data: unknown ids
 * are dropped, related channels are walked breadth first, and ranks are counted across pages or
 * give 0 or -1. The rank test also starts its own short-lived listener to serve one hand-written
 * results page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Stubs;
using Trackster;
using Xunit;

/// <summary>
/// Starts the replacement server on a free loopback port with its own small data and points
/// Trackster's base addresses at it.
/// </summary>
public class PlatformFixture : IDisposable
{
    private readonly PlatformServer _server;

    public PlatformFixture()
    {
        var data = new PlatformData();
        // Subscribers are a tenth and comments a fifth of the views, so UCc with 3000 views has
        // 300 subscribers and 600 comments.
        Func<string, long, string[], ChannelData> ch = (id, views, related) => new ChannelData { id = id, userName = id.ToLower() + "user", title = "T" + id, publishedAt = "2020-01-02T03:04:05Z", viewCount = views, subscriberCount = views / 10, videoCount = 3, commentCount = views / 5, related = related.ToList() };
        // The related lists form the graph walked by LoadRelatedChannel: UCa leads to UCb and UCc,
        // UCb back to UCa and on to UCd, UCc to UCe.
        data.channels.Add(ch("UCa", 1000, new[] { "UCb", "UCc" }));
        data.channels.Add(ch("UCb", 2000, new[] { "UCd", "UCa" }));
        data.channels.Add(ch("UCc", 3000, new[] { "UCe" }));
        data.channels.Add(ch("UCd", 4000, new string[0]));
        data.channels.Add(ch("UCe", 5000, new string[0]));
        // v24 matches by its tag only; views fall with the number, so vN is at position N + 1.
        for (var i = 0; i < 30; i++)
            data.videos.Add(new VideoData { id = "v" + i, title = i == 24 ? "Song clip" : "Guitar Lesson " + i, tags = { i == 24 ? "GUITAR LESSON" : "music" }, channelId = "UCa", channelTitle = "TUCa", publishedAt = "2021-05-06T07:08:09Z", viewCount = 1000 - i, likeCount = 50 - i, dislikeCount = i, commentCount = 7 + i });
        // "gone" is not a served video, so GetRelatedVideos must skip it.
        data.videos[0].related = new List<string> { "v1", "gone", "v2" };
        // v30's tag holds a hash and braces, which must reach the search as they are for it to be
        // found.
        data.videos.Add(new VideoData { id = "v30", title = "Braces", tags = { "c# {basics}" }, channelId = "UCb", channelTitle = "TUCb" });
        var path = Path.GetTempFileName();
        File.WriteAllText(path, JsonConvert.SerializeObject(data));
        var port = WebTests.FreePort();
        _server = new PlatformServer(port, path);
        _server.Start();
        var b = "http://127.0.0.1:" + port + "/";
        Globals.YoutubeApiAddress = b + "youtube/v3/";
        Globals.YoutubeAddress = b;
        Globals.GoogleSuggestAddress = b + "complete/search";
        Globals.GoogleSearchAddress = b + "search";
    }

    public void Dispose()
    {
        _server.Stop();
    }
}

/// <summary>
/// Every class marked with the "Platform" collection shares the one fixture, so the server is
/// started once for all of them.
/// </summary>
[CollectionDefinition("Platform")]
public class PlatformCollection : ICollectionFixture<PlatformFixture> { }

[Collection("Platform")]
public class WebTests
{
    public static int FreePort()
    {
        // Port 0 asks the system for any free loopback port; the listener is stopped right after
        // so the server can bind that port.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        var port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    [Fact]
    public void GetChannel_returns_the_counts_of_the_known_ids()
    {
        // The unknown UCzz is dropped and the other two keep their order.
        var list = ChannelManager.GetChannel("UCa,UCzz,UCc");
        Assert.Equal(new[] { "UCa", "UCc" }, list.Select(x => x.URL));
        Assert.Equal("TUCc", list[1].Title);
        Assert.Equal(new long[] { 3000, 300, 3, 600 }, new[] { list[1].Views, list[1].Subscriber, list[1].TotalVideo, list[1].TotalComments });
        // publishedAt is given in UTC, so the date is compared after converting back to UTC.
        Assert.Equal(new DateTime(2020, 1, 2), list[1].PublishAt.ToUniversalTime().Date);
    }

    [Fact]
    public void InsertOrUpdateChannel_fetching_from_the_API_stores_the_fetched_counts()
    {
        // A fresh database file, so the listed channels are only the ones inserted here.
        Globals.WatchDog.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        ChannelManager.InsertOrUpdateChannel(new List<ChannelManager.Channel> { new ChannelManager.Channel { URL = "UCb" }, new ChannelManager.Channel { URL = "UCd" } }, true);
        var list = ChannelManager.GetChannels("asc", 1, int.MaxValue);
        Assert.Equal(new[] { "TUCb", "TUCd" }, list.Select(x => x.Title));
        Assert.Equal(new long[] { 2000, 4000 }, list.Select(x => x.Views));
        // Comments are a fifth of the views: 2000 / 5 = 400 and 4000 / 5 = 800.
        Assert.Equal(new long[] { 400, 800 }, list.Select(x => x.TotalComments));
        // A competitor stays a competitor, and channels past the first 50 are fetched too.
        var more = Enumerable.Range(0, 50).Select(i => new ChannelManager.Channel { URL = "UCx" + i }).ToList();
        // UCe is the 51st channel, so it is only fetched if the channels are asked for beyond the
        // first 50.
        more.Add(new ChannelManager.Channel { URL = "UCe", Owner = ChannelManager.Owner.Competitor });
        ChannelManager.InsertOrUpdateChannel(more, true);
        Assert.Equal("TUCe", ChannelManager.GetChannel(ChannelManager.Owner.Competitor).Title);
    }

    [Fact]
    public void GetChannelIdFromUserName_resolves_a_name_or_gives_empty()
    {
        // The served user name is "ucbuser", so the name resolves although its case differs.
        Assert.Equal("UCb", ChannelManager.GetChannelIdFromUserName("UCBuser"));
        Assert.Equal("", ChannelManager.GetChannelIdFromUserName("nobody"));
    }

    [Fact]
    public void LoadRelatedChannel_goes_breadth_first_and_stops_at_the_limit()
    {
        // From UCa the walk takes UCb and UCc, then UCb's UCd, skipping the start channel UCa, and
        // stops at the limit of 3.
        ChannelManager.LoadRelatedChannel("https://www.youtube.com/channel/UCa", 3);
        Assert.Equal(new[] { "UCb", "UCc", "UCd" }, ChannelManager._RelatedChannels.Select(x => x.URL));
        Assert.Equal(2000, ChannelManager._RelatedChannels[0].ViewCount);
        // The walk from the user address reaches UCe through UCc and ends with four channels,
        // under the limit of 10.
        Assert.Equal(new[] { "TUCb", "TUCc", "TUCd", "TUCe" }, RelatedChannelManager.GetRelatedChannel("https://www.youtube.com/user/ucauser", 10).Select(x => x.Title));
    }

    [Fact]
    public void GetRank_counts_across_pages_and_gives_0_when_absent_or_without_region()
    {
        // v24 with 976 views is 25th among the matching videos.
        Assert.Equal(25, Youtuber.GetRank("v24", "guitar lesson", "US"));
        Assert.Equal(0, Youtuber.GetRank("nope", "guitar lesson", "US"));
        Assert.Equal(0, Youtuber.GetRank("v3", "guitar lesson", ""));
        // v30 is the only video whose tag matches "c# {basics}", so it is first.
        Assert.Equal(1, Youtuber.GetRank("v30", "c# {basics}", "US"));
        // Thumbnails linking to a channel or without a link still take their places.
        var page = new HttpListener();
        var b = "http://127.0.0.1:" + FreePort() + "/";
        page.Prefixes.Add(b);
        page.Start();
        // GetContext is called once, so this listener answers a single request.
        ThreadPool.QueueUserWorkItem(_ =>
        {
            var ctx = page.GetContext();
            var html = Encoding.UTF8.GetBytes("<div class=\"yt-lockup-thumbnail\"><a href=\"/channel/UCa\">c</a></div><div class=\"yt-lockup-thumbnail\"><a>x</a></div><div class=\"yt-lockup-thumbnail\"><a href=\"/watch?v=v9\">v</a></div>");
            ctx.Response.OutputStream.Write(html, 0, html.Length);
            ctx.Response.Close();
        });
        var address = Globals.YoutubeAddress;
        try
        {
            Globals.YoutubeAddress = b;
            // The channel link and the linkless thumbnail hold places one and two, so v9 is third.
            Assert.Equal(3, Youtuber.GetRank("v9", "guitar lesson", "US"));
            // A page that can't be read gives -1, not a rank.
            page.Stop();
            // The listener is stopped, so the request fails.
            Assert.Equal(-1, Youtuber.GetRank("v9", "guitar lesson", "US"));
        }
        finally
        {
            Globals.YoutubeAddress = address;
            page.Close();
        }
    }

    [Fact]
    public void GetClueWords_gives_ten_suggestions_most_viewed_first()
    {
        var words = Google.GetClueWords("Lesson GUITAR").Select(x => x.Keyword).ToList();
        Assert.Equal(10, words.Count);
        // Suggestions are lowercase and follow the views: v0 with 1000 first, then v1 with 999.
        Assert.Equal(new[] { "guitar lesson 0", "guitar lesson 1" }, words.Take(2));
    }

    [Fact]
    public void GetRelatedVideos_fills_the_known_videos_as_competitors()
    {
        var list = Youtuber.GetRelatedVideos("v0", 7);
        // "gone" is dropped, leaving v1 and v2 in the related list's order.
        Assert.Equal(new[] { "v1", "v2" }, list.Select(x => x.VideoID));
        Assert.All(list, x => Assert.Equal(7, x.ParentID));
        Assert.All(list, x => Assert.Equal(VideoManager.Owner.Competitor, x.owner));
        // v1 has 1000 − 1 views, 50 − 1 likes, 1 dislike and 7 + 1 comments.
        Assert.Equal(new long[] { 999, 49, 1, 8 }, new[] { list[0].ViewCount, list[0].NumLikes, list[0].NumDislikes, list[0].CommentCount });
        Assert.Equal("TUCa", list[0].ChannelTitle);
        // v5 has no related videos, so the list is empty.
        Assert.Empty(Youtuber.GetRelatedVideos("v5", 7));
    }

    [Fact]
    public void GetVideo_takes_a_watch_url_or_gives_null()
    {
        // The extra t parameter doesn't change the id read from the address; v3 has 997 views.
        var video = Youtuber.GetVideo("https://www.youtube.com/watch?v=v3&t=5");
        Assert.Equal("Guitar Lesson 3", video.Title);
        Assert.Equal("UCa", video.ChannelID);
        Assert.Equal(997, video.ViewCount);
        Assert.Equal(DateTime.Today, video.AddOn.Date);
        // "nope" is not a watch address.
        Assert.Null(Youtuber.GetVideo("nope"));
    }
}
