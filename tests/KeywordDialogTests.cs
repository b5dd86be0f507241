/*
 * Drives the keyword, region and add-video dialogs through DialogDriver, then checks the captions
 * of the boxes they raised, the stored keywords with their YouTube, Google and region ranks,
 * account regions and videos. Each test starts on a fresh database with only the first two regions
 * in AppGlobals.dctregion and a new Main in AppGlobals.Main. Rank expectations follow the server's
 * data in the class summary: for "guitar lesson", v3 is expected at 4 and v5 at 6.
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
using KM = Trackster.KeywordManager;

/// <summary>
/// The keyword dialogs driven as a user would, on the replacement server: in its data
/// "guitar lesson" finds vN at position N + 1 on YouTube and Google.
/// </summary>
[Collection("Platform")]
public class KeywordDialogTests
{
    public KeywordDialogTests()
    {
        Globals.WatchDog.DatabasePath = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");
        // Keeping two regions fixes how many region ranks each new keyword is expected to get.
        // AssertRanked compares them against these keys.
        AppGlobals.dctregion = RegionManager.GetRegions().Take(2).ToDictionary(r => r.RegionID);
        AppGlobals.Main = new Main();
    }



    /// <summary>
    /// The arguments are pairs of control name and text, followed by the button to click. For
    /// example, ("txtKeyword", "guitar lesson", "txtVideo", " ", "btnAdd") fills two boxes and
    /// clicks btnAdd.
    /// </summary>
    private static Tuple<Type, Action<Form>> Enter<T>(params string[] boxesThenButton) where T : Form => Step<T>(f =>
    {
        for (int i = 0; i < boxesThenButton.Length - 1; i += 2)
            Find(f, boxesThenButton[i]).Text = boxesThenButton[i + 1];
        ((Button)Find(f, boxesThenButton.Last())).PerformClick();
    });


    /// <summary>
    /// Checks the keyword's name, its video's ID, Self owner and a stats row added today, then the
    /// YouTube and Google ranks. It also expects one region rank per region in dctregion, each
    /// equal to the YouTube rank.
    /// </summary>
    private static void AssertRanked(KM.Keyword k, string name, string videoId, int rank, int googleRank)
    {
        var video = VideoManager.GetVideo(k.VideoID);
        Assert.Equal(new object[] { name, videoId, VideoManager.Owner.Self, DateTime.Today }, new object[] { k.Name, video.VideoID, video.owner, VideoManager.GetLastVideo(video.ID).AddOn });
        Assert.Equal(new[] { rank, googleRank }, new[] { k.KeyWordRank.YTRank, k.KeyWordRank.GORank });
        Assert.Equal(AppGlobals.dctregion.Keys.Select(r => Tuple.Create(r, rank)), k.KeyWordRank.RegionRanks.Select(r => Tuple.Create(r.RegionID, r.Rank)));
    }

    [Fact]
    public void AddKeyword_stores_the_video_and_its_ranks_and_answers_empty_and_unknown()
    {
        AppGlobals.AddKeyword = new AddKeyword();
        // The keyword typed in the first step stays in its box, so the later steps only change
        // txtVideo. The blank video raises Add Keyword, vzz raises Video not Found, and the watch
        // URL resolves to v3.
        var captions = Drive(AppGlobals.AddKeyword,
            Enter<AddKeyword>("txtKeyword", "guitar lesson", "txtVideo", " ", "btnAdd"),
            Enter<AddKeyword>("txtVideo", "vzz", "btnAdd"),
            Enter<AddKeyword>("txtVideo", "https://www.youtube.com/watch?v=v3", "btnAdd"));
        Assert.Equal(new[] { "Add Keyword", "Video not Found" }, captions);
        var k = KM.GetKeywordCollection(KM.Owner.Myproject, int.MaxValue, 0, 0).Single();
        AssertRanked(k, "guitar lesson", "v3", 4, 4);
        Assert.Equal(997L, VideoManager.GetVideo(k.VideoID).ViewCount);
    }

    [Fact]
    public void BrowserWindow_rates_the_position_0_when_absent_and_minus_1_when_unreadable()
    {
        // v5 sits at position 6 for "guitar lesson", and a query that does not list it rates 0.
        Assert.Equal(6, new BrowserWindow("guitar lesson", "v5").GetRating());
        Assert.Equal(0, new BrowserWindow("song clip", "v5").GetRating());
        var google = Globals.GoogleSearchAddress;
        // Appending /none makes the Google results page unreadable, which gives -1 and a status
        // text. The address is restored in finally.
        Globals.GoogleSearchAddress = google + "/none";
        try
        {
            var window = new BrowserWindow("guitar lesson", "v5");
            Assert.Equal(-1, window.GetRating());
            Assert.StartsWith("The Google results page could not be read", Find(window, "lblStatus").Text);
        }
        finally
        {
            Globals.GoogleSearchAddress = google;
        }
    }

    [Fact]
    public void SuggestKeyword_shows_the_suggestions_and_adds_the_picked_for_the_video()
    {
        List<string> offered = null;
        AppGlobals.SuggestKeyword = new SuggestKeyword();
        // The blank keyword raises Suggest Keyword. The first Add in KeywordDetails comes before
        // any video is entered and ends in the Add Keywords box; the last step then enters v21 and
        // clicks Add again.
        var captions = Drive(AppGlobals.SuggestKeyword,
            Enter<SuggestKeyword>("txtKeyword", " ", "btnSearch"),
            Enter<SuggestKeyword>("txtKeyword", "lesson 2", "btnSearch"),
            Step<KeywordDetails>(f =>
            {
                var list = (CheckedListBox)Find(f, "lstKeywords");
                offered = list.Items.Cast<string>().ToList();
                list.SetItemChecked(0, true);
                list.SetItemChecked(3, true);
                ((Button)Find(f, "btnAdd")).PerformClick();
            }),
            Enter<KeywordDetails>("txtVideo", "v21", "btnAdd"));
        Assert.Equal(new[] { "Suggest Keyword", "Add Keywords" }, captions);
        // Items 0 and 3, the two checked, are "guitar lesson 2" and "guitar lesson 21". These are
        // the two keywords stored below.
        Assert.Equal(new[] { "guitar lesson 2", "guitar lesson 12", "guitar lesson 20", "guitar lesson 21" }, offered.Take(4));
        var added = KM.GetKeywordCollection(KM.Owner.Myproject, int.MaxValue, 0, 0);
        Assert.Equal(2, added.Count);
        AssertRanked(added[0], "guitar lesson 2", "v21", 3, 3);
        AssertRanked(added[1], "guitar lesson 21", "v21", 1, 1);
        // After the work ends, no loading window is left in AppGlobals.
        Assert.Null(AppGlobals.LoadingWindow);
    }

    [Fact]
    public void ViewKeywordDetails_lists_the_rank_history_newest_first()
    {
        var video = VideoManager.AddVideo(new VideoManager.Video { Title = "T", VideoID = "v1", ChannelTitle = "C" });
        var k = KM.InsertKeyword(new KM.Keyword { Name = "guitar", VideoID = video.ID });
        // Two checks, YouTube 5 then 3, each with Google one higher and a region rank two higher.
        // Only the last region gets a region rank.
        foreach (var rank in new[] { 5, 3 })
        {
            var r = KM.InsertKeywordRank(new KM.KeywordRank { KeywordID = k.ID, YTRank = rank, GORank = rank + 1 });
            KM.InsertKeywordRegion(new KM.RegionRank { KeywordRankID = r.ID, RegionID = AppGlobals.dctregion.Keys.Last(), Rank = rank + 2 });
        }
        var form = new ViewKeywordDetails(k.ID);
        Assert.Equal("Keyword : guitar", Find(form, "lblKeyword").Text);
        var grid = (DataGridView)Find(form, "gridRanks");
        // Cell 0 is skipped. The newest check comes first: YouTube 3, Google 4, N/A for the first
        // region, which has no rank, and 5 for the last.
        Assert.Equal(new object[] { 3, 4, "N/A", 5 }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Skip(1).Select(c => c.Value));
        Assert.Equal(2, grid.Rows.Count);
    }

    [Fact]
    public void AddRegion_adds_the_checked_and_removes_the_unchecked()
    {
        var regions = AppGlobals.dctregion.Values.ToList();
        // Account 1 starts with the first region stored, so the list opens with only that region
        // checked.
        RegionManager.AddAccountRegion(1, regions[0].RegionID);
        var dialog = new AddRegion(1, regions.Take(1).ToList());
        Drive(dialog, Step<AddRegion>(f =>
        {
            var list = (CheckedListBox)Find(f, "lstRegions");
            Assert.Equal(new[] { regions[0].DisplayName }, list.CheckedItems.Cast<string>());
            list.SetItemChecked(0, false);
            // Unchecking the stored region and checking list item 4 leaves region ID 5 as the
            // account's only stored region.
            list.SetItemChecked(4, true);
            ((Button)Find(f, "btnSave")).PerformClick();
        }));
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        Assert.Equal(new[] { 5 }, RegionManager.GetRegionCollectionByAccount(1).Keys);
    }

    /// <summary>
    /// Runs one AddVideo dialog. If Add left it open, with a result still None, the step closes it
    /// so Drive can return. Captions of any boxes are appended to the shared list.
    /// </summary>
    private static DialogResult Add(AddVideo dialog, string value, List<string> captions)
    {
        captions.AddRange(Drive(dialog, Step<AddVideo>(f =>
        {
            Find(f, "txtValue").Text = value;
            ((Button)Find(f, "btnAdd")).PerformClick();
            if (f.DialogResult == DialogResult.None)
                f.Close();
        })));
        return dialog.DialogResult;
    }

    [Fact]
    public void AddVideo_adds_the_competitor_keyword_your_video_and_competitors()
    {
        var captions = new List<string>();
        var dialog = new AddVideo(AddVideo.Work.AddKeyword);
        // The caption set here is what the box raised by the empty value is expected to carry.
        dialog.SetText("Add new  Keyword", "text");
        Assert.NotEqual(DialogResult.OK, Add(dialog, "", captions));
        Assert.Equal(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddKeyword), "guitar lesson", captions));
        // The only competitor keyword is the one just added, and its ID anchors the video steps
        // below.
        var kid = KM.GetKeywordCollection(KM.Owner.Competitor, int.MaxValue, 0, 0).Single().ID;
        Assert.NotEqual(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddVideo, kid, 0), "vzz", captions));
        Assert.Equal(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddVideo, kid, 0), "v0", captions));
        // mine is the ID of the v0 video that the previous step attached to the keyword.
        var mine = KM.GetKeyword(KM.KeywordBy.ID, kid).VideoID;
        foreach (var id in new[] { "v1", "https://www.youtube.com/watch?v=v2" })
            Assert.Equal(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddCompetitorVideo, mine, kid), id, captions));
        Assert.Equal(new[] { "Add new  Keyword", "Video not Found" }, captions);
        Assert.Equal(new object[] { "v0", VideoManager.Owner.Self, 0, 1000L }, Row(VideoManager.GetVideo(mine)));
        var children = KM.GetKeywordCollection(KM.Owner.Competitor, int.MaxValue, kid, kid);
        // Each child keyword repeats its parent's name.
        Assert.Equal(new[] { "guitar lesson", "guitar lesson" }, children.Select(c => c.Name));
        Assert.Equal(new object[] { "v2", VideoManager.Owner.Competitor, mine, 998L }, Row(VideoManager.GetVideo(children[1].VideoID)));
    }

    private static object[] Row(VideoManager.Video v) => new object[] { v.VideoID, v.owner, v.ParentID, v.ViewCount };

    [Fact]
    public void AddVideo_adds_your_video_and_a_competitor_on_the_video_tab()
    {
        var captions = new List<string>();
        // Adds v4 as the user's own video on the video tab, then adds competitors under its ID.
        Assert.Equal(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddVideoTab), "v4", captions));
        var mine = VideoManager.GetVideosTabCollection(VideoManager.Owner.Self).Single();
        Assert.NotEqual(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddVideoTabCom, mine.ID, 0), "", captions));
        Assert.Equal(DialogResult.OK, Add(new AddVideo(AddVideo.Work.AddVideoTabCom, mine.ID, 0), "v5", captions));
        // Only the empty value raised a box here, with the Add your Video caption.
        Assert.Equal(new[] { "Add your Video" }, captions);
        Assert.Equal(new object[] { "v4", VideoManager.Owner.Self, 0, 996L }, Row(mine));
        Assert.Equal(new object[] { "v5", VideoManager.Owner.Competitor, mine.ID, 995L }, Row(VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, mine.ID).Single()));
    }
}
