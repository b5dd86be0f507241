/*
 * Keeps the main window's keyword and competitor views in step with the stored keyword data, and
 * saves and restores grid layouts under fixed MRU setting keys, one pair per grid type. Clicking a
 * keyword row stores its ID in _ChartKeywordID and its index in _lastKeywordindex. That ID feeds
 * LoadKeyWordChartData and BindKeywordDataPanel. The index is used by LoadKeyWordGrid to reselect
 * the same row after a rebuild. The competitor tab chains its combos: the chosen keyword picks its
 * video, that video fills the competitor video combo, and the chosen competitor video drives
 * setKeywordChart. LoadKeyWordGrid must run before BindKeywordDataPanel, because the panel reads
 * the grid's selected row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;
using TubeAmplify.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using TubeAmplify.Properties;
using Trackster;

namespace TubeAmplify
{
    public partial class Main : Form
    {
        #region Playlist Grid strategy Methods
        //Sets data grid column based on previous layout
        private void SetGridColumn(DataGridView grid, GridType type)
        {
            // The width list and the header height are read under the keys for the given grid
            // type; any type not named in the first three branches falls through to the video-grid
            // keys.
            string Cols;
            if (type == GridType.KeywordGrid)
            {
                // These setting keys, spelling included, must match the ones SaveGridColumn writes,
                // or a saved layout is never read back.
                Cols = MRU.GetTag("settings/KeywordGridColumn");
                grid.ColumnHeadersHeight = Convert.ToInt32(MRU.GetTag("settings/KeywordGridColtumHeight"));
            }
            else if (type == GridType.ChannelGrid)
            {
                Cols = MRU.GetTag("settings/ComChannelGrid");
                grid.ColumnHeadersHeight = Convert.ToInt32(MRU.GetTag("settings/ComChannelGridColtumHeight"));
            }
            else if (type == GridType.KeywordCompetitorGrid)
            {
                Cols = MRU.GetTag("settings/ComKeyWordGridColumn");
                grid.ColumnHeadersHeight = Convert.ToInt32(MRU.GetTag("settings/ComKeyWordGridColtumHeight"));
            }
            else
            {
                Cols = MRU.GetTag("settings/ComVideoGrid");
                grid.ColumnHeadersHeight = Convert.ToInt32(MRU.GetTag("settings/ComVideoGridColtumHeight"));
            }
            // Cols must be a comma-separated list of integers such as "30,200,80"; an empty entry
            // or any non-numeric text makes int.Parse throw.
            int[] widths = (from i in Cols.Split(',') select int.Parse(i)).ToArray();

            // Column 0 is skipped, so its width is never restored even though SaveGridColumn stores
            // it. If the grid has more columns than stored widths, the check fails on the first
            // pass and no width is applied. For example, "30,200,80" on a 3-column grid sets
            // columns 1 and 2 to 200 and 80, but on a 4-column grid it changes nothing.
            for (int i = 1; i < grid.ColumnCount; i++)
            {
                if (grid.ColumnCount > widths.Length)
                {
                    break;
                }
                else
                {
                    grid.Columns[i].Width = widths[i];
                }
            }
        }
        //Gets data grid column widths and stores it MRU xml
        private void SaveGridColumn(DataGridView Grid, GridType type)
        {
            // One entry per column, column 0 included, so the stored list length equals the grid's
            // column count at save time.
            int[] wids = new int[Grid.ColumnCount];

            for (int i = 0; i <= Grid.ColumnCount - 1; i++)
            {
                wids[i] = Grid.Columns[i].Width;
            }
            // Widths 30, 200 and 80 become the string "30,200,80", which is the format
            // SetGridColumn splits and parses.
            string newwid = string.Join(",", wids.Select(i => i.ToString()).ToArray());
            // The branch order and keys mirror SetGridColumn, so both methods must stay in step
            // when a grid type is added.
            if (type == GridType.KeywordGrid)
            {
                MRU.SetTag("settings/KeywordGridColumn", newwid);
                MRU.SetTag("settings/KeywordGridColtumHeight", Grid.ColumnHeadersHeight.ToString());
            }
            else if (type == GridType.ChannelGrid)
            {
                MRU.SetTag("settings/ComChannelGrid", newwid);
                MRU.SetTag("settings/ComChannelGridColtumHeight", Grid.ColumnHeadersHeight.ToString());
            }
            else if (type == GridType.KeywordCompetitorGrid)
            {
                MRU.SetTag("settings/ComKeyWordGridColumn", newwid);
                MRU.SetTag("settings/ComKeyWordGridColtumHeight", Grid.ColumnHeadersHeight.ToString());
            }
            else
            {
                MRU.SetTag("settings/ComVideoGrid", newwid);
                MRU.SetTag("settings/ComVideoGridColtumHeight", Grid.ColumnHeadersHeight.ToString());
            }
        }
        #endregion

        #region Keyword Method

        /// <summary>
        /// Shows the keyword panel in front of the competitor panel, then reloads data through
        /// RefreshData.
        /// </summary>
        private void btnKeyword_Click(object sender, EventArgs e)
        {
            PanelCompetitor.Visible = false;
            PanelKeyword.Visible = true;
            PanelKeyword.BringToFront();
            RefreshData();
        }

        /// <summary>
        /// Mirror of btnKeyword_Click for the competitor panel.
        /// </summary>
        private void btnChannel_Click(object sender, EventArgs e)
        {
            PanelKeyword.Visible = false;
            PanelCompetitor.Visible = true;
            PanelCompetitor.BringToFront();
            RefreshData();
        }
        #endregion

        #region Keyword tab
        /// <summary>
        /// The order matters: the region combo is bound first because the chart load reads
        /// cmbRegion.Text, and the grid is filled before BindKeywordDataPanel, which reads the
        /// grid's selected row.
        /// </summary>
        private void BindKeywordTab()
        {
            ComboBoxHandler.BindRegionCombo(cmbRegion, true);
            LoadKeyWordGrid();
            // The chart starts on the keyword ID returned by GetLastKeywordID, not on the selected
            // grid row, so the two can differ until the user clicks a row.
            _ChartKeywordID = KeywordManager.GetLastKeywordID();
            LoadKeyWordChartData(_ChartKeywordID, cmbRegion.Text.Trim(), SetToDays(cmbKeywordChartTime.Text));
            BindKeywordDataPanel(panelKeywordChartArea, KeywordGrid);
        }

        /// <summary>
        /// Rebuilds the keyword grid from scratch. The first eight columns hold the keyword ID,
        /// keyword, video ID, title, total views, daily views, YouTube rank and Google rank. One
        /// column follows for each region in AppGlobals.dctregion.
        /// </summary>
        private void LoadKeyWordGrid()
        {
            KeywordGrid.AutoGenerateColumns = false;
            KeywordGrid.Rows.Clear();
            // New rows are cloned from the grid's placeholder new row, so that row must exist
            // while rows are built; it is switched off again once filling is done.
            KeywordGrid.AllowUserToAddRows = true;
            int i = 8;
            // With 3 regions this gives 11 columns, and the loop below fills indexes 8 to 10 with
            // each region's display name as tooltip, ID as Tag and code as Name. The row loop
            // later parses that Tag to match ranks.
            KeywordGrid.ColumnCount = AppGlobals.dctregion.Count + 8;
            foreach (RegionManager.Region r in AppGlobals.dctregion.Values)
            {
                KeywordGrid.Columns[i].ToolTipText = r.DisplayName;
                KeywordGrid.Columns[i].Tag = r.RegionID;
                KeywordGrid.Columns[i].Name = r.RegionCode;
                i++;
            }
            // Only true when there are no regions, so the eight fixed columns stretch to fill the
            // grid.
            if (KeywordGrid.ColumnCount <= 8)
            {
                KeywordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            if (KeywordManager.GetKeywordCount(KeywordManager.Owner.Myproject) > 0)
            {
                int row = 0;
                // Keywords whose video is not found are skipped, and row only advances when a row
                // is actually added.
                foreach (KeywordManager.Keyword k in KeywordManager.GetKeywordCollection(KeywordManager.Owner.Myproject, int.MaxValue, 0, 0))
                {
                    int regionCell = 8;
                    VideoManager.Video Pvideo = VideoManager.GetVideo(k.VideoID);
                    if (Pvideo != null)
                    {
                        // Rows[row] is the placeholder new row here, because row equals the number
                        // of rows already added.
                        DataGridViewRow r = (DataGridViewRow)KeywordGrid.Rows[row].Clone();
                        r.Cells[0].Value = k.ID;
                        r.Cells[1].Value = k.Name;
                        r.Cells[1].Tag = k.Name;
                        r.Cells[1].Style.Padding = new Padding(10, 0, 0, 0);
                        r.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        r.Cells[1].ToolTipText = k.Name;
                        r.Cells[2].Value = Pvideo.VideoID;
                        r.Cells[2].Tag = Pvideo.VideoID;
                        r.Cells[2].ToolTipText = "Video ID: " + Pvideo.VideoID;
                        r.Cells[3].Value = Pvideo.Title;
                        r.Cells[3].Tag = Pvideo.Title;
                        r.Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        r.Cells[3].ToolTipText = Pvideo.Title;
                        // Cells show a formatted count from SetToMillion, while the Tag keeps the
                        // raw number and the tooltip shows it with thousands separators.
                        r.Cells[4].Value = AppGlobals.SetToMillion(Pvideo.ViewCount);
                        r.Cells[4].Tag = Pvideo.ViewCount;
                        r.Cells[4].ToolTipText = "Total Views : " + Pvideo.ViewCount.ToString("#,##0");
                        r.Cells[5].Value = AppGlobals.SetToMillion(Pvideo.ChangeViews);
                        r.Cells[5].ToolTipText = "Daily Views : " + Pvideo.ChangeViews.ToString("#,##0");
                        r.Cells[5].Tag = Pvideo.ChangeViews;
                        // The daily view change, and each rank change below, chooses the cell's
                        // font and colour through GetStyles.
                        AppGlobals.SetFontStyle f = AppGlobals.GetStyles(Pvideo.ChangeViews);
                        r.Cells[5].Style.Font = f.font;
                        r.Cells[5].Style.ForeColor = f.color;
                        r.Cells[6].Value = k.KeyWordRank.YTRank;
                        r.Cells[6].Tag = k.KeyWordRank.YTRank;
                        r.Cells[6].ToolTipText = "YouTube WorldWild Rank " + k.KeyWordRank.YTRank.ToString();
                        f = AppGlobals.GetStyles(k.KeyWordRank.ChangeYTRank);
                        r.Cells[6].Style.Font = f.font;
                        r.Cells[6].Style.ForeColor = f.color;
                        // A rank of 0 means the keyword is not ranked, so the tooltip is replaced
                        // to say it is not in the top 100.
                        if (k.KeyWordRank.YTRank == 0)
                        {
                            r.Cells[6].ToolTipText = "Not in top 100";
                        }
                        r.Cells[7].Value = k.KeyWordRank.GORank;
                        r.Cells[7].Tag = k.KeyWordRank.GORank;
                        r.Cells[7].ToolTipText = "Google WorldWide Rank" + k.KeyWordRank.GORank.ToString();
                        f = AppGlobals.GetStyles(k.KeyWordRank.ChangeGORank);
                        r.Cells[7].Style.Font = f.font;
                        r.Cells[7].Style.ForeColor = f.color;
                        if (k.KeyWordRank.GORank == 0)
                        {
                            r.Cells[7].ToolTipText = "Not in top 100";
                        }
                        // Region columns get a rank only when the keyword has region ranks;
                        // otherwise every region column is marked "N/A".
                        if (k.KeyWordRank.RegionRanks.Count > 0)
                        {
                            for (int j = 8; j <= KeywordGrid.Columns.Count - 1; j++)
                            {
                                for (int m = 0; m < k.KeyWordRank.RegionRanks.Count; m++)
                                {
                                    // Each region column j fills exactly one cell. Either a
                                    // matching rank is found, or at m = 0 the Any check proves the
                                    // region has no rank at all. So regionCell moves in step with j
                                    // and always equals it.
                                    if (k.KeyWordRank.RegionRanks[m].RegionID == int.Parse(KeywordGrid.Columns[j].Tag.ToString()))
                                    {
                                        r.Cells[regionCell].Value = k.KeyWordRank.RegionRanks[m].Rank;
                                        r.Cells[regionCell].Tag = k.KeyWordRank.RegionRanks[m].Rank;
                                        r.Cells[regionCell].ToolTipText = k.KeyWordRank.RegionRanks[m].Rank.ToString();
                                        f = AppGlobals.GetStyles(k.KeyWordRank.RegionRanks[m].ChangeRank);
                                        r.Cells[regionCell].Style.Font = f.font;
                                        r.Cells[regionCell].Style.ForeColor = f.color;
                                        if (k.KeyWordRank.RegionRanks[m].Rank == 0)
                                        {
                                            r.Cells[regionCell].ToolTipText = "Not in top 100";
                                        }
                                        regionCell++;
                                        break;
                                    }
                                    else if (k.KeyWordRank.RegionRanks.Any(x => x.RegionID == int.Parse(KeywordGrid.Columns[j].Tag.ToString())) == false)
                                    {
                                        r.Cells[regionCell].Value = "N/A";
                                        r.Cells[regionCell].Tag = "not check";
                                        r.Cells[regionCell].ToolTipText = "Not checked yet";
                                        regionCell++;
                                        break;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // regionCell is still 8 here, so this marks every region column from
                            // index 8 to the last.
                            for (int j = regionCell; j <= KeywordGrid.ColumnCount - 1; j++)
                            {
                                r.Cells[j].Value = "N/A";
                                r.Cells[j].Tag = "not check";
                                r.Cells[j].ToolTipText = "Not checked yet";
                            }
                        }
                        KeywordGrid.Rows.Add(r);
                        row = row + 1;
                    }
                }
            }
            else
            {
                // Runs once, adding a single row with "No Keywords found" in every cell. The
                // details and remove handlers test cell 1 of the first row for that exact text.
                for (int row = 0; row < 1; row++)
                {
                    DataGridViewRow r = (DataGridViewRow)KeywordGrid.Rows[row].Clone();
                    for (int col = 0; col < KeywordGrid.ColumnCount; col++)
                    {
                        r.Cells[col].Value = "No Keywords found";
                    }
                    KeywordGrid.Rows.Add(r);
                }
            }
            // The keyword and title columns are set to 200 after filling, so these widths apply on
            // every rebuild.
            KeywordGrid.Columns[1].Width = 200;
            KeywordGrid.Columns[3].Width = 200;
            // Removes the placeholder new row that rows were cloned from.
            KeywordGrid.AllowUserToAddRows = false;
            KeywordGrid.ClearSelection();
            // Reselects the row the user last clicked. If the grid now has fewer rows, the last
            // row is selected instead: with _lastKeywordindex 5 and 3 rows, row 2 is selected and
            // stored.
            if (KeywordGrid.Rows.Count > _lastKeywordindex)
            {
                KeywordGrid.Rows[_lastKeywordindex].Selected = true;
            }
            else
            {
                _lastKeywordindex = KeywordGrid.Rows.Count - 1;
                KeywordGrid.Rows[_lastKeywordindex].Selected = true;
            }
        }
        /// <summary>
        /// Draws one keyword's rank history over the last days days. region is either "All",
        /// "Youtube WorldWide", "Google WorldWide" or a region display name, and it chooses which
        /// series are drawn.
        /// </summary>
        private void LoadKeyWordChartData(int keywordid, string region, int days)
        {
            List<string> alreadyAdded = new List<string>();
            // Each returned KeywordRank is one dated snapshot holding the YouTube rank, the Google
            // rank and the per-region ranks.
            var kranks = KeywordManager.GetKeywordRank(new List<int> { keywordid }, days);
            int rankCount = kranks.Count;
            // Series from the previous keyword or filter are removed before redrawing.
            ChartKeyword.Series.Clear();
            //Chart properties
            ChartKeyword.ChartAreas[0].AxisY.IsReversed = true;//Rank is better with lesser number
            // Only the bottom X axis is shown; every point is placed there by its date as an OLE
            // Automation date number.
            ChartKeyword.ChartAreas[0].AxisX2.Enabled = AxisEnabled.False;
            ChartKeyword.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
            if (rankCount > 0)
            {
                {
                    //Loop through ranks history and create series of data
                    foreach (KeywordManager.KeywordRank mrank in kranks)
                    {
                        // With "All", the YouTube and Google series are both drawn alongside every
                        // region; with one of their names, only that series is drawn.
                        if (region == "Youtube WorldWide" || region == "All")
                        {
                            string reg = "";
                            if (region == "All")
                            {
                                reg = "Youtube WorldWide";
                            }
                            else
                            {
                                reg = region;
                            }
                            // alreadyAdded holds the series names already added, so each series is
                            // created once and later rank entries only append points to it.
                            if (alreadyAdded.Exists(delegate (string x) { return x == reg; }) == false)
                            {
                                ChartKeyword.Series.Add(reg);
                                alreadyAdded.Add(reg);
                            }
                            // YouTube points use colour 239,63,32 and pass 2 where region points
                            // pass 1.
                            ChartHandler.CreateChartSeries(ChartKeyword, reg, Color.FromArgb(239, 63, 32), "Rank", mrank.Date.ToOADate(), mrank.YTRank, 2, rankCount, region, true);
                        }
                        if (region == "Google WorldWide" || region == "All")
                        {
                            string greg = "";
                            if (region == "All")
                            {
                                greg = "Google WorldWide";
                            }
                            else
                            {
                                greg = region;
                            }
                            if (alreadyAdded.Exists(delegate (string x) { return x == greg; }) == false)
                            {
                                ChartKeyword.Series.Add(greg);
                                alreadyAdded.Add(greg);
                            }
                            ChartHandler.CreateChartSeries(ChartKeyword, greg, Color.Blue, "Rank", mrank.Date.ToOADate(), mrank.GORank, 2, rankCount, region, true);
                        }
                        // Each region rank is matched to a region in AppGlobals.dctregion by ID;
                        // ranks for regions not in that dictionary are not drawn.
                        for (int i = 0; i < mrank.RegionRanks.Count; i++)
                        {
                            KeywordManager.RegionRank rankItem = mrank.RegionRanks[i];
                            foreach (RegionManager.Region accountRegion in AppGlobals.dctregion.Values)
                            {
                                if (accountRegion.RegionID == rankItem.RegionID)
                                {
                                    // With "All" every matched region gets a series; otherwise
                                    // only the region whose display name equals the filter text.
                                    if (region == "All")
                                    {
                                        if (alreadyAdded.Exists(delegate (string x) { return x == accountRegion.DisplayName; }) == false)
                                        {
                                            ChartKeyword.Series.Add(accountRegion.DisplayName);
                                            alreadyAdded.Add(accountRegion.DisplayName);
                                        }
                                        // ChartColor is keyed by region ID, and Single() requires
                                        // exactly one colour per region, otherwise it throws.
                                        var regionColor = from z in ChartColor where z.Key == accountRegion.RegionID select z.Value;
                                        ChartHandler.CreateChartSeries(ChartKeyword, accountRegion.DisplayName, regionColor.Single(), "Rank", mrank.Date.ToOADate(), rankItem.Rank, 1, rankCount, region, false);
                                    }
                                    else if (region == accountRegion.DisplayName)
                                    {
                                        if (alreadyAdded.Exists(delegate (string x) { return x == accountRegion.DisplayName; }) == false)
                                        {
                                            ChartKeyword.Series.Add(accountRegion.DisplayName);
                                            alreadyAdded.Add(accountRegion.DisplayName);
                                        }
                                        var regionColor = from z in ChartColor where z.Key == accountRegion.RegionID select z.Value;
                                        ChartHandler.CreateChartSeries(ChartKeyword, accountRegion.DisplayName, regionColor.Single(), "Rank", mrank.Date.ToOADate(), rankItem.Rank, 1, rankCount, region, false);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // With no rank history, a single "Data not Found" series is drawn at X 0.0 and
                // rank 10 so the chart is not empty.
                Series SErr = new Series
                {
                    Name = "Data not Found"
                };
                ChartKeyword.Series.Add(SErr);
                ChartHandler.CreateChartSeries(ChartKeyword, SErr.Name, Color.FromArgb(239, 63, 32), "Rank", 0.0, 10, 4, 1, region, false);
            }
        }
        /// <summary>
        /// Maps the time-span combo text to a day count for GetKeywordRank. Each named span is one
        /// day longer than its name, so "Week" gives 8 and "Year" gives 366.
        /// </summary>
        private int SetToDays(string time)
        {
            int days = 0;
            if (time == "Week")
            {
                days = 8;
            }
            else if (time == "1 Month")
            {
                days = 31;
            }
            else if (time == "3 Month")
            {
                days = 91;
            }
            else if (time == "6 Month")
            {
                days = 181;
            }
            else if (time == "Year")
            {
                days = 366;
            }
            else
            {
                // Any other text, including an empty selection, gives 1 day.
                days = 1;
            }
            return days;
        }

        /// <summary>
        /// Opens the details window for the selected keyword, or tells the user there are no
        /// keywords when the grid shows only the placeholder row.
        /// </summary>
        private void OpenKeywordDetails_Click(object sender, EventArgs e)
        {
            if (KeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (KeywordGrid.Rows[0].Cells[1].Value?.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            // Details open only for a single selected row whose ID cell is not empty; with several
            // rows selected nothing happens.
            if (KeywordGrid.SelectedRows.Count == 1)
            {
                if (!string.IsNullOrEmpty(KeywordGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                {
                    // The details window is shown without blocking, so more than one can be open.
                    ViewKeywordDetails kd = new ViewKeywordDetails(Convert.ToInt32(KeywordGrid.SelectedRows[0].Cells[0].Value));
                    kd.Show();
                }
            }
        }

        /// <summary>
        /// The grids' last right-click menu, disposed when the next one is built.
        /// </summary>
        private ContextMenuStrip _gridMenu;

        /// <summary>
        /// Every click records the current row index, so LoadKeyWordGrid can reselect that row
        /// after a rebuild.
        /// </summary>
        private void KeywordGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (KeywordGrid.CurrentRow != null)
            {
                _lastKeywordindex = KeywordGrid.CurrentRow.Index;
            }

            if (e.Button == MouseButtons.Right)
            {
                // The menu is rebuilt on each right click, with handlers bound to this form's
                // click methods.
                ContextMenuStrip contextMenustrip = new ContextMenuStrip();

                contextMenustrip.Items.Add(new ToolStripMenuItem("Add Keyword", Resources.create_new_project, btnAddKeyword_Click));
                contextMenustrip.Items.Add(new ToolStripMenuItem("Suggest Keyword", Resources.sugestkey, btnSuggestKeywordWithoutWindow_Click));
                contextMenustrip.Items.Add("-");
                contextMenustrip.Items.Add(new ToolStripMenuItem("Open in Browser", Resources.sugestkey, OpenKeywordGridBrowser_Click));
                contextMenustrip.Items.Add(new ToolStripMenuItem("View Keyword Details", Resources.sugestkey, OpenKeywordDetails_Click));
                contextMenustrip.Items.Add("-");
                contextMenustrip.Items.Add(new ToolStripMenuItem("Force Check Ranking", null, btnforceKeyword_Click));
                contextMenustrip.Items.Add("-");
                contextMenustrip.Items.Add(new ToolStripMenuItem("Remove Keyword", null, RemoveKeyword_Click));
                contextMenustrip.Items.Add("-");
                contextMenustrip.Items.Add(new ToolStripMenuItem("Copy to Clipboard", null, Clipboard_Click));
                contextMenustrip.Items.Add(new ToolStripMenuItem("Select All", null, SelectAllKeyword_Click));

                // The previous menu is disposed only now, and the new one stays referenced in
                // _gridMenu while shown.
                _gridMenu?.Dispose();
                _gridMenu = contextMenustrip;
                // The point is taken relative to the grid, since e.X and e.Y are grid coordinates.
                contextMenustrip.Show(KeywordGrid, new Point(e.X, e.Y));
            }
            else
            {
                // A left click with exactly one row selected and at least one stored keyword makes
                // that row's keyword the charted one and refreshes the chart and the value panel.
                if (KeywordManager.GetKeywordCount(KeywordManager.Owner.Myproject) > 0 && KeywordGrid.SelectedRows.Count == 1)
                {
                    _ChartKeywordID = Convert.ToInt32(KeywordGrid.SelectedRows[0].Cells[0].Value);
                    LoadKeyWordChartData(_ChartKeywordID, cmbRegion.Text.Trim(), SetToDays(cmbKeywordChartTime.Text));
                    BindKeywordDataPanel(panelKeywordChartArea, KeywordGrid);
                }
            }
        }

        /// <summary>
        /// Moves the shared panelViewGridData into Parentcontrol and fills it with a caption and
        /// value label pair for each grid column after column 0, for the single selected row.
        /// </summary>
        private void BindKeywordDataPanel(System.Windows.Forms.Control Parentcontrol, DataGridView GridView)
        {
            // The panel stays hidden unless at least one label pair is built below.
            panelViewGridData.Visible = false;
            Parentcontrol.Controls.Add(panelViewGridData);
            // Labels from the previous selection are disposed, with their fonts, before the new set
            // is built.
            foreach (System.Windows.Forms.Label old in panelViewGridData.Controls.OfType<System.Windows.Forms.Label>().ToList())
            {
                Font font = old.Font;
                old.Dispose();
                font.Dispose();
            }
            panelViewGridData.Controls.Clear();
            // With none or several rows selected, the panel is left empty and hidden.
            if (GridView.SelectedRows.Count == 1)
            {
                for (int i = 1; i < GridView.ColumnCount; i++)
                {
                    System.Windows.Forms.Label captionLabel = new System.Windows.Forms.Label();
                    System.Windows.Forms.Label valueLabel = new System.Windows.Forms.Label();
                    // newcount counts labels already added, two per column, so each column's pair
                    // sits 20 pixels below the last: column 1 at y 2, column 2 at y 22, column 3
                    // at y 42.
                    int newcount = panelViewGridData.Controls.OfType<System.Windows.Forms.Label>().ToList().Count;
                    captionLabel.Location = new Point(2, (10 * newcount) + 2);
                    captionLabel.Size = new Size(123, 17);
                    captionLabel.Font = new Font("Segoe UI", 9, FontStyle.Bold);
                    captionLabel.Name = GridView.Columns[i].ToolTipText + newcount.ToString();
                    captionLabel.TextAlign = ContentAlignment.MiddleRight;
                    // Captions come from column tooltips and are cut to 16 characters before " :"
                    // is added; values are cut to 25 characters.
                    if (GridView.Columns[i].ToolTipText.Length > 16)
                    {
                        captionLabel.Text = GridView.Columns[i].ToolTipText.Substring(0, 16) + " :";
                    }
                    else
                    {
                        captionLabel.Text = GridView.Columns[i].ToolTipText + " :";
                    }

                    // Values start at x 124, just right of the 123-pixel-wide right-aligned
                    // captions.
                    valueLabel.Location = new Point(124, (10 * newcount) + 2);
                    valueLabel.AutoSize = true;
                    valueLabel.Font = new System.Drawing.Font("Segoe UI", 9, FontStyle.Regular);
                    valueLabel.Name = GridView.SelectedRows[0].Cells[i].Value?.ToString() + newcount.ToString();
                    // For a null cell value the length test is false, so the label text is set to
                    // null.
                    if (GridView.SelectedRows[0].Cells[i].Value?.ToString().Length > 25 && GridView.SelectedRows[0].Cells[i].Value != null)
                    {
                        valueLabel.Text = GridView.SelectedRows[0].Cells[i].Value?.ToString().Substring(0, 25);
                    }
                    else
                    {
                        valueLabel.Text = GridView.SelectedRows[0].Cells[i].Value?.ToString();
                    }


                    panelViewGridData.Controls.Add(captionLabel);
                    panelViewGridData.Controls.Add(valueLabel);
                    panelViewGridData.Visible = true;

                }
            }
        }

        /// <summary>
        /// The chart is only redrawn once a keyword ID above 0 has been charted; the current region
        /// and time-span texts are read again on each call.
        /// </summary>
        private void cmbKeywordChartTime_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_ChartKeywordID > 0)
            {
                LoadKeyWordChartData(_ChartKeywordID, cmbRegion.Text.Trim(), SetToDays(cmbKeywordChartTime.Text));
            }
        }

        /// <summary>
        /// Same redraw as the time-span handler, for a change of region filter.
        /// </summary>
        private void cmbRegion_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_ChartKeywordID > 0)
            {
                LoadKeyWordChartData(_ChartKeywordID, cmbRegion.Text.Trim(), SetToDays(cmbKeywordChartTime.Text));
            }
        }

        /// <summary>
        /// Removes every selected keyword and its video from the project after a confirmation that
        /// shows how many rows are selected.
        /// </summary>
        private void RemoveKeyword_Click(object sender, EventArgs e)
        {
            if (KeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (KeywordGrid.Rows[0].Cells[1].Value?.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
            }
            if (KeywordGrid.Rows[0].Cells[1].Value?.ToString() != "No Keywords found"
                && MessageBox.Show("Remove (" + KeywordGrid.SelectedRows.Count + ") keywords from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The grid is not changed until LoadKeyWordGrid runs after the loop, so
                // SelectedRows stays stable while deleting.
                for (int i = 0; i <= KeywordGrid.SelectedRows.Count - 1; i++)
                {
                    int id = Convert.ToInt32(KeywordGrid.SelectedRows[i].Cells[0].Value);
                    // The keyword is fetched before it is deleted, because its VideoID is needed
                    // to delete the video afterwards.
                    KeywordManager.Keyword k = KeywordManager.GetKeyword(KeywordManager.KeywordBy.KeywordID, id, "");
                    KeywordManager.DeleteKeyword(id);
                    VideoManager.DeleteVideo(k.VideoID);
                }
                // The grid is rebuilt from the stored data, and selection is restored through
                // _lastKeywordindex.
                LoadKeyWordGrid();
            }
        }
        #endregion

        #region Keyword Compettitor tab BindingFunction

        /// <summary>
        /// Resets the competitor keyword tab: binds the region and keyword combos, fills the
        /// competitor grid for the selected keyword, then binds the dependent video combos and the
        /// panels.
        /// </summary>
        private void BindKeywordCompetitorTab()
        {
            TabKeywordChart.BringToFront();
            // The grid is cleared first, so when the selected keyword ID is 0 or less it stays
            // empty.
            ComkeywordGrid.Rows.Clear();
            int Kid = 0;
            ComboBoxHandler.BindRegionCombo(cmbKeywordRegion, false);
            // _lastKeywordComboindex is passed so the keyword combo can restore the user's earlier
            // choice.
            ComboBoxHandler.BindKeywordCombo(cmbKeywordtext, _lastKeywordComboindex);
            if (cmbKeywordtext.SelectedValue != null)
            {
                Kid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
                if (Kid > 0)
                {
                    LoadKeyWordCompetitorGrid(KeywordManager.Owner.Competitor, Kid, Kid);
                }
            }
            else
            {
                // With no keyword selected the grid is loaded with keyword 0, and Kid stays 0 so
                // BindCombo shows its placeholders.
                LoadKeyWordCompetitorGrid(KeywordManager.Owner.Competitor, 0, 0);
            }

            BindCombo(Kid);
            BindComKeywordPanels();
        }

        /// <summary>
        /// Fills the video combos that depend on keyword kid, then charts the chosen competitor
        /// video, or draws the chart with 0 when there is none.
        /// </summary>
        private void BindCombo(int kid)
        {
            if (kid > 0)
            {
                // The keyword's own video ID chooses which competitor videos are listed in
                // cmbKeywordVideo.
                int videoId = KeywordManager.GetKeyword(KeywordManager.KeywordBy.KeywordID, kid, "").VideoID;
                if (videoId > 0)
                {
                    ComboBoxHandler.BindKeywordVideoCombo(cmbKeywordVideo, 0, videoId, VideoManager.Owner.Competitor, cmbKeywordtext, _lastKeywordComboindex);
                }
                else
                {
                    // Placeholder text needs DataSource cleared first, since Items cannot be
                    // edited while a combo is data-bound.
                    cmbKeywordVideo.DataSource = null;
                    cmbKeywordVideo.Items.Clear();
                    cmbKeywordVideo.Items.Add("No Video found");
                    cmbKeywordVideo.SelectedIndex = 0;
                }
            }
            else
            {
                // With no keyword, both the keyword and video combos show placeholder text instead
                // of bound items.
                cmbKeywordtext.DataSource = null;
                cmbKeywordtext.Items.Clear();
                cmbKeywordtext.Items.Add("No Keyword found");
                cmbKeywordtext.SelectedIndex = 0;
                cmbKeywordVideo.DataSource = null;
                cmbKeywordVideo.Items.Clear();
                cmbKeywordVideo.Items.Add("No Video found");
                cmbKeywordVideo.SelectedIndex = 0;
            }
            // After a placeholder is set, SelectedValue is null and Convert.ToInt32 gives 0, so
            // the else branch below runs.
            int vid = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
            if (vid > 0)
            {
                // The chosen competitor video ID fills the URL combo and is also the video that
                // setKeywordChart draws.
                ComboBoxHandler.BindKeywordVideoCombo(cmbKeywordComVideoURL, vid, 0, VideoManager.Owner.Competitor, cmbKeywordtext, _lastKeywordComboindex);
                setKeywordChart(vid);
            }
            else
            {
                setKeywordChart(0);
                cmbKeywordComVideoURL.DataSource = null;
                cmbKeywordComVideoURL.Items.Clear();
                cmbKeywordComVideoURL.Items.Add("No Video found");
                cmbKeywordComVideoURL.SelectedIndex = 0;
            }
        }
        #endregion

    }
}
