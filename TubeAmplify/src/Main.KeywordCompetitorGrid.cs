/*
 * Fills the competitor keyword grid and draws the competitor keyword rank and views charts on the
 * Main form. LoadKeyWordCompetitorGrid lays out ten fixed columns plus one column per region from
 * AppGlobals.dctregion. It then clones the grid's new-row placeholder once for each keyword whose
 * video is found, fills it in either a self-video layout or an other-video layout, and reselects
 * the row at _lastKeywordComindex. setKeywordChart reads the competitor, keyword and period combo
 * boxes and, depending on the selected tab, calls LoadCompetitorKeywordChartData for the views
 * chart or the rank chart. That method clears the chart, matches rank or daily view points against
 * the rows of the video combo boxes' DataTables, and adds one series per display name: red with "
 * (You)" appended for the user's video, blue for competitors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static Trackster.KeywordManager;
using Trackster;
using static Trackster.VideoManager;
namespace TubeAmplify
{
    public partial class Main : Form
    {
        /// <summary>
        /// Row index to reselect after each grid reload; when it is past the last row, the load
        /// clamps it to the last row and stores the clamped value back here.
        /// </summary>
        public int _lastKeywordComindex = 0;
        #region Keyword Competitor
        ///
        /// This Methord is to set load the KeyWord Competitor
        ///
        private void LoadKeyWordCompetitorGrid(KeywordManager.Owner type, int keywordid, int parentid)
        {
            // Columns are addressed by fixed index below, so automatic column generation is turned
            // off.
            ComkeywordGrid.AutoGenerateColumns = false;
            ComkeywordGrid.Rows.Clear();
            // The new-row placeholder must exist while rows are built, because every data row is a
            // Clone of it. Clone copies the column layout and cell styles, and the placeholder
            // always stays last, so Rows[RowIndex] points at it. It is switched off again at the
            // end of the method.
            ComkeywordGrid.AllowUserToAddRows = true;
            ComkeywordGrid.Refresh();
            // Region columns start right after the ten fixed columns at indexes 0 to 9: keyword
            // ID, keyword name, video ID of top-level self rows, video ID of other rows, channel,
            // title, total views, today's views, YT rank and GO rank.
            int columnloop = 10;
            // Example: with 3 regions the grid gets 13 columns, and the region columns are indexes
            // 10, 11 and 12.
            ComkeywordGrid.ColumnCount = AppGlobals.dctregion.Values.Count + 10;
            //factor for last 10 fixed column
            foreach (var item in AppGlobals.dctregion.Values)
            {
                // The RegionID stored in Tag is what the rank loops parse back with
                // int.Parse(Tag.ToString()) to match a column against
                // keyword.KeyWordRank.RegionRanks.
                ComkeywordGrid.Columns[columnloop].ToolTipText = item.DisplayName;
                ComkeywordGrid.Columns[columnloop].Name = item.RegionCode;
                ComkeywordGrid.Columns[columnloop].Tag = item.RegionID;

                columnloop++;
            }

            // With no regions only the ten fixed columns remain, and they are stretched to fill
            // the grid width.
            if (ComkeywordGrid.ColumnCount <= 10)
            {
                ComkeywordGrid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            }
            // RowIndex counts the rows added so far, and it is also the current index of the
            // placeholder row that each new row is cloned from.
            int RowIndex = 0;
            // Keywords under parent 0 are fetched first, then those under parentid, and the two
            // lists are concatenated as they are, so rows appear in that order.
            List<KeywordManager.Keyword> keywordCollection = KeywordManager.GetKeywordCollection(type, int.MaxValue, keywordid, 0);
            keywordCollection.AddRange(KeywordManager.GetKeywordCollection(type, int.MaxValue, keywordid, parentid));
            if (keywordCollection.Count > 0)
            {
                foreach (KeywordManager.Keyword keyword in keywordCollection)
                {
                    // A keyword whose video is missing, or whose video has an empty VideoID, gets
                    // no row and does not advance RowIndex.
                    VideoManager.Video video = VideoManager.GetVideo(keyword.VideoID);
                    if (video != null && !string.IsNullOrEmpty(video.VideoID))
                    {
                        int colindex = 10;
                        // The clone is detached from the grid until Rows.Add, so its cells can be
                        // filled freely before it is inserted.
                        DataGridViewRow row = (DataGridViewRow)ComkeywordGrid.Rows[RowIndex].Clone();
                        // Only a self-owned top-level video uses this layout, which fills the
                        // keyword name in column 1 and the video ID in column 2 and leaves column
                        // 3 empty. Every other video uses the second layout, which fills column 3
                        // and leaves columns 1 and 2 empty.
                        if (video.owner == VideoManager.Owner.Self && video.ParentID == 0)
                        {
                            row.Cells[0].Value = keyword.ID;
                            row.Cells[1].Value = keyword.Name;
                            row.Cells[1].Tag = keyword.Name;
                            // The name cell gets 10 pixels of left padding and left alignment, so
                            // it reads apart from the centred ID columns.
                            row.Cells[1].Style.Padding = new Padding(10, 0, 0, 0);
                            row.Cells[1].ToolTipText = keyword.Name;
                            row.Cells[1].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[2].Value = video.VideoID;
                            row.Cells[2].ToolTipText = "Video ID: " + video.VideoID;
                            row.Cells[2].Tag = video.VideoID;
                            row.Cells[4].Value = video.ChannelTitle;
                            row.Cells[4].ToolTipText = "Channel Title :" + video.ChannelTitle;
                            row.Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[4].Tag = video.ChannelTitle;
                            row.Cells[5].Value = video.Title;
                            row.Cells[5].ToolTipText = video.Title;
                            row.Cells[5].Tag = video.Title;
                            // The cell shows the count shortened by SetToMillion, while Tag keeps
                            // the raw count and the tooltip shows it with thousands separators,
                            // e.g. 1234567 becomes "1,234,567".
                            row.Cells[6].Value = AppGlobals.SetToMillion(video.ViewCount);
                            row.Cells[6].Tag = video.ViewCount;
                            row.Cells[6].ToolTipText = "Total Views : " + video.ViewCount.ToString("#,##0");
                            row.Cells[7].Value = AppGlobals.SetToMillion(video.ChangeViews);
                            // In this layout the font and colour come from ChangeViews itself,
                            // while the other layout styles the same column from ChangeViewsDiff.
                            AppGlobals.SetFontStyle styles = AppGlobals.GetStyles(video.ChangeViews);
                            row.Cells[7].Style.Font = styles.font;
                            row.Cells[7].Style.ForeColor = styles.color;
                            row.Cells[7].Tag = video.ChangeViews;
                            row.Cells[7].ToolTipText = "Today Views : " + video.ChangeViews.ToString("#,##0");
                            row.Cells[8].Value = keyword.KeyWordRank.YTRank;
                            row.Cells[8].Tag = keyword.KeyWordRank.YTRank;
                            row.Cells[8].ToolTipText = keyword.KeyWordRank.YTRank.ToString();
                            // A rank of 0 means not ranked: the cell still shows 0, but the
                            // tooltip says "Not in top 100".
                            if (keyword.KeyWordRank.YTRank == 0)
                            {
                                row.Cells[8].ToolTipText = "Not in top 100";
                            }

                            row.Cells[9].Value = keyword.KeyWordRank.GORank;
                            row.Cells[9].Tag = keyword.KeyWordRank.GORank;
                            row.Cells[9].ToolTipText = keyword.KeyWordRank.GORank.ToString();
                            if (keyword.KeyWordRank.GORank == 0)
                            {
                                row.Cells[9].ToolTipText = "Not in top 100";
                            }
                            // When the keyword has no region ranks, the else branch marks every
                            // region column "N/A" with the Tag "not check".
                            if (keyword.KeyWordRank.RegionRanks.Count > 0)
                            {

                                // Exactly one cell is written for each region column, so colindex
                                // stays equal to i. For column i the ranks are scanned: a rank
                                // with that column's region writes its value; if no rank has that
                                // region the cell becomes "N/A"; a rank for another region is
                                // skipped. Example: region tags 5 and 7 with RegionRanks {7: 12}
                                // give "N/A" in column 10 and 12 in column 11.
                                for (int i = 10; i <= ComkeywordGrid.Columns.Count - 1; i++)
                                {
                                    foreach (var regionRank in keyword.KeyWordRank.RegionRanks)
                                    {
                                        // The column's region comes from the Tag set in the column
                                        // setup loop above; a Tag that does not parse as an int
                                        // throws here.
                                        if (regionRank.RegionID == int.Parse(ComkeywordGrid.Columns[i].Tag.ToString()))
                                        {
                                            row.Cells[colindex].Value = regionRank.Rank;
                                            row.Cells[colindex].Tag = regionRank.Rank;
                                            row.Cells[colindex].ToolTipText = regionRank.Rank.ToString();
                                            if (regionRank.Rank == 0)
                                            {
                                                row.Cells[colindex].ToolTipText = "Not in top 100";

                                            }
                                            colindex++;
                                            break;
                                        }
                                        else if (!keyword.KeyWordRank.RegionRanks.Any(x => x.RegionID == int.Parse(ComkeywordGrid.Columns[i].Tag.ToString())))
                                        {
                                            // This branch runs only when no rank matches the
                                            // column's region, so a column is never marked "N/A"
                                            // before its matching rank has been reached.
                                            row.Cells[colindex].Value = "N/A";
                                            row.Cells[colindex].Tag = "not check";
                                            row.Cells[colindex].ToolTipText = "Not checked yet";
                                            colindex++;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // colindex is still 10 here, so this covers every region column.
                                for (int i = colindex; i <= ComkeywordGrid.ColumnCount - 1; i++)
                                {
                                    row.Cells[i].Value = "N/A";
                                    row.Cells[i].Tag = "not check";
                                    row.Cells[i].ToolTipText = "Not checked yet";
                                }
                            }
                            // Rows.Add inserts the row before the placeholder, which moves to the
                            // next index; the RowIndex++ that follows keeps pointing at it.
                            ComkeywordGrid.Rows.Add(row);
                            RowIndex++;
                        }
                        else
                        {
                            // Only the keyword ID is set in this layout; the keyword name columns
                            // stay empty for competitor rows and for self rows that have a parent.
                            row.Cells[0].Value = keyword.ID;

                            row.Cells[3].Value = video.VideoID;
                            row.Cells[3].ToolTipText = "Video ID: " + video.VideoID;
                            row.Cells[3].Tag = video.VideoID;
                            row.Cells[4].Value = video.ChannelTitle;
                            row.Cells[4].ToolTipText = "Channel Title :" + video.ChannelTitle;
                            row.Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[4].Tag = video.ChannelTitle;
                            row.Cells[5].Value = video.Title;
                            row.Cells[5].ToolTipText = video.Title;
                            row.Cells[5].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[5].Tag = video.Title;
                            row.Cells[6].Value = AppGlobals.SetToMillion(video.ViewCount);
                            row.Cells[6].Tag = video.ViewCount;
                            row.Cells[6].ToolTipText = "Total Views : " + video.ViewCount.ToString("#,##0");
                            row.Cells[7].Value = AppGlobals.SetToMillion(video.ChangeViews);
                            row.Cells[7].Tag = video.ChangeViews;
                            // The value shown is ChangeViews, but the font and colour are chosen
                            // from ChangeViewsDiff.
                            AppGlobals.SetFontStyle styles = AppGlobals.GetStyles(video.ChangeViewsDiff);
                            row.Cells[7].Style.Font = styles.font;
                            row.Cells[7].Style.ForeColor = styles.color;
                            row.Cells[7].ToolTipText = "Today Views : " + video.ChangeViews.ToString("#,##0");
                            row.Cells[8].Value = keyword.KeyWordRank.YTRank;
                            row.Cells[8].Tag = keyword.KeyWordRank.YTRank;
                            row.Cells[8].ToolTipText = keyword.KeyWordRank.YTRank.ToString();
                            if (keyword.KeyWordRank.YTRank == 0)
                            {
                                row.Cells[8].ToolTipText = "Not in top 100";
                            }
                            row.Cells[9].Value = keyword.KeyWordRank.GORank;
                            row.Cells[9].Tag = keyword.KeyWordRank.GORank;
                            row.Cells[9].ToolTipText = keyword.KeyWordRank.GORank.ToString();
                            if (keyword.KeyWordRank.GORank == 0)
                            {
                                row.Cells[9].ToolTipText = "Not in top 100";
                            }
                            if (keyword.KeyWordRank.RegionRanks.Count > 0)
                            {
                                // Same one-cell-per-region-column matching as in the self layout,
                                // except that a tooltip is written only when a rank is 0.
                                for (int i = 10; i <= ComkeywordGrid.Columns.Count - 1; i++)
                                {
                                    foreach (var regionRank in keyword.KeyWordRank.RegionRanks)
                                    {
                                        if (regionRank.RegionID == int.Parse(ComkeywordGrid.Columns[i].Tag.ToString()))
                                        {
                                            row.Cells[colindex].Value = regionRank.Rank;
                                            row.Cells[colindex].Tag = regionRank.Rank;
                                            if (regionRank.Rank == 0)
                                            {
                                                row.Cells[colindex].ToolTipText = "Not in top 100";

                                            }
                                            colindex++;
                                            break;
                                        }
                                        else if (!keyword.KeyWordRank.RegionRanks.Any(x => x.RegionID == int.Parse(ComkeywordGrid.Columns[i].Tag.ToString())))
                                        {
                                            row.Cells[colindex].Value = "N/A";
                                            row.Cells[colindex].Tag = "not check";
                                            row.Cells[colindex].ToolTipText = "Not checked yet";
                                            colindex++;
                                            break;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                for (int i = colindex; i <= ComkeywordGrid.ColumnCount - 1; i++)
                                {
                                    row.Cells[i].Value = "N/A";
                                    row.Cells[i].Tag = "not check";
                                    row.Cells[i].ToolTipText = "Not checked yet";
                                }
                            }
                            ComkeywordGrid.Rows.Add(row);
                            RowIndex++;
                        }
                    }
                }
            }
            if (RowIndex == 0)
            {
                // No row was added, also when no keyword has a video yet. This loop runs once.
                // Rows were cleared, so Rows[0] is the placeholder, and the single clone shows
                // "No Keywords found" in every column.
                for (int col = 0; col < 1; col++)
                {
                    // With AllowUserToAddRows still on, Rows[0] is the empty placeholder, so the
                    // clone has every column of the current layout.
                    DataGridViewRow row = (DataGridViewRow)ComkeywordGrid.Rows[col].Clone();
                    for (int Nocol = 0; Nocol < ComkeywordGrid.ColumnCount; Nocol++)
                    {
                        row.Cells[Nocol].Value = "No Keywords found";
                    }
                    ComkeywordGrid.Rows.Add(row);
                }
            }
            // The keyword name, channel and title columns get a width of 200 pixels once the rows
            // are in.
            ComkeywordGrid.Columns[1].Width = 200;
            ComkeywordGrid.Columns[4].Width = 200;
            ComkeywordGrid.Columns[5].Width = 200;
            ComkeywordGrid.ClearSelection();
            // Rows.Count still includes the new-row placeholder at this point, because
            // AllowUserToAddRows is turned off only at the end of the method.
            if (ComkeywordGrid.Rows.Count > _lastKeywordComindex)
            {
                ComkeywordGrid.Rows[_lastKeywordComindex].Selected = true;
            }
            else
            {
                // The clamped index is stored back, so the next reload starts from the last row
                // that exists now.
                _lastKeywordComindex = ComkeywordGrid.Rows.Count - 1;
                ComkeywordGrid.Rows[_lastKeywordComindex].Selected = true;
            }
            
            // Turning this off removes the placeholder row that served as the template for every
            // clone.
            ComkeywordGrid.AllowUserToAddRows = false;
        }
        #endregion

        #region Competitor Keyword Chart Dat
        ///
        ///This Methord is to set Chart For Competitor
        /// 
        private void LoadCompetitorKeywordChartData(Chart chart, int keywordid, int videoid, KeywordManager.KeywordType keywordType, string selectedCompetitor, int days)
        {

            // Holds the names of series that have already been created. chart.Series.Add runs only
            // for a new name, while CreateChartSeries runs for every matching point and adds it to
            // the series of that name.
            List<String> alreadyAdded = new List<string>();
            List<int> keywordids = new List<int>();
            chart.Series.Clear();
            // The rank query covers the selected keyword and its direct children.
            keywordids.Add(keywordid);
            // allsubKeywords holds the keywords under parent 0 and those under keywordid. Only the
            // children, those whose ParentID equals keywordid, are added to keywordids.
            var allsubKeywords = KeywordManager.GetKeywordCollection(KeywordManager.Owner.Competitor, int.MaxValue, keywordid, 0);
            allsubKeywords.AddRange(KeywordManager.GetKeywordCollection(KeywordManager.Owner.Competitor, int.MaxValue, keywordid, keywordid));
            keywordids.AddRange(allsubKeywords.Where(x => x.ParentID == keywordid).Select(y => y.ID).ToList());

            // KeywordType.Rank draws rank history; any other type falls to the else branch, which
            // draws daily view changes.
            if (keywordType == KeywordManager.KeywordType.Rank)
            {
                var keywordRankCollection = KeywordManager.GetKeywordRank(keywordids, days);
                // The Y axis is reversed so that rank 1 is drawn at the top, and only the primary
                // X axis is shown.
                chart.ChartAreas[0].AxisY.IsReversed = true;
                chart.ChartAreas[0].AxisX2.Enabled = AxisEnabled.False;
                chart.ChartAreas[0].AxisX.Enabled = AxisEnabled.True;
                chart.ChartAreas[0].AxisX.IsReversed = false;

                // If any of these conditions fails, a single "Data not Found" series is drawn and
                // the method returns.
                if (allsubKeywords != null && allsubKeywords.Count > 0 && keywordid > 0 && videoid > 0 && keywordRankCollection.Count > 0)
                {
                    // The keyword count is passed to every CreateChartSeries call as its count
                    // argument.
                    var countresult = allsubKeywords.Count;
                    // Every keyword is crossed with every rank record and every combo row; the ID
                    // conditions below decide which combinations become chart points.
                    foreach (var keyword in allsubKeywords)
                    {
                            
                        foreach (var rank in keywordRankCollection)
                        {
                            // The user's videos come from the cmbKeywordVideo DataTable, whose ID
                            // column is compared to videoid and whose Display text becomes the
                            // series name.
                            DataTable dtSource = (DataTable)cmbKeywordVideo.DataSource;
                            if (dtSource != null && dtSource.Rows.Count > 0)
                            {
                                foreach (DataRow dtrowmy in dtSource.Rows)
                                {
                                    int dtid = Convert.ToInt32(dtrowmy["ID"]);
                                    string seriesName = dtrowmy["Display"].ToString();
                                    if (seriesName != "All" && seriesName != "No Video found")
                                    {
                                        // The display text is cut before the character ahead of
                                        // its last '(' to drop the suffix, e.g. "My Clip (42)"
                                        // becomes "My Clip". Any text other than "All" or "No
                                        // Video found" must contain '(' at index 1 or later,
                                        // otherwise the length is negative and Substring throws.
                                        seriesName = seriesName.Substring(0, seriesName.LastIndexOf('(') - 1);
                                    }
                                    // A self point needs the selected video's row, a rank
                                    // belonging to this keyword, and a keyword with ParentID 0.
                                    if (dtid == videoid && rank.KeywordID == keyword.ID && keyword.ParentID == 0)
                                    {
                                        // Region value 87 plots GORank and 86 plots YTRank. Any
                                        // other region value is drawn only by the RegionRanks loop
                                        // further down.
                                        if (Convert.ToInt32(cmbKeywordRegion.SelectedValue) == 87)
                                        {
                                            if (!alreadyAdded.Exists(x => x == seriesName + " (You)"))
                                            {
                                                alreadyAdded.Add(seriesName + " (You)");
                                                chart.Series.Add(seriesName + " (You)");
                                            }
                                            // Points go into the red " (You)" series, with the
                                            // rank date converted to an OLE Automation date for
                                            // the X axis.
                                            ChartHandler.CreateChartSeries(chart, seriesName + " (You)", Color.FromArgb(255, 29, 35), "Rank", rank.Date.ToOADate(), rank.GORank, 2, countresult, selectedCompetitor, false);
                                        }
                                        if (Convert.ToInt32(cmbKeywordRegion.SelectedValue) == 86)
                                        {
                                            if (!alreadyAdded.Exists(x => x == seriesName + " (You)"))
                                            {
                                                alreadyAdded.Add(seriesName + " (You)");
                                                chart.Series.Add(seriesName + " (You)");
                                            }
                                            ChartHandler.CreateChartSeries(chart, seriesName + " (You)", Color.FromArgb(255, 29, 35), "Rank", rank.Date.ToOADate(), rank.YTRank, 2, countresult, selectedCompetitor, true);
                                        }

                                      
                                    }
                                    
                                }
                            }
                            // Competitor videos come from the cmbKeywordComVideoURL DataTable,
                            // with the same ID and Display columns and the same suffix stripping.
                            DataTable dtSourcecom = (DataTable)cmbKeywordComVideoURL.DataSource;
                            if (dtSourcecom != null && dtSourcecom.Rows.Count > 0)
                            {
                                foreach (DataRow dtrowcom in dtSourcecom.Rows)
                                {
                                    int dtidcom = Convert.ToInt32(dtrowcom["ID"]);
                                    string seriesName = dtrowcom["Display"].ToString();
                                    if (seriesName != "All" && seriesName != "No Video found")
                                    {
                                        seriesName = seriesName.Substring(0, seriesName.LastIndexOf('(') - 1);
                                    }

                                    // "All" draws every competitor row. Otherwise only the row
                                    // whose stripped display text equals selectedCompetitor is
                                    // drawn. setKeywordChart strips selectedCompetitor with the
                                    // same LastIndexOf rule.
                                    if (selectedCompetitor == "All")
                                    {


                                        // A competitor point needs the combo row's ID to equal the
                                        // keyword's VideoID, a rank belonging to this keyword, and
                                        // a keyword that is a direct child of keywordid.
                                        if (dtidcom == keyword.VideoID && rank.KeywordID == keyword.ID && keyword.ParentID == keywordid)
                                        {
                                            //Add Global 
                                            if (Convert.ToInt32(cmbKeywordRegion.SelectedValue) == 87)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName))
                                                {
                                                    alreadyAdded.Add(seriesName);
                                                    chart.Series.Add(seriesName);
                                                }
                                                ChartHandler.CreateChartSeries(chart, seriesName, Color.Blue, "Rank", rank.Date.ToOADate(), rank.GORank, 2, countresult, selectedCompetitor, true);
                                            }
                                            if (Convert.ToInt32(cmbKeywordRegion.SelectedValue) == 86)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName))
                                                {
                                                    alreadyAdded.Add(seriesName);
                                                    chart.Series.Add(seriesName);
                                                }
                                                ChartHandler.CreateChartSeries(chart, seriesName, Color.Blue, "Rank", rank.Date.ToOADate(), rank.YTRank, 2, countresult, selectedCompetitor, true);
                                            }
                                        }
                                    }
                                    else if (selectedCompetitor == seriesName)
                                    {
                                        if (dtidcom == keyword.VideoID && rank.KeywordID == keyword.ID && keyword.ParentID == keywordid)
                                        {
                                            //Add Global 
                                            if (Convert.ToInt32(cmbKeywordRegion.SelectedValue) == 87)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName))
                                                {
                                                    alreadyAdded.Add(seriesName);
                                                    chart.Series.Add(seriesName);
                                                }
                                                // The same point as in the "All" branch, drawn only
                                                // for the competitor whose stripped name equals
                                                // selectedCompetitor.
                                                ChartHandler.CreateChartSeries(chart, seriesName, Color.Blue, "Rank", rank.Date.ToOADate(), rank.GORank, 2, countresult, selectedCompetitor, true);
                                            }
                                            if (Convert.ToInt32(cmbKeywordRegion.SelectedValue) == 86)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName))
                                                {
                                                    alreadyAdded.Add(seriesName);
                                                    chart.Series.Add(seriesName);
                                                }
                                                ChartHandler.CreateChartSeries(chart, seriesName, Color.Blue, "Rank", rank.Date.ToOADate(), rank.YTRank, 2, countresult, selectedCompetitor, true);
                                            }
                                        }
                                    }


                                }
                            }
                            // For other region values, each rank record's RegionRanks are scanned,
                            // and only the entry whose RegionID equals the selected region value
                            // is plotted.
                            foreach (var regionRank in rank.RegionRanks)
                            {
                                
                                if (dtSource != null && dtSource.Rows.Count > 0)
                                {
                                    foreach (DataRow dtrowmy in dtSource.Rows)
                                    {
                                        int dtid = Convert.ToInt32(dtrowmy["ID"]);
                                        string seriesName = dtrowmy["Display"].ToString();
                                        if (seriesName != "All" && seriesName != "No Video found")
                                        {
                                            seriesName = seriesName.Substring(0, seriesName.LastIndexOf('(') - 1);
                                        }
                                        
                                            // Same self conditions as above, plus a region match;
                                            // the value plotted is that region's Rank.
                                            if (dtid == videoid && rank.KeywordID == keyword.ID && keyword.ParentID == 0 && Convert.ToInt32(cmbKeywordRegion.SelectedValue) == regionRank.RegionID)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName + " (You)"))
                                                {
                                                    alreadyAdded.Add(seriesName + " (You)");
                                                    chart.Series.Add(seriesName + " (You)");
                                                }
                                                ChartHandler.CreateChartSeries(chart, seriesName + " (You)", Color.FromArgb(255, 29, 35), "Rank", rank.Date.ToOADate(), regionRank.Rank, 2, countresult, selectedCompetitor, true);

                                            }
                                        
                                    }
                                }
                                if (dtSourcecom != null && dtSourcecom.Rows.Count > 0)
                                {
                                    foreach (DataRow dtrowcom in dtSourcecom.Rows)
                                    {
                                        int dtidcom = Convert.ToInt32(dtrowcom["ID"]);
                                        string seriesName = dtrowcom["Display"].ToString();
                                        if (seriesName != "All" && seriesName != "No Video found")
                                        {
                                            seriesName = seriesName.Substring(0, seriesName.LastIndexOf('(') - 1);
                                        }
                                        if (selectedCompetitor == "All")
                                        {
                                            // Same competitor conditions as above, plus a region
                                            // match; each competitor's points go into a blue
                                            // series named after its display text.
                                            if (dtidcom == keyword.VideoID && rank.KeywordID == keyword.ID && keyword.ParentID == keywordid && Convert.ToInt32(cmbKeywordRegion.SelectedValue) == regionRank.RegionID)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName))
                                                {
                                                    alreadyAdded.Add(seriesName);
                                                    chart.Series.Add(seriesName);
                                                }
                                                ChartHandler.CreateChartSeries(chart, seriesName, Color.Blue, "Rank", rank.Date.ToOADate(), regionRank.Rank, 2, countresult, selectedCompetitor, false);
                                            }
                                        }
                                        else if (selectedCompetitor == seriesName)
                                        {
                                            if (dtidcom == keyword.VideoID && rank.KeywordID == keyword.ID && keyword.ParentID == keywordid && Convert.ToInt32(cmbKeywordRegion.SelectedValue) == regionRank.RegionID)
                                            {
                                                if (!alreadyAdded.Exists(x => x == seriesName))
                                                {
                                                    alreadyAdded.Add(seriesName);
                                                    chart.Series.Add(seriesName);
                                                }
                                                ChartHandler.CreateChartSeries(chart, seriesName, Color.Blue, "Rank", rank.Date.ToOADate(), regionRank.Rank, 2, countresult, selectedCompetitor, false);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        
                      
                    }
                }
                else
                {
                    // Placeholder series so the chart shows "Data not Found" instead of staying
                    // empty.
                    Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                    series.Name = "Data not Found";
                    chart.Series.Add(series);
                    ChartHandler.CreateChartSeries(chart, series.Name, Color.FromArgb(239, 63, 32), "Rank", 0, 10, 5, 1, series.Name, false);
                    return;
                   
                }
            }
            else
            {
                // The views chart keeps both axes in normal order, so a higher view change is
                // drawn higher.
                chart.ChartAreas[0].AxisY.IsReversed = false;
                chart.ChartAreas[0].AxisX.IsReversed = false;
                // A one-day period is widened to two days before the query.
                if (days == 1)
                {
                    days++;
                }
                // Points are sorted by Date so that each series is drawn in time order.
                var videocollection = VideoManager.GetVideosChart(videoid, days, true).OrderBy(x => x.Date).ToList();
                var countresult = videocollection.Count;
                // With no video selected or no points returned, a "Data not Found" series is drawn
                // instead.
                if (videoid > 0 && countresult > 0 )
                {
                    foreach (var vidrank in videocollection)
                    {
                        // The video record is fetched for each point to learn its owner and
                        // ParentID.
                        var vid = VideoManager.GetVideo(vidrank.VideoID);
                        // The user's series takes points of the selected video when it is a
                        // self-owned top-level video, and is named after its title plus " (You)".
                        if (vidrank.VideoID == videoid && vid.ID == vidrank.VideoID && vid.ParentID == 0 && vid.owner == VideoManager.Owner.Self)
                        {
                            if (!alreadyAdded.Exists(x => x == vid.Title + " (You)"))
                            {
                                alreadyAdded.Add(vid.Title + " (You)");
                                chart.Series.Add(vid.Title + " (You)");
                            }
                            ChartHandler.CreateChartSeries(chart, vid.Title + " (You)", Color.FromArgb(255, 29, 35), "Views", vidrank.Date.ToOADate(), vidrank.ChangeViews, 2, countresult, selectedCompetitor, true);
                        }
                        // Competitor points come from videos whose ParentID is the selected video.
                        if (vidrank.Id == vid.ID && vid.ParentID == videoid && vid.owner == VideoManager.Owner.Competitor)
                        {
                            // In this branch the series name is the point's Title, and a single
                            // selected competitor is matched against Title, not against a combo
                            // display text.
                            if (selectedCompetitor == "All")
                            {
                                if (!alreadyAdded.Exists(x => x == vidrank.Title))
                                {
                                    alreadyAdded.Add(vidrank.Title);
                                    chart.Series.Add(vidrank.Title);
                                }
                                ChartHandler.CreateChartSeries(chart, vidrank.Title, Color.Blue, "Views", vidrank.Date.ToOADate(), vidrank.ChangeViews, 2, countresult, selectedCompetitor, false);
                            }
                            else if(selectedCompetitor == vidrank.Title)
                            {
                                if (!alreadyAdded.Exists(x => x == vidrank.Title))
                                {
                                    alreadyAdded.Add(vidrank.Title);
                                    chart.Series.Add(vidrank.Title);
                                }
                                ChartHandler.CreateChartSeries(chart, vidrank.Title, Color.Blue, "Views", vidrank.Date.ToOADate(), vidrank.ChangeViews, 2, countresult, selectedCompetitor,false);
                            }
                        }

                    }
                }
                else
                {
                    // Same "Data not Found" placeholder as in the rank branch, with the series
                    // name also passed as the chart type argument.
                    Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                    series.Name = "Data not Found";
                    chart.Series.Add(series);
                    ChartHandler.CreateChartSeries(chart, series.Name, Color.FromArgb(239, 63, 32), series.Name, 0, 10, 5, 1, series.Name, false);

                }
            } 

        }

        /// <summary>
        /// Redraws whichever keyword chart tab is active for the given video, using the keyword,
        /// competitor and period currently selected in the combo boxes.
        /// </summary>
        private void setKeywordChart(int videoID)
        {
            // The competitor text is stripped with the same LastIndexOf rule that
            // LoadCompetitorKeywordChartData applies to Display values, so the two can be compared
            // with ==.
            string cmbValue = cmbKeywordComVideoURL.Text;
            // Empty text, "All" and "No Video found" are passed through as they are, so the chart
            // method can recognise "All".
            if (cmbValue != "" && cmbValue != "All" && cmbValue != "No Video found")
            {
                cmbValue = cmbValue.Substring(0, cmbValue.LastIndexOf('(') - 1);
            }
            // The keyword ID comes from the keyword combo's SelectedValue; Convert.ToInt32 returns
            // 0 for a null value.
            int keywordid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
            // The views tab draws view changes over the period chosen in cmbKeywordView; any other
            // tab draws ranks over the period chosen in cmbKeywordRank.
            if (TabKeywordChart.SelectedTab == TabKeywordChart.TabPages["tbkeywordview"])
            {
                LoadCompetitorKeywordChartData(chartKeywordView, keywordid, videoID, KeywordManager.KeywordType.Chart, cmbValue, AppGlobals.SetToDaysForChannel(cmbKeywordView.Text));
            }
            else
            {
                LoadCompetitorKeywordChartData(chartKeywordRank, keywordid, videoID, KeywordManager.KeywordType.Rank, cmbValue, AppGlobals.SetToDaysForChannel(cmbKeywordRank.Text));
            }


        }

        #endregion
    }
}
