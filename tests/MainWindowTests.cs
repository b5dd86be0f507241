/*
 * Drives the main window in-process: each test gets its own temporary directory holding the
 * database and the settings location, and the constructor points the globals there. Prepare seeds
 * the database through the managers and raw SQL, and Open builds and shows the window. Tests then
 * read controls by private field name with C, fire handlers with Call or Click, answer message
 * boxes with Answer, and detect browser launches with Opens. One test instead runs the built
 * executable as a child process against a stub HTTP server, and the last test checks static
 * formatting helpers without any data.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Stubs;
using Trackster;
using TubeAmplify;
using Xunit;
using CM = Trackster.ChannelManager;
using KM = Trackster.KeywordManager;
using VM = Trackster.VideoManager;

/// <summary>
/// The main window driven through its own handlers (needs a display). The prepared project: the
/// account with region Egypt (9) and two competitor channels, all with four days of stats; a
/// keyword panel keyword; a competitor tab keyword with your video and two competitors; a video
/// tab video with two competitors. Message boxes are answered by a timer on their modal loop.
/// </summary>
public class MainWindowTests : IDisposable
{
    /// <summary>
    /// xUnit creates a new instance for every test, so each test gets its own directory, database
    /// and settings file.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
    /// <summary>
    /// Saved so Dispose can restore it; if it was null, setting null back removes the variable
    /// again.
    /// </summary>
    private readonly string _config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
    private Main _main;
    /// <summary>
    /// IDs kept from Prepare for later assertions: the account channel, the keyword-panel keyword,
    /// the user's video on the competitor keyword tab, and the user's video-tab video.
    /// </summary>
    private int _account, _panelKeyword, _mine, _videoTab;

    public MainWindowTests()
    {
        Directory.CreateDirectory(_dir);
        // MRU's settings file goes to the application data, here _dir.
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _dir);
        // Set before the first database call below, so the cache clearing and every later query
        // use this test's file.
        Globals.WatchDog.DatabasePath = Path.Combine(_dir, "t.db");
        // Clears the channel cache an earlier test's database filled.
        CM.DeleteChannel(0);
        // Reset so a test that never calls Prepare starts with no regions and an account whose
        // channel is blank.
        AppGlobals.dctregion = new Dictionary<int, RegionManager.Region>();
        AppGlobals.Account = new AppGlobals.UserAccount { Channel = new CM.Channel() };
    }

    public void Dispose()
    {
        // ToList takes a snapshot, because disposing a form removes it from OpenForms while the
        // loop runs; this also closes windows that handlers opened, such as the details form.
        foreach (var f in Application.OpenForms.Cast<Form>().ToList())
            f.Dispose();
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _config);
        Directory.Delete(_dir, true);
    }

    /// <summary>
    /// Offsets are relative to today, so Day(-3) is three days ago and the seeded rows fall inside
    /// the charts' recent periods.
    /// </summary>
    private static string Day(int i) => DateTime.Today.AddDays(i).ToString("yyyy-MM-dd");

    private static void Sql(string query, params object[] values) =>
        DBManager.ExecuteNonQuery(Globals.WatchDog.ConnectionString, query, values.Select((v, i) => new { v, i }).ToDictionary(p => "p" + p.i, p => p.v));

    /// <summary>
    /// Adds a video to the video-tab table or the keyword video table, with one stats row for each
    /// day from three days ago through today.
    /// </summary>
    private static int Video(bool tab, string title, string id, VM.Owner owner, int parent, long views)
    {
        var v = new VM.Video { Title = title, VideoID = id, owner = owner, ParentID = parent, ChannelTitle = "C" + title, PublishAt = DateTime.Today };
        // v is replaced by what the add call returns, so the stats rows and the returned ID carry
        // that object's ID.
        v = tab ? VM.AddVideoTab(v) : VM.AddVideo(v);
        for (var i = -3; i <= 0; i++)
        {
            // The same object is reused, and each pass writes a separate day.
            v.AddOn = DateTime.Today.AddDays(i);
            // Views fall by i² percent going back: with views 1000 the days read 910, 960, 990,
            // 1000.
            v.ViewCount = views - i * i * views / 100;
            // With views 1000, likes, dislikes and comments are 97, 98, 99 and 100 across the four
            // days.
            v.NumLikes = v.NumDislikes = v.CommentCount = views / 10 + i;
            if (tab)
                VM.AddVideoTabStats(v);
            else
                VM.AddVideoStats(v);
        }
        return v.ID;
    }

    private static int Keyword(string name, int video, int parent, KM.Owner owner, int rank)
    {
        // One keyword gets one rank row and one region-9 rank. With rank 4 that is YouTube 4,
        // Google 5 and region 6, the values the grid and chart tests expect.
        var k = KM.InsertKeyword(new KM.Keyword { Name = name, VideoID = video, ParentID = parent, Owner = owner });
        var r = KM.InsertKeywordRank(new KM.KeywordRank { KeywordID = k.ID, YTRank = rank, GORank = rank + 1 });
        KM.InsertKeywordRegion(new KM.RegionRank { KeywordRankID = r.ID, RegionID = 9, Rank = rank + 2 });
        return k.ID;
    }

    private void Prepare()
    {
        // Three channels with identical totals: the user's own channel and two competitors.
        CM.InsertOrUpdateChannel(new[] { Tuple.Create("My Channel", "UCme", CM.Owner.Self), Tuple.Create("Rival One", "UCr1", CM.Owner.Competitor), Tuple.Create("Rival Two", "UCr2", CM.Owner.Competitor) }
            .Select(c => new CM.Channel { Title = c.Item1, URL = c.Item2, Owner = c.Item3, Views = 1000, Subscriber = 100, TotalVideo = 9, TotalComments = 50, PublishAt = DateTime.Today }).ToList(), false);
        // Adds the three days before today for each channel. Subscribers drop by one per day back
        // (99, 98, 97), views read 990, 960, 910, and comments read 49, 48, 47.
        foreach (var url in new[] { "UCme", "UCr1", "UCr2" })
            for (var i = 1; i < 4; i++)
                Sql("INSERT INTO channelstats(channelid,datetime,views,subscribers,videos,comments) VALUES(@p0,@p1,@p2,@p3,9,@p4)", CM.GetChannelIDFromDatabase(url), Day(-i), 1000 - i * i * 10, 100 - i, 50 - i);
        _account = CM.GetChannelIDFromDatabase("UCme");
        RegionManager.AddAccountRegion(_account, 9);
        // Built after the channels exist, so the account carries the stored channel row.
        AppGlobals.Account = new AppGlobals.UserAccount { Id = _account, Channel = CM.GetChannelById(_account) };
        // Loaded after the region is added, so the dictionary holds region 9.
        AppGlobals.dctregion = RegionManager.GetRegionCollectionByAccount(_account);
        // The Myproject owner puts this keyword on the keyword panel; its video is created inline.
        _panelKeyword = Keyword("guitar chords", Video(false, "Chords", "vChords", VM.Owner.Self, 0, 500), 0, KM.Owner.Myproject, 4);
        _mine = Video(false, "Strumming", "vMine", VM.Owner.Self, 0, 1000);
        // Competitor keyword on the user's video. The next two keywords take its ID as ParentID,
        // and their videos take _mine as parent, which links the two competitors to it.
        var kid = Keyword("strumming", _mine, 0, KM.Owner.Competitor, 6);
        Keyword("strumming", Video(false, "Rival Strum", "vR1", VM.Owner.Competitor, _mine, 3000), kid, KM.Owner.Competitor, 2);
        Keyword("strumming", Video(false, "Other Strum", "vR2", VM.Owner.Competitor, _mine, 2000), kid, KM.Owner.Competitor, 3);
        // The video-tab video, with two competitor videos parented to it.
        _videoTab = Video(true, "Picking", "vPick", VM.Owner.Self, 0, 800);
        Video(true, "Rival Pick", "vP1", VM.Owner.Competitor, _videoTab, 4000);
        Video(true, "Other Pick", "vP2", VM.Owner.Competitor, _videoTab, 6000);
    }

    private void Open()
    {
        // The constructor runs before both assignments, so handlers can reach this window through
        // the global once it is shown.
        AppGlobals.Main = _main = new Main();
        _main.Show();
    }

    /// <summary>
    /// Reads a private instance field of Main by name; a misspelled name makes GetField return null
    /// and the call throw.
    /// </summary>
    private T C<T>(string name) => (T)typeof(Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_main);

    /// <summary>
    /// Finds a public or private instance method by name; an exception thrown inside the handler
    /// arrives wrapped in TargetInvocationException.
    /// </summary>
    private object Call(string name, params object[] args) => typeof(Main).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(_main, args);

    /// <summary>
    /// Passes the window as sender with empty arguments, matching the EventHandler signature of
    /// click-style handlers.
    /// </summary>
    private void Click(string handler) => Call(handler, _main, EventArgs.Empty);

    private static string[] Names(Chart chart) => chart.Series.Select(s => s.Name).ToArray();

    /// <summary>
    /// Includes placeholder rows, which is why the empty-project checks read row 0.
    /// </summary>
    private object[] Column(string grid, int col) => C<DataGridView>(grid).Rows.Cast<DataGridViewRow>().Select(r => r.Cells[col].Value).ToArray();

    /// <summary>
    /// GetItemText gives the displayed text, so items bound through a display member compare as
    /// shown.
    /// </summary>
    private string[] Items(string combo) => C<ComboBox>(combo).Items.Cast<object>().Select(C<ComboBox>(combo).GetItemText).ToArray();

    /// <summary>
    /// Runs act, giving each message box it shows the answer; returns the boxes' captions.
    /// </summary>
    private static List<string> Answer(DialogResult answer, Action act)
    {
        var captions = new List<string>();
        // A WinForms timer ticks on the UI thread, so it keeps firing inside the message box's
        // modal loop while act is blocked.
        using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
        {
            timer.Tick += (s, e) =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                // The None check stops one box from being answered or recorded twice on a tick
                // that comes before it closes.
                if (box != null && box.DialogResult == DialogResult.None)
                {
                    captions.Add(box.Text);
                    // Setting DialogResult on a modal form closes it, which ends the ShowDialog
                    // call inside act.
                    box.DialogResult = answer;
                }
            };
            timer.Start();
            act();
        }
        // Captions come back in the order the boxes appeared; the list is empty if act showed
        // none.
        return captions;
    }

    /// <summary>
    /// True when act opens url. No browser is installed; mono's shell execute first runs the
    /// address as a file path, so a script at that path under the working directory records it.
    /// </summary>
    private bool Opens(string url, Action act)
    {
        var script = Path.Combine(_dir, url.Replace("//", "/"));
        var mark = Path.Combine(_dir, "opened");
        Directory.CreateDirectory(Path.GetDirectoryName(script));
        File.WriteAllText(script, "#!/bin/sh\ntouch " + mark + "\n");
        // The script must be executable for the launch to run it.
        Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
        var cwd = Environment.CurrentDirectory;
        // The relative address resolves against the working directory; the finally block restores
        // it even if act throws.
        Environment.CurrentDirectory = _dir;
        try
        {
            act();
        }
        finally
        {
            Environment.CurrentDirectory = cwd;
        }
        // The script runs in another process, so the check polls for up to 100 × 50 ms, five
        // seconds.
        for (var i = 0; i < 100 && !File.Exists(mark); i++)
            Thread.Sleep(50);
        var opened = File.Exists(mark);
        // The mark is removed so a later Opens call in the same test starts from a missing file.
        File.Delete(mark);
        return opened;
    }

    [Fact]
    public void Start_fetches_and_stores_the_account_then_opens_the_window()
    {
        // A stub API server serves the sample data on a free local port.
        var port = WebTests.FreePort();
        var bin = AppDomain.CurrentDomain.BaseDirectory;
        var server = new PlatformServer(port, Path.Combine(bin, "../../../../stubs/PlatformServer/sample-data.json"));
        server.Start();
        // The copy sits next to the config file written below, which points the program at this
        // test's database, the account channel and the stub server.
        File.Copy(Path.Combine(bin, "TubeAmplify.exe"), Path.Combine(_dir, "TubeAmplify.exe"));
        File.WriteAllText(Path.Combine(_dir, "TubeAmplify.exe.config"), "<configuration><appSettings><add key=\"DatabasePath\" value=\"" + Globals.WatchDog.DatabasePath +
            "\"/><add key=\"AccountChannelId\" value=\"UCmychannel\"/><add key=\"YoutubeApiAddress\" value=\"http://127.0.0.1:" + port + "/youtube/v3/\"/></appSettings></configuration>");
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(_dir, "TubeAmplify.exe") + "\"") { UseShellExecute = false };
        // Lets the copied executable load its assemblies from the test's output directory.
        start.EnvironmentVariables["MONO_PATH"] = bin;
        var program = Process.Start(start);
        // Lands under _dir because the child process inherits XDG_CONFIG_HOME.
        var settings = Path.Combine(_dir, "TubeAmplify", "settings.xml");
        // The window's load ends by saving the first column layout.
        for (var i = 0; i < 600 && !File.Exists(settings) && !program.HasExited; i++)
            Thread.Sleep(50);
        // The process is killed and the server stopped before asserting, so a failure leaves
        // neither running; the wait is capped at 600 × 50 ms, thirty seconds.
        var running = !program.HasExited;
        if (running)
            program.Kill();
        server.Stop();
        Assert.True(running && File.Exists(settings));
        // Single holds because the fetched account is the only channel in this test's database.
        var account = CM.GetChannels("asc", 1, int.MaxValue).Single();
        Assert.Equal(Tuple.Create("My Guitar Corner", "UCmychannel", CM.Owner.Self, 152000L), Tuple.Create(account.Title, account.URL, account.Owner, account.Views));
    }

    [Fact]
    public void Window_opens_on_the_keyword_panel_with_every_grid_filled()
    {
        Prepare();
        Open();
        Assert.True(C<Panel>("PanelKeyword").Visible);
        Assert.False(C<Panel>("PanelCompetitor").Visible);
        // Row 0, columns 1 to 8; the last three are the YouTube, Google and region ranks the
        // Keyword helper seeded.
        Assert.Equal(new object[] { "guitar chords", "vChords", "Chords", "500", "5", 4, 5, 6 }, Enumerable.Range(1, 8).Select(i => Column("KeywordGrid", i)[0]));
        Assert.Equal(new object[] { "Strumming", "Rival Strum", "Other Strum" }, Column("ComkeywordGrid", 5));
        Assert.Equal(new object[] { "My Channel", "Rival One", "Rival Two" }, Column("ComChannelGrid", 3));
        Assert.Equal(new object[] { "Picking", "Other Pick", "Rival Pick" }, Column("ComVideoGrid", 4));
        Assert.Equal(new[] { "Youtube WorldWide", "Google WorldWide", "Egypt" }, Names(C<Chart>("ChartKeyword")));
    }

    [Fact]
    public void Keyword_chart_follows_the_region_and_the_period()
    {
        Prepare();
        // A rank twenty days old lies outside the default period, so only one point shows until
        // the combo widens the period.
        Sql("INSERT INTO keywordrank(keywordid,datetime,ytrank,gorank) VALUES(@p0,@p1,9,9)", _panelKeyword, Day(-20) + " 10:00:00");
        Open();
        var chart = C<Chart>("ChartKeyword");
        Assert.Single(chart.Series["Youtube WorldWide"].Points);
        C<ComboBox>("cmbKeywordChartTime").SelectedIndex = 1;
        Click("cmbKeywordChartTime_SelectionChangeCommitted");
        Assert.Equal(2, chart.Series["Youtube WorldWide"].Points.Count);
        Assert.Equal(new[] { "All", "Youtube WorldWide", "Google WorldWide", "Egypt" }, Items("cmbRegion"));
        C<ComboBox>("cmbRegion").SelectedIndex = 3;
        Click("cmbRegion_SelectionChangeCommitted");
        Assert.Equal(new[] { "Egypt" }, Names(chart));
        // Rank 4 plus 2 gives the seeded region rank of 6.
        Assert.Equal(6, chart.Series[0].Points[0].YValues[0]);
    }

    [Fact]
    public void Keyword_grid_details_browser_select_all_clipboard_and_remove()
    {
        Prepare();
        var second = VM.GetVideo(Video(false, "Scales", "vScales", VM.Owner.Self, 0, 100));
        Keyword("guitar scales", second.ID, 0, KM.Owner.Myproject, 8);
        Open();
        var grid = C<DataGridView>("KeywordGrid");
        var labels = C<Panel>("panelViewGridData").Controls.Cast<Control>().ToList();
        // The click rebuilds the details panel, disposing the labels that were there before.
        Call("KeywordGrid_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Assert.NotEmpty(labels);
        Assert.All(labels, l => Assert.True(l.IsDisposed));
        Click("OpenKeywordDetails_Click");
        Assert.Single(Application.OpenForms.OfType<ViewKeywordDetails>());
        Assert.True(Opens("https://www.youtube.com/watch?v=vChords", () => Click("OpenKeywordGridBrowser_Click")));
        Click("SelectAllKeyword_Click");
        Assert.Equal(2, grid.SelectedRows.Count);
        // Mono counts no selected cells in a full-row selection, so the copy needs a cell selected.
        grid.Rows[1].Cells[1].Selected = true;
        Click("Clipboard_Click");
        Assert.Contains("guitar scales", Clipboard.GetText());
        // Both rows are selected, so both keywords go, and the second keyword's video goes with
        // them (GetVideo then yields ID 0).
        Assert.Equal(new[] { "Removal Confirmation" }, Answer(DialogResult.Yes, () => Click("RemoveKeyword_Click")));
        Assert.Equal("No Keywords found", grid.Rows[0].Cells[1].Value);
        Assert.Equal(0, VM.GetVideo(second.ID).ID);
    }

    [Fact]
    public void Competitor_keyword_tab_shows_rows_combos_charts_and_deletes()
    {
        Prepare();
        // A title containing parentheses checks that the "title (id)" combo text still resolves to
        // the right video.
        Sql("UPDATE video SET title='Rival Strum (Live)' WHERE url='vR1'");
        Open();
        Click("btnChannel_Click");
        Assert.Equal(new[] { "strumming" }, Items("cmbKeywordtext"));
        Assert.Equal(new[] { "Strumming (vMine)" }, Items("cmbKeywordVideo"));
        Assert.Equal(new[] { "All", "Other Strum (vR2)", "Rival Strum (Live) (vR1)" }, Items("cmbKeywordComVideoURL"));
        Assert.Equal(new[] { "Youtube WorldWide", "Google WorldWide", "Egypt" }, Items("cmbKeywordRegion"));
        Assert.Equal(new[] { "Strumming (You)", "Rival Strum (Live)", "Other Strum" }, Names(C<Chart>("chartKeywordRank")));
        C<TabControl>("TabKeywordChart").SelectedIndex = 1;
        Assert.Equal(new[] { "Strumming (You)", "Rival Strum (Live)", "Other Strum" }, Names(C<Chart>("chartKeywordView")));
        // The chosen competitor's region ranks are drawn, whatever parentheses its title holds.
        C<TabControl>("TabKeywordChart").SelectedIndex = 0;
        C<ComboBox>("cmbKeywordComVideoURL").SelectedIndex = 2;
        C<ComboBox>("cmbKeywordRegion").SelectedIndex = 2;
        Assert.Equal(new[] { "Strumming (You)", "Rival Strum (Live)" }, Names(C<Chart>("chartKeywordRank")));
        // Deletes the competitor selected in the combo, Rival Strum (Live).
        Answer(DialogResult.Yes, () => Click("btnDeleteCompetitorVideo_Click"));
        Assert.Equal(new object[] { "Strumming", "Other Strum" }, Column("ComkeywordGrid", 5));
        // Deleting the keyword also removes the user's video, as the final GetVideo check shows.
        Answer(DialogResult.Yes, () => Click("btnDeleteKeyword_Click"));
        Assert.Equal("No Keywords found", Column("ComkeywordGrid", 1)[0]);
        Assert.Equal(new[] { "No Keyword found" }, Items("cmbKeywordtext"));
        Assert.Equal(0, VM.GetVideo(_mine).ID);
        // A keyword whose video is not added yet has no row of its own: the placeholder stands.
        KM.InsertKeyword(new KM.Keyword { Name = "guitar lesson", Owner = KM.Owner.Competitor });
        Call("RefreshData");
        // Each handler shows its own box; answering OK closes both, one after the other.
        Assert.Equal(new[] { "No Keywords Found", "No Keywords Found" }, Answer(DialogResult.OK, () =>
        {
            Click("btnforceComKeyword_Click");
            Click("btnDeleteUserVideo_Click");
        }));
    }

    [Fact]
    public void Channel_tab_shows_changes_charts_per_period_and_deletes_a_channel()
    {
        Prepare();
        // Twenty days back lies outside the views chart's default period, so the chart keeps three
        // points.
        Sql("INSERT INTO channelstats(channelid,datetime,views,subscribers,videos,comments) VALUES(@p0,@p1,500,90,9,40)", _account, Day(-20));
        Open();
        // The keyword panel's period is not the channel views chart's.
        C<ComboBox>("cmbKeywordChartTime").SelectedIndex = 1;
        Click("btnChannel_Click");
        C<TabControl>("CompatitorTab").SelectedIndex = 1;
        Assert.Equal(new object[] { "UCme", null, null }, Column("ComChannelGrid", 1));
        // 10 matches 1000 views against the previous day's seeded 990.
        Assert.Equal(new object[] { 10L, 10L, 10L }, C<DataGridView>("ComChannelGrid").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[9].Tag));
        var views = C<Chart>("chartChannelView");
        Assert.Equal(new[] { "My Channel (You)", "Rival One", "Rival Two" }, Names(views));
        Assert.Equal(3, views.Series[0].Points.Count);
        C<TabControl>("TABChannelChart").SelectedIndex = 1;
        Assert.Equal(new double[] { 1, 1, 1 }, C<Chart>("chartChannelSubscriber").Series[0].Points.Select(p => p.YValues[0]));
        // Sets a longer period and a single rival, so the chart holds only the user and Rival One.
        C<ComboBox>("cmbChannelSubscriber").SelectedIndex = 4;
        C<ComboBox>("cmbCompatitorChannelURL").SelectedIndex = 1;
        Click("cmbCompatitorChannelURL_SelectionChangeCommitted");
        Assert.Equal(new[] { "My Channel (You)", "Rival One" }, Names(C<Chart>("chartChannelSubscriber")));
        // Removes the rival selected in the combo, Rival One.
        Answer(DialogResult.Yes, () => Click("btnDeleteChannel_Click"));
        Assert.Equal(new object[] { "My Channel", "Rival Two" }, Column("ComChannelGrid", 3));
    }

    [Fact]
    public void Video_tab_shows_rows_four_charts_and_deletes()
    {
        Prepare();
        Open();
        Click("btnChannel_Click");
        C<TabControl>("CompatitorTab").SelectedIndex = 2;
        Assert.Equal(new object[] { "vPick", null, null }, Column("ComVideoGrid", 1));
        var tabs = C<TabControl>("TabChartVideo");
        foreach (var chart in new[] { "chartVideoView", "chartVideoLike", "chartvideoComment", "chartVideoDislike" })
        {
            Assert.Equal(new[] { "Picking (You)", "Rival Pick", "Other Pick" }, Names(C<Chart>(chart)));
            // Each chart is checked while its tab is shown; after four steps the index wraps back
            // to 0.
            tabs.SelectedIndex = (tabs.SelectedIndex + 1) % 4;
        }
        Assert.Equal(new[] { "All", "Other Pick (vP2)", "Rival Pick (vP1)" }, Items("cmbCompetitorVideoList"));
        // Index 1 is Other Pick, going by the items asserted above.
        C<ComboBox>("cmbCompetitorVideoList").SelectedIndex = 1;
        Answer(DialogResult.Yes, () => Click("btnDeleteCompVideo_Click"));
        Assert.Equal(new object[] { "Picking", "Rival Pick" }, Column("ComVideoGrid", 4));
        Answer(DialogResult.Yes, () => Click("btnDeleteVideo_Click"));
        Assert.Equal("No videos found", Column("ComVideoGrid", 1)[0]);
        Assert.Equal(0, VM.GetVideoTab(_videoTab).ID);
    }

    [Fact]
    public void Layout_survives_a_restart_panel_toggles_exit_asks_and_help_opens()
    {
        Prepare();
        Open();
        var grid = C<DataGridView>("ComChannelGrid");
        grid.Columns[2].Width = 321;
        grid.ColumnHeadersHeight = 44;
        // Answering No to the exit prompt keeps the window open.
        Assert.Equal(new[] { "TubeAmplify" }, Answer(DialogResult.No, () => Click("btnExit_Click")));
        Assert.True(_main.Visible);
        // Closing saves the column layout, and the new window reads it back when it opens.
        _main.Close();
        Open();
        grid = C<DataGridView>("ComChannelGrid");
        Assert.Equal(Tuple.Create(321, 44), Tuple.Create(grid.Columns[2].Width, grid.ColumnHeadersHeight));
        // Unchecked first because the click handler acts on the item's Checked state.
        C<ToolStripMenuItem>("leftPanelToolStripMenuItem").Checked = false;
        Click("leftPanelToolStripMenuItem_Click");
        Assert.False(C<Panel>("LeftPanel").Visible);
        Assert.True(Opens("https://www.youtube.com/playlist?list=EXAMPLE_HELP_PLAYLIST", () => Click("btnHelp_Click")));
    }

    [Fact]
    public void Empty_project_shows_placeholder_rows_and_nothing_found_messages()
    {
        // Without Prepare only the blank globals from the constructor exist.
        Open();
        Assert.Equal("No Keywords found", Column("KeywordGrid", 1)[0]);
        Assert.Equal("No Keywords found", Column("ComkeywordGrid", 1)[0]);
        Assert.Equal("No Channels Found", Column("ComChannelGrid", 1)[0]);
        Assert.Equal("No videos found", Column("ComVideoGrid", 1)[0]);
        Assert.Equal(new[] { "Data not Found" }, Names(C<Chart>("ChartKeyword")));
        Assert.Equal(new[] { "No Keywords Found" }, Answer(DialogResult.OK, () => Click("OpenKeywordDetails_Click")));
        Assert.Equal(new[] { "No Videos Found" }, Answer(DialogResult.OK, () => Click("ViewVideoDetails_Click")));
    }

    [Fact]
    public void Grid_reselects_the_clicked_row_or_the_last_row_when_fewer_remain()
    {
        Prepare();
        Open();
        Click("btnChannel_Click");
        C<TabControl>("CompatitorTab").SelectedIndex = 1;
        var grid = C<DataGridView>("ComChannelGrid");
        // Row 2 is recorded as the clicked row and is selected again after the refresh.
        grid.CurrentCell = grid.Rows[2].Cells[3];
        Call("ComChannelGrid_MouseClick", grid, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        Call("RefreshData");
        Assert.True(grid.Rows[2].Selected);
        // Two rows remain, so the remembered index 2 falls back to the last row, index 1.
        Answer(DialogResult.Yes, () => Click("btnCompetionDeleteChannel_Click"));
        Assert.Equal(new object[] { "My Channel", "Rival One" }, Column("ComChannelGrid", 3));
        Assert.True(grid.Rows[1].Selected);
    }

    [Fact]
    public void Counts_change_styles_and_periods_follow_their_rules()
    {
        // Counts of a thousand or more get one decimal and a K or M suffix, and the sign is kept:
        // 45600 gives 45.6K.
        Assert.Equal(new[] { "999", "45.6K", "1.2M", "-2.5K" }, new long[] { 999, 45600, 1234567, -2500 }.Select(AppGlobals.SetToMillion));
        Assert.Equal(new[] { Tuple.Create(Color.Green, true), Tuple.Create(Color.Red, true), Tuple.Create(Color.Black, false) },
            new long[] { 3, -1, 0 }.Select(AppGlobals.GetStyles).Select(s => Tuple.Create(s.color, s.font.Bold)));
        var periods = new[] { "Week", "1 Month", "3 Month", "6 Month", "Year", "" };
        // Each period maps to its day count plus one, so Week gives 8; an unknown or empty period
        // gives 1.
        Assert.Equal(new[] { 8, 31, 91, 181, 366, 1 }, periods.Select(AppGlobals.SetToDaysForChannel));
        // The window is constructed but never shown; SetToDays needs only an instance.
        _main = new Main();
        Assert.Equal(new object[] { 8, 31, 91, 181, 366, 1 }, periods.Select(p => Call("SetToDays", p)));
    }
}
