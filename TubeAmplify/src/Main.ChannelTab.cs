/*
 * Drives the competitor channel and video tabs of the main form. Button handlers open add, suggest
 * and delete dialogs and call RefreshData after a dialog returns OK or a delete is confirmed. The
 * bind methods rebuild the channel grid, the account and competitor combos and the visible chart
 * from ChannelManager.GetAllChannelCollection and ChannelManager.GetChannelsChart.
 * Selection-change handlers go through setChannelChart and setVideoChart, which pick the chart for
 * the visible tab page and pass the competitor combo text plus a day count taken from that page's
 * period combo. The fields _lastChannelComboindex and _lastChannelindex keep the user's combo and
 * grid positions across rebuilds, and are clamped when the lists get shorter.
 */
namespace TubeAmplify
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using System.Windows.Forms.DataVisualization.Charting;
    using Trackster;

    public partial class Main : System.Windows.Forms.Form
    {
        /// <summary>
        /// Redraws only the chart on the visible video tab page (views, likes or comments); any
        /// other page falls to the last branch and draws dislikes. Each page reads its own period
        /// combo, so changing one period does not affect the others.
        /// </summary>
        private void setVideoChart()
        {
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty video list gives a
            // parent id of 0 instead of throwing.
            int ParentID = System.Convert.ToInt32(this.cmbvideoList.SelectedValue);
            string childTitle = this.cmbCompetitorVideoList.Text;
            // Competitor entries other than the two fixed texts are shown as a title followed by a
            // bracketed suffix, which is removed before the title is compared with chart data.
            if ((childTitle != "All") && (childTitle != "No Video found"))
            {
                // The cut ends one character before the last "(", which also drops the space in
                // front of it: "My Clip (123)" has "(" at index 8, so Substring(0, 7) gives "My
                // Clip". The text must contain "(" after at least one character, otherwise the
                // negative length makes Substring throw.
                childTitle = childTitle.Substring(0, childTitle.LastIndexOf("(") - 1);
            }
            if (this.TabChartVideo.SelectedTab == this.TabChartVideo.TabPages["tbvideoview"])
            {
                this.BindVideoChartData(this.chartVideoView, VideoManager.VideoType.Views, ParentID, ParentID, childTitle, AppGlobals.SetToDaysForChannel(this.cmbVideoView.Text));
            }
            else if (this.TabChartVideo.SelectedTab == this.TabChartVideo.TabPages["tbvideolike"])
            {
                this.BindVideoChartData(this.chartVideoLike, VideoManager.VideoType.Like, ParentID, ParentID, childTitle, AppGlobals.SetToDaysForChannel(this.cmbVideoLike.Text));
            }
            else if (this.TabChartVideo.SelectedTab == this.TabChartVideo.TabPages["tbvideocomment"])
            {
                this.BindVideoChartData(this.chartvideoComment, VideoManager.VideoType.Comment, ParentID, ParentID, childTitle, AppGlobals.SetToDaysForChannel(this.cmbVideoComment.Text));
            }
            else
            {
                this.BindVideoChartData(this.chartVideoDislike, VideoManager.VideoType.Dislike, ParentID, ParentID, childTitle, AppGlobals.SetToDaysForChannel(this.cmbVideoDislike.Text));
            }
        }

        /// <summary>
        /// A new AddVideo dialog is created on each click and stored in AppGlobals.AddVideo. The
        /// form reloads only when the dialog returns OK, so a cancel leaves every list as it was.
        /// </summary>
        private void btnAddVideo_Click(object sender, System.EventArgs e)
        {
            AppGlobals.AddVideo = new AddVideo(AddVideo.Work.AddVideoTab);
            if (AppGlobals.AddVideo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// A null SelectedValue does nothing and shows no message. A non-null value that converts
        /// to zero or less shows the warning instead of the dialog.
        /// </summary>
        private void btnAddComVideo_Click(object sender, System.EventArgs e)
        {
            if (this.cmbvideoList.SelectedValue != null)
            {
                int VideoID = System.Convert.ToInt32(this.cmbvideoList.SelectedValue);
                if (VideoID > 0)
                {
                    // The dialog runs in competitor mode and gets the selected video id as its
                    // parent, so the competitor URL it accepts is attached to that video.
                    AppGlobals.AddVideo = new AddVideo(AddVideo.Work.AddVideoTabCom, VideoID, 0);
                    AppGlobals.AddVideo.SetText("Add Competitor's Video", "Add your Competitor's Video URL");
                    if (AppGlobals.AddVideo.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
                    {
                        this.RefreshData();
                    }
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Please select atleast one video for comparison", "Video not Added", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
        }

        private void btnDeleteCompVideo_Click(object sender, System.EventArgs e)
        {
            // With no selection, Convert.ToInt32(null) gives 0, which fails the first test.
            // Because of the && short-circuit, the confirmation box appears only for a positive
            // id.
            int childVideoId = System.Convert.ToInt32(this.cmbCompetitorVideoList.SelectedValue);
            if ((childVideoId > 0) && (System.Windows.Forms.MessageBox.Show("Remove (" + this.cmbCompetitorVideoList.Text + ") video from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))
            {
                VideoManager.DeleteParentTabChildVideo(childVideoId);
                this.RefreshData();
            }
        }

        /// <summary>
        /// Asks for confirmation only when a positive parent id is selected. A zero id, which also
        /// covers a null SelectedValue, shows the "no videos" message instead.
        /// </summary>
        private void btnDeleteVideo_Click(object sender, System.EventArgs e)
        {
            int ParentID = System.Convert.ToInt32(this.cmbvideoList.SelectedValue);
            if (ParentID > 0)
            {
                if (System.Windows.Forms.MessageBox.Show("Remove (" + this.cmbvideoList.Text + ") video from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The parent is removed through the same manager call used for competitor
                    // videos, and the whole form is reloaded afterwards so every combo and chart
                    // drops it.
                    VideoManager.DeleteParentTabChildVideo(ParentID);
                    this.RefreshData();
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("You have not added any videos in this project.", "No Videos Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Rebuilds the channel tab in a fixed order: the grid first, then the two combos, then the
        /// panels, and finally the views chart if that page is visible. The order of the combos
        /// matters because the chart reads the competitor combo's text.
        /// </summary>
        private void BindChannelTab()
        {
            this.TABChannelChart.BringToFront();

            // This collection is read once here and also separately inside
            // BindChannelCompetitorGrid.
            var listChannel = Trackster.ChannelManager.GetAllChannelCollection;
    
            this.BindChannelCompetitorGrid();
            // DataSource is cleared before Items.Clear because a ComboBox throws if its Items are
            // changed while a data source is bound.
            this.cmbCompatitorChannelURL.DataSource = null;
            this.cmbChannelURL.DataSource = null;

            this.cmbCompatitorChannelURL.Items.Clear();
            this.cmbChannelURL.Items.Clear();

            DataTable dtChannel = new DataTable();
            dtChannel.Columns.Add("ID", typeof(int));
            dtChannel.Columns.Add("Display", typeof(string));
            // The account combo always holds exactly one row, the account's own channel, so
            // SelectedIndex 0 below is always valid.
            dtChannel.Rows.Add(AppGlobals.Account.Channel.ID, AppGlobals.Account.Channel.Title);

            this.cmbChannelURL.DataSource = dtChannel;
            this.cmbChannelURL.ValueMember = "ID";
            this.cmbChannelURL.DisplayMember = "Display";
            this.cmbChannelURL.SelectedIndex = 0;

            // A competitor list is built only when at least one channel has Owner Competitor. Self
            // channels alone take the "No Channel Found" path.
            var isComChannelExist = listChannel != null && listChannel.Any() && listChannel.Any(x => x.Owner == Trackster.ChannelManager.Owner.Competitor);

            if (isComChannelExist)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("ID", typeof(int));
                dt.Columns.Add("Display", typeof(string));
                // Id 0 marks the "All" row. btnDeleteChannel treats 0 as "nothing selected", and
                // BindChannelChartData matches the text "All" to draw every competitor.
                dt.Rows.Add(0, "All");

                foreach (var channelItem in listChannel)
                {
                    if (channelItem.Owner == Trackster.ChannelManager.Owner.Competitor)
                    {
                        dt.Rows.Add(channelItem.ID, channelItem.Title);
                    }
                }

                this.cmbCompatitorChannelURL.DataSource = dt;
                this.cmbCompatitorChannelURL.ValueMember = "ID";
                this.cmbCompatitorChannelURL.DisplayMember = "Display";
            }
            else
            {
                // This path adds a plain string with no data source, so SelectedValue is null and
                // converts to 0 in btnDeleteChannel.
                this.cmbCompatitorChannelURL.Items.Add("No Channel Found");
            }

            // Both branches leave at least one item, so the clamp cannot go below 0. For example,
            // 3 items with a remembered index of 5 gives index 2.
            if (this.cmbCompatitorChannelURL.Items.Count <= _lastChannelComboindex)
            {
                _lastChannelComboindex = this.cmbCompatitorChannelURL.Items.Count - 1;
            }
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so restoring
            // the position here does not call setChannelChart again.
            this.cmbCompatitorChannelURL.SelectedIndex = _lastChannelComboindex;

            this.BindChannelPanels();

            // Only the views page is redrawn here. The other chart pages are drawn when the user
            // switches to them, through TABChannelChart_SelectedIndexChanged.
            if (this.TABChannelChart.SelectedTab == this.TABChannelChart.TabPages["tbchannelviews"])
            {
                this.BindChannelChartData(this.chartChannelView, ChannelManager.ChannelType.Views, this.cmbCompatitorChannelURL.Text.Trim(), AppGlobals.SetToDaysForChannel(this.cmbChannelView.Text));
            }
        }

        /// <summary>
        /// Fills the grid row by row from the channel collection. Every row is cloned from the
        /// grid's new-row placeholder, so it gets the grid's column layout.
        /// </summary>
        private void BindChannelCompetitorGrid()
        {
            this.ComChannelGrid.AutoGenerateColumns = false;
            this.ComChannelGrid.Rows.Clear();
            this.ComChannelGrid.Refresh();
            // Turning on AllowUserToAddRows makes the grid keep a new-row placeholder. After
            // Rows.Clear that placeholder sits at the index equal to the number of rows already
            // added, which is the row the loop clones.
            this.ComChannelGrid.AllowUserToAddRows = true;

            var listChannel = Trackster.ChannelManager.GetAllChannelCollection;
            if (listChannel != null && listChannel.Count > 0)
            {
                int index = 0;
                foreach (var listChannelItem in listChannel)
                {
                    // Clone copies the row's cells and layout. The values are filled in before
                    // Rows.Add, which inserts the copy in front of the placeholder, so the next
                    // placeholder index is index + 1.
                    DataGridViewRow dr = (DataGridViewRow)ComChannelGrid.Rows[index].Clone();

                    // Own and competitor rows differ in where the URL goes: column 1 with left
                    // padding for the account, column 2 for a competitor. The remaining columns
                    // are filled the same way in both branches.
                    if (listChannelItem.Owner == ChannelManager.Owner.Self)
                    {
                        // Column 0 holds the channel id, and column 3 holds the title, whose width
                        // is set to 200 after the loop.
                        dr.Cells[0].Value = listChannelItem.ID;
                        dr.Cells[1].Value = listChannelItem.URL;
                        dr.Cells[1].ToolTipText = "Channel URL: https://www.youtube.com/channel/" + listChannelItem.URL;
                        dr.Cells[1].Tag = listChannelItem.URL;
                        dr.Cells[1].Style.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
                        dr.Cells[3].Value = listChannelItem.Title;
                        dr.Cells[3].Tag = listChannelItem.Title;
                        dr.Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dr.Cells[3].ToolTipText = "Channel Name: " + listChannelItem.Title;

                        // Each numeric cell shows the SetToMillion text as its Value and keeps the
                        // raw number in Tag, and its tooltip repeats the full number with
                        // thousands separators, for example 1234567 as "1,234,567".
                        dr.Cells[4].Value = AppGlobals.SetToMillion(listChannelItem.TotalVideo);
                        dr.Cells[4].Tag = listChannelItem.TotalVideo;
                        dr.Cells[4].ToolTipText = "Videos : " + listChannelItem.TotalVideo.ToString("#,##0");
                        // For each change column (5, 7, 9 and 11), the font and colour come from
                        // GetStyles applied to the matching Diff field. The cell text shows the
                        // change amount itself.
                        AppGlobals.SetFontStyle style = AppGlobals.GetStyles(listChannelItem.ChangeVideosDiff);
                        dr.Cells[5].Style.Font = style.font;
                        dr.Cells[5].Style.ForeColor = style.color;
                        dr.Cells[5].Value = AppGlobals.SetToMillion(listChannelItem.ChangeVideos);
                        dr.Cells[5].ToolTipText = "Latest Videos : " + listChannelItem.ChangeVideos.ToString("#,##0");
                        dr.Cells[5].Tag = listChannelItem.ChangeVideos;

                        dr.Cells[6].Value = AppGlobals.SetToMillion(listChannelItem.TotalComments);
                        dr.Cells[6].ToolTipText = "Comments : " + listChannelItem.TotalComments.ToString("#,##0");
                        dr.Cells[6].Tag = listChannelItem.TotalComments;
                        style = AppGlobals.GetStyles(listChannelItem.ChangeCommentsDiff);
                        dr.Cells[7].Style.Font = style.font;
                        dr.Cells[7].Style.ForeColor = style.color;
                        dr.Cells[7].Value = AppGlobals.SetToMillion(listChannelItem.ChangeComments);
                        dr.Cells[7].ToolTipText = "Today's Comment : " + listChannelItem.ChangeComments.ToString("#,##0");
                        dr.Cells[7].Tag = listChannelItem.ChangeComments;

                        dr.Cells[8].Value = AppGlobals.SetToMillion(listChannelItem.Views);
                        dr.Cells[8].Tag = listChannelItem.Views;
                        dr.Cells[8].ToolTipText = "Views : " + listChannelItem.Views.ToString("#,##0");
                        dr.Cells[9].Value = AppGlobals.SetToMillion(listChannelItem.ChangeViews);
                        dr.Cells[9].Tag = listChannelItem.ChangeViews;
                        style = AppGlobals.GetStyles(listChannelItem.ChangeViewsDiff);
                        dr.Cells[9].Style.Font = style.font;
                        dr.Cells[9].Style.ForeColor = style.color;
                        dr.Cells[9].ToolTipText = "Today's Views : " + listChannelItem.ChangeViews.ToString("#,##0");

                        dr.Cells[10].Value = AppGlobals.SetToMillion(listChannelItem.Subscriber);
                        dr.Cells[10].Tag = listChannelItem.Subscriber;
                        dr.Cells[10].ToolTipText = "Subscribers : " + listChannelItem.Subscriber.ToString("#,##0");
                        style = AppGlobals.GetStyles(listChannelItem.ChangeSubscriberDiff);
                        dr.Cells[11].Style.Font = style.font;
                        dr.Cells[11].Style.ForeColor = style.color;
                        dr.Cells[11].Value = AppGlobals.SetToMillion(listChannelItem.ChangeSubscriber);
                        dr.Cells[11].Tag = listChannelItem.ChangeSubscriber;
                        dr.Cells[11].ToolTipText = "Today's Subscribers : " + listChannelItem.ChangeSubscriber.ToString("#,##0");
                    }
                    else
                    {
                        dr.Cells[0].Value = listChannelItem.ID;
                        dr.Cells[2].Value = listChannelItem.URL;
                        dr.Cells[2].ToolTipText = "Channel URL: https://www.youtube.com/channel/" + listChannelItem.URL;
                        dr.Cells[2].Tag = listChannelItem.URL;
                        dr.Cells[3].Value = listChannelItem.Title;
                        dr.Cells[3].Tag = listChannelItem.Title;
                        dr.Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dr.Cells[3].ToolTipText = "Channel Name: " + listChannelItem.Title;

                        dr.Cells[4].Value = AppGlobals.SetToMillion(listChannelItem.TotalVideo);
                        dr.Cells[4].Tag = listChannelItem.TotalVideo;
                        dr.Cells[4].ToolTipText = "Videos : " + listChannelItem.TotalVideo.ToString("#,##0");
                        // The style variable is declared again here because the one in the other
                        // branch is out of scope.
                        AppGlobals.SetFontStyle style = AppGlobals.GetStyles(listChannelItem.ChangeVideosDiff);
                        dr.Cells[5].Style.Font = style.font;
                        dr.Cells[5].Style.ForeColor = style.color;
                        dr.Cells[5].Value = AppGlobals.SetToMillion(listChannelItem.ChangeVideos);
                        dr.Cells[5].ToolTipText = "Latest Videos : " + listChannelItem.ChangeVideos.ToString("#,##0");
                        dr.Cells[5].Tag = listChannelItem.ChangeVideos;

                        dr.Cells[6].Value = AppGlobals.SetToMillion(listChannelItem.TotalComments);
                        dr.Cells[6].ToolTipText = "Comments : " + listChannelItem.TotalComments.ToString("#,##0");
                        dr.Cells[6].Tag = listChannelItem.TotalComments;
                        dr.Cells[7].Value = AppGlobals.SetToMillion(listChannelItem.ChangeComments);
                        dr.Cells[7].ToolTipText = "Today's Comment : " + listChannelItem.ChangeComments.ToString("#,##0");
                        dr.Cells[7].Tag = listChannelItem.ChangeComments;
                        // In this branch the comments-change style is applied after the value is
                        // set, while the account branch sets it before. Both branches style the
                        // same column 7.
                        style = AppGlobals.GetStyles(listChannelItem.ChangeCommentsDiff);
                        dr.Cells[7].Style.Font = style.font;
                        dr.Cells[7].Style.ForeColor = style.color;

                        dr.Cells[8].Value = AppGlobals.SetToMillion(listChannelItem.Views);
                        dr.Cells[8].Tag = listChannelItem.Views;
                        dr.Cells[8].ToolTipText = "Views : " + listChannelItem.Views.ToString("#,##0");
                        dr.Cells[9].Value = AppGlobals.SetToMillion(listChannelItem.ChangeViews);
                        dr.Cells[9].Tag = listChannelItem.ChangeViews;
                        style = AppGlobals.GetStyles(listChannelItem.ChangeViewsDiff);
                        dr.Cells[9].Style.Font = style.font;
                        dr.Cells[9].Style.ForeColor = style.color;
                        dr.Cells[9].ToolTipText = "Today's Views : " + listChannelItem.ChangeViews.ToString("#,##0");

                        dr.Cells[10].Value = AppGlobals.SetToMillion(listChannelItem.Subscriber);
                        dr.Cells[10].Tag = listChannelItem.Subscriber;
                        dr.Cells[10].ToolTipText = "Subscribers : " + listChannelItem.Subscriber.ToString("#,##0");
                        style = AppGlobals.GetStyles(listChannelItem.ChangeSubscriberDiff);
                        dr.Cells[11].Style.Font = style.font;
                        dr.Cells[11].Style.ForeColor = style.color;
                        dr.Cells[11].Value = AppGlobals.SetToMillion(listChannelItem.ChangeSubscriber);
                        dr.Cells[11].Tag = listChannelItem.ChangeSubscriber;
                        dr.Cells[11].ToolTipText = "Today's Subscribers : " + listChannelItem.ChangeSubscriber.ToString("#,##0");
                    }

                    ComChannelGrid.Rows.Add(dr);
                    index++;
                }
            }
            else
            {
                // The loop runs once and puts one placeholder row in the grid, with "No Channels
                // Found" in every column, so the selection code below always has a row to select.
                for (int i = 0; i < 1; i++)
                {
                    DataGridViewRow dr = (DataGridViewRow)ComChannelGrid.Rows[i].Clone();
                    for (int j = 0; j < ComChannelGrid.ColumnCount; j++)
                    {
                        dr.Cells[j].Value = "No Channels Found";
                    }
                    ComChannelGrid.Rows.Add(dr);
                }
            }
            // Turning this off removes the placeholder row, leaving only the rows added above.
            this.ComChannelGrid.AllowUserToAddRows = false;
            this.ComChannelGrid.Columns[3].Width = 200;

            this.ComChannelGrid.ClearSelection();
            // Restores the previously selected grid row. When the grid now has fewer rows, the
            // index is clamped to the last row, and that clamped value is stored for the next
            // rebuild.
            if (ComChannelGrid.Rows.Count > _lastChannelindex)
            {
                ComChannelGrid.Rows[_lastChannelindex].Selected = true;
            }
            else
            {
                _lastChannelindex = ComChannelGrid.Rows.Count - 1;
                ComChannelGrid.Rows[_lastChannelindex].Selected = true;
            }
        }

        /// <summary>
        /// Fills one chart with per-day points for the account channel and for the competitors
        /// chosen by channelTitle, which is either "All" or a title.
        /// </summary>
        private void BindChannelChartData(System.Windows.Forms.DataVisualization.Charting.Chart chart, ChannelManager.ChannelType channeltype, string channelTitle, int days)
        {
            // Moves the video-view period combo into panelVideoViewTime each time any channel
            // chart is drawn.
            panelVideoViewTime.Controls.Add(this.cmbVideoView);
            int count;
            List<string> alreadyAdded = new List<string>();
            // A one-day range is widened to two days before the fetch, so GetChannelsChart never
            // receives 1 from this method.
            if (days == 1)
            {
                days = days + 1;
            }
            List<Trackster.ChannelManager.Chart> channelCharts = ChannelManager.GetChannelsChart(days);

            // count first serves as the "any channels at all" test. Inside the loop it is
            // overwritten with each channel's point count.
            count = channelCharts.Count;
            chart.Series.Clear();
            if (count > 0)
            {
                for (int i = 0; i < channelCharts.Count; i++)
                {
                    // Points are sorted by Date in ascending order, so each series gets its points
                    // in date order. x is the OLE Automation date and y is the change value for
                    // the chosen metric.
                    List<ChannelManager.Rank> ranks = channelCharts[i].Rank.OrderBy(x => x.Date).ToList();
                    if (ranks != null && ranks.Count > 0)
                    {
                        // count now holds this channel's point count, and that is the value
                        // CreateChartSeries receives.
                        count = ranks.Count;
                        // alreadyAdded records only competitor titles, so a competitor title that
                        // appears more than once in channelCharts gets one series. Its points from
                        // every occurrence still go into that series.
                        if (!alreadyAdded.Exists(x => x == channelCharts[i].Title))
                        {
                            if (channelCharts[i].Owner == ChannelManager.Owner.Self)
                            {
                                // The " (You)" suffix is part of the series name, so the account's
                                // CreateChartSeries calls below must append the same suffix.
                                chart.Series.Add(channelCharts[i].Title + " (You)");
                            }
                            else
                            {
                                // channelTitle is the competitor combo's display text, so channels are
                                // matched by title. "All" selects every competitor.
                                if (channelCharts[i].Title == channelTitle)
                                {
                                    chart.Series.Add(channelCharts[i].Title);
                                    alreadyAdded.Add(channelCharts[i].Title);
                                }
                                else if (channelTitle == "All")
                                {
                                    chart.Series.Add(channelCharts[i].Title);
                                    alreadyAdded.Add(channelCharts[i].Title);
                                }
                            }
                        }
                        // The account's points are always drawn, in red with the flag true. A
                        // competitor's points are drawn, in blue with the flag false, only when
                        // "All" is selected or its title matches channelTitle. Any channel type
                        // other than Views, Subscriber or Comment adds no points.
                        for (int j = 0; j < ranks.Count; j++)
                        {
                            if (channelCharts[i].Owner == ChannelManager.Owner.Self)
                            {
                                if (channeltype == ChannelManager.ChannelType.Views)
                                {
                                    ChartHandler.CreateChartSeries(chart, channelCharts[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Views", ranks[j].Date.ToOADate(), ranks[j].ChangeViews, 2, count, channelTitle, true);
                                }
                                else if (channeltype == ChannelManager.ChannelType.Subscriber)
                                {
                                    ChartHandler.CreateChartSeries(chart, channelCharts[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Subscribers", ranks[j].Date.ToOADate(), ranks[j].ChangeSubscriber, 2, count, channelTitle, true);
                                }
                                else if (channeltype == ChannelManager.ChannelType.Comment)
                                {
                                    ChartHandler.CreateChartSeries(chart, channelCharts[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Comments", ranks[j].Date.ToOADate(), ranks[j].ChangeComments, 2, count, channelTitle, true);
                                }
                            }
                            else
                            {
                                if (channelTitle == "All")
                                {
                                    if (channeltype == ChannelManager.ChannelType.Views)
                                    {
                                        ChartHandler.CreateChartSeries(chart, channelCharts[i].Title, Color.FromArgb(25, 123, 206), "Views", ranks[j].Date.ToOADate(), ranks[j].ChangeViews, 1, count, channelTitle, false);
                                    }
                                    else if (channeltype == ChannelManager.ChannelType.Subscriber)
                                    {
                                        ChartHandler.CreateChartSeries(chart, channelCharts[i].Title, Color.FromArgb(25, 123, 206), "Subscribers", ranks[j].Date.ToOADate(), ranks[j].ChangeSubscriber, 1, count, channelTitle, false);
                                    }
                                    else if (channeltype == ChannelManager.ChannelType.Comment)
                                    {
                                        ChartHandler.CreateChartSeries(chart, channelCharts[i].Title, Color.FromArgb(25, 123, 206), "Comments", ranks[j].Date.ToOADate(), ranks[j].ChangeComments, 1, count, channelTitle, false);
                                    }
                                }

                                else if (channelCharts[i].Title == channelTitle)
                                {
                                    if (channeltype == ChannelManager.ChannelType.Views)
                                    {
                                        ChartHandler.CreateChartSeries(chart, channelCharts[i].Title, Color.FromArgb(25, 123, 206), "Views", ranks[j].Date.ToOADate(), ranks[j].ChangeViews, 1, count, channelTitle, false);
                                    }
                                    else if (channeltype == ChannelManager.ChannelType.Subscriber)
                                    {
                                        ChartHandler.CreateChartSeries(chart, channelCharts[i].Title, Color.FromArgb(25, 123, 206), "Subscribers", ranks[j].Date.ToOADate(), ranks[j].ChangeSubscriber, 1, count, channelTitle, false);
                                    }
                                    else if (channeltype == ChannelManager.ChannelType.Comment)
                                    {
                                        ChartHandler.CreateChartSeries(chart, channelCharts[i].Title, Color.FromArgb(25, 123, 206), "Comments", ranks[j].Date.ToOADate(), ranks[j].ChangeComments, 1, count, channelTitle, false);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // If a channel has no rank data, a "Data not Found" series with a single
                        // point built from fixed arguments is added, and the method returns at
                        // once. Channels after this one are not drawn, but series added for
                        // earlier ones stay on the chart.
                        System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                        series.Name = "Data not Found";
                        chart.Series.Add(series);
                        ChartHandler.CreateChartSeries(chart, series.Name, Color.FromArgb(239, 63, 32), series.Name, 0, 10, 5, 1, series.Name, false);
                        return;
                    }
                }
                return;
            }

            // This point is reached only when GetChannelsChart returned an empty list. The chart
            // then shows just the "Data not Found" series.
            System.Windows.Forms.DataVisualization.Charting.Series noDataSeries = new System.Windows.Forms.DataVisualization.Charting.Series();
            noDataSeries.Name = "Data not Found";
            chart.Series.Add(noDataSeries);
            ChartHandler.CreateChartSeries(chart, noDataSeries.Name, Color.FromArgb(239, 63, 32), noDataSeries.Name, 0, 10, 5, 1, noDataSeries.Name, false);
        }

        /// <summary>
        /// When the chart page changes, the chart for the new page is drawn first, and then the
        /// panels are rebuilt.
        /// </summary>
        private void TABChannelChart_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.setChannelChart();
            this.BindChannelPanels();
        }

        /// <summary>
        /// The index is stored before the redraw so that BindChannelTab can put the user's
        /// competitor choice back after a later RefreshData.
        /// </summary>
        private void cmbCompatitorChannelURL_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            _lastChannelComboindex = this.cmbCompatitorChannelURL.SelectedIndex;
            this.setChannelChart();
        }

        /// <summary>
        /// Each period combo redraws through setChannelChart. That method reads only the combo that
        /// belongs to the visible page, so changing a combo on a hidden page has no visible effect
        /// until its page is shown.
        /// </summary>
        private void cmbChannelView_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setChannelChart();
        }

        private void cmbChannelSubscriber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setChannelChart();
        }

        private void cmbChannelComment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setChannelChart();
        }

        /// <summary>
        /// Both the "All" row (id 0) and the "No Channel Found" item (null value) resolve to 0, so
        /// neither can be deleted. The user gets a message instead of the confirmation.
        /// </summary>
        private void btnDeleteChannel_Click(object sender, EventArgs e)
        {
            int channelId = 0;
            if (this.cmbCompatitorChannelURL.Items.Count > 0)
            {
                channelId = Convert.ToInt32(this.cmbCompatitorChannelURL.SelectedValue);
            }
            if (channelId == 0)
            {
                MessageBox.Show("Channel not found.", "Please select one channel from list", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (MessageBox.Show("Do you really want to Delete this channel ?", "Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The channel is deleted by id and the whole form is reloaded. BindChannelTab then
                // clamps _lastChannelComboindex if the combo has become shorter.
                ChannelManager.DeleteChannel(channelId);
                RefreshData();
            }
        }
        /// <summary>
        /// Picks the chart, metric, period combo and data panel that belong to the visible channel
        /// page. Any page other than views or subscribers is treated as the comments page. The
        /// chart and its panel both take the competitor combo's trimmed text as the filter.
        /// </summary>
        private void setChannelChart()
        {
            if (this.TABChannelChart.SelectedTab == this.TABChannelChart.TabPages["tbchannelviews"])
            {
                this.BindChannelChartData(this.chartChannelView, ChannelManager.ChannelType.Views, this.cmbCompatitorChannelURL.Text.Trim(), AppGlobals.SetToDaysForChannel(this.cmbChannelView.Text));
                this.BindKeywordDataPanel(panelchannelView, ComChannelGrid);
            }
            else if (this.TABChannelChart.SelectedTab == this.TABChannelChart.TabPages["tbchannelsubscriber"])
            {
                this.BindChannelChartData(this.chartChannelSubscriber, ChannelManager.ChannelType.Subscriber, this.cmbCompatitorChannelURL.Text.Trim(), AppGlobals.SetToDaysForChannel(this.cmbChannelSubscriber.Text));
                this.BindKeywordDataPanel(panelchannelSubscriber, ComChannelGrid);
            }
            else
            {
                this.BindChannelChartData(this.chartChannelComment, ChannelManager.ChannelType.Comment, this.cmbCompatitorChannelURL.Text.Trim(), AppGlobals.SetToDaysForChannel(this.cmbChannelComment.Text));
                this.BindKeywordDataPanel(panelchannelcomment, ComChannelGrid);
            }
        }

        /// <summary>
        /// Mirrors the menu item's Checked state onto LeftPanel visibility. The visibility follows
        /// the value Checked has when the click handler runs.
        /// </summary>
        private void leftPanelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (leftPanelToolStripMenuItem.Checked)
            {
                LeftPanel.Visible = true;
            }
            else
            {
                LeftPanel.Visible = false;
            }
        }

        /// <summary>
        /// Rebinds the newly selected competitor tab only while PanelCompetitor is visible, so
        /// switching tabs on a hidden panel does not query the managers. Any page that is neither
        /// channel nor video is bound as the keyword tab.
        /// </summary>
        private void CompatitorTab_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.PanelCompetitor.Visible)
            {
                if (this.CompatitorTab.SelectedTab == this.CompatitorTab.TabPages["tbchannel"])
                {
                    this.BindChannelTab();
                }
                else if (this.CompatitorTab.SelectedTab == this.CompatitorTab.TabPages["tbvideo"])
                {
                    this.BindVideoCompetitorTAB();
                }
                else
                {
                    this.BindKeywordCompetitorTab();
                }
            }
        }

        /// <summary>
        /// Close raises FormClosing, which runs Main_FormClosing and saves the user settings before
        /// Application.Exit ends the message loop.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you really want to exit TubeAmplify ?", "TubeAmplify", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                this.Close();
                Application.Exit();
            }
        }

        /// <summary>
        /// The suggestion dialog is stored in AppGlobals.SuggestCompetitor, and the form reloads
        /// only when it returns OK.
        /// </summary>
        private void btnSuggestedCompetitor_Click(object sender, EventArgs e)
        {
            AppGlobals.SuggestCompetitor = new SuggestCompetitor();
            if (AppGlobals.SuggestCompetitor.ShowDialog(this) == DialogResult.OK)
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// The result of this dialog is not checked, and no reload follows it.
        /// </summary>
        private void btnSuggestKeyword_Click(object sender, EventArgs e)
        {
            AppGlobals.SuggestKeyword = new SuggestKeyword();
            AppGlobals.SuggestKeyword.ShowDialog(this);
        }

        private void btnAddKeyword_Click(object sender, EventArgs e)
        {
            AppGlobals.AddKeyword = new AddKeyword();
            AppGlobals.AddKeyword.ShowDialog(this);
        }

        /// <summary>
        /// This dialog lives only in a local variable, unlike the other dialogs, which are stored
        /// in AppGlobals. The form reloads when it returns OK.
        /// </summary>
        private void btnAddCompetitor_Click(object sender, EventArgs e)
        {
            AddCompetitorChannel dialog = new AddCompetitorChannel();
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// Saves the user settings whenever the form closes, whether through btnExit or any other
        /// way of closing it.
        /// </summary>
        private void Main_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveUserSetting();
        }

        private void windowToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
    }
}
