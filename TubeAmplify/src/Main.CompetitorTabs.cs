/*
 * Event handlers and helpers on the main form for the keyword and video competitor tabs: they add
 * or remove the user's keyword, own video, competitor videos and regions through modal dialogs,
 * then fill the video comparison grid and draw the video chart. Most handlers read the selected
 * values of the keyword and video combo boxes and act only when the id is positive.
 * Convert.ToInt32 turns a null SelectedValue into 0, so an empty combo falls into the same branch
 * as an invalid id. After a manager call changes stored data, the handlers call RefreshData so the
 * combos and grids are bound again from storage. Saved selection indexes (_lastKeywordComboindex,
 * _lastVideoindex, _lastParentVideoComboindex, _lastVideoComboindex) are kept in form fields so
 * each rebind can restore the previous selection. The dialogs are stored in AppGlobals.AddVideo
 * and AppGlobals.AddRegion before they are shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;

using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Trackster;

namespace TubeAmplify
{
    public partial class Main : Form
    {
        /// <summary>
        /// Adds the user's own video for the selected keyword. It needs a keyword in cmbKeywordtext
        /// and no video already in cmbKeywordVideo. Unlike the other add handlers it does not check
        /// the dialog result: it always rebinds the video combo and refreshes once the dialog
        /// closes.
        /// </summary>
        private void btnAddUserVideo_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when the keyword combo has no bound items, for example before
            // any keyword has been added.
            if (cmbKeywordtext.SelectedValue != null )
            {
                // The index is saved before the dialog opens so BindKeywordVideoCombo can put the
                // keyword combo back on the same item afterwards.
                _lastKeywordComboindex = cmbKeywordtext.SelectedIndex;
                int keywordid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
                if (keywordid > 0)
                {
                    // Each keyword can have only one own video, so a value already in
                    // cmbKeywordVideo means that video exists and the dialog is not opened.
                    if (cmbKeywordVideo.SelectedValue == null)
                    {
                        // In AddVideo mode the dialog gets the keyword id as its second argument
                        // and 0 as its third.
                        AppGlobals.AddVideo = new AddVideo(AddVideo.Work.AddVideo, keywordid, 0);
                        AppGlobals.AddVideo.ShowDialog(this);
                        // The keyword is read again from KeywordManager after the dialog closes,
                        // so the combo is bound to the VideoID the keyword holds now and not to
                        // the value from before the dialog.
                        int parentid = KeywordManager.GetKeyword(KeywordManager.KeywordBy.ID, keywordid).VideoID;
                        // Binds cmbKeywordVideo to the user's own videos (Owner.Self) under that
                        // parent id, and hands over the keyword combo and its saved index so that
                        // selection is kept.
                        ComboBoxHandler.BindKeywordVideoCombo(cmbKeywordVideo, 0, parentid, VideoManager.Owner.Self, cmbKeywordtext, _lastKeywordComboindex);
                        RefreshData();
                    }
                    else
                    {
                        MessageBox.Show("You can only add one video for each keyword.", "Video not Added", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                else
                {
                    MessageBox.Show("Please select your video.", "Select Video", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please add your keyword first.", "Select Keyword", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Adds a competitor video under the user's own video for the selected keyword. Both combos
        /// must have a selection, and the data is refreshed only when the dialog returns OK.
        /// </summary>
        private void btnAddCompVideo_Click(object sender, EventArgs e)
        {
            if (cmbKeywordVideo.SelectedValue != null && cmbKeywordtext.SelectedValue != null)
            {
                _lastKeywordComboindex = cmbKeywordtext.SelectedIndex;
                // The own video's id from cmbKeywordVideo becomes the parent of the competitor
                // video added by the dialog.
                int parentid = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
                if (parentid > 0)
                {
                    int keywordid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
                    // If the keyword id is not positive, nothing happens and no message is shown.
                    if (keywordid > 0)
                    {
                        // In competitor mode the dialog gets the parent video id and the keyword
                        // id, in that order.
                        AppGlobals.AddVideo = new AddVideo(AddVideo.Work.AddCompetitorVideo, parentid, keywordid);
                        AppGlobals.AddVideo.SetText("Add your Competitor's Video", "Add your competitor's Video for comparison");
                        if (AppGlobals.AddVideo.ShowDialog(this) == DialogResult.OK)
                        {
                            RefreshData();
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Please select your video.", "Select Video", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            else
            {
                MessageBox.Show("Please add your video first.", "Add your Video", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Opens the region dialog with the account id and a list copy of the regions already
        /// loaded. When it returns OK, the region dictionary is reloaded for the account before
        /// RefreshData runs, so the refresh sees the regions the dialog saved.
        /// </summary>
        private void btnAddRegion_Click(object sender, EventArgs e)
        {
            AppGlobals.AddRegion = new AddRegion(AppGlobals.Account.Id, AppGlobals.dctregion.Values.ToList());
            if (AppGlobals.AddRegion.ShowDialog(this) == DialogResult.OK)
            {
                AppGlobals.dctregion = RegionManager.GetRegionCollectionByAccount(AppGlobals.Account.Id);
                RefreshData();
            }
        }

        /// <summary>
        /// Opens the dialog in keyword mode. On OK only the keyword combo is rebound, using the
        /// index saved before the dialog opened; RefreshData is not called here.
        /// </summary>
        private void btnAddUserKeyword_Click(object sender, EventArgs e)
        {
            _lastKeywordComboindex = cmbKeywordtext.SelectedIndex;
            AppGlobals.AddVideo = new AddVideo(AddVideo.Work.AddKeyword);
            AppGlobals.AddVideo.SetText("Add new  Keyword", "You can add a keyword over here and monitor how your videos rank for it.");
            if (AppGlobals.AddVideo.ShowDialog(this) == DialogResult.OK)
            {
                ComboBoxHandler.BindKeywordCombo(cmbKeywordtext, _lastKeywordComboindex);
            }
        }

        /// <summary>
        /// Deletes the selected keyword after the user confirms. It also deletes the keyword's own
        /// video when one is selected, then refreshes.
        /// </summary>
        private void btnDeleteKeyword_Click(object sender, EventArgs e)
        {
            // With no keyword selected, SelectedValue is null and converts to 0, so the else
            // branch shows the "no keywords" message.
            int keywordid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
            if (keywordid > 0)
            {
                if (MessageBox.Show("Remove (" + cmbKeywordtext.Text + ") keyword from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Chooses which keyword to select after the removal. If the deleted item was
                    // not the first, the selection moves one item up: with 3 items and index 2
                    // selected, the saved index becomes 1. If it was the first item, or the only
                    // one, the saved index becomes 0.
                    _lastKeywordComboindex = cmbKeywordtext.SelectedIndex;
                    if (cmbKeywordtext.Items.Count > 1 && _lastKeywordComboindex > 0)
                    {
                        _lastKeywordComboindex = _lastKeywordComboindex - 1;
                    }
                    else
                    {
                        _lastKeywordComboindex = 0;
                    }

                    KeywordManager.DeleteKeyword(keywordid);
                    // cmbKeywordVideo has not been rebound yet, so it still holds the deleted
                    // keyword's own video. That video and its child videos are removed next.
                    int parentvideoid = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
                    if (parentvideoid > 0)
                    {
                        VideoManager.DeleteParentChildVideo(parentvideoid);
                    }

                    RefreshData();
                }
            }
            else
            {
                MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Removes the user's own video from the selected keyword after confirmation. The keyword
        /// is unlinked first, then the video record is deleted.
        /// </summary>
        private void btnDeleteUserVideo_Click(object sender, EventArgs e)
        {
            // When no keyword has a row, the grid's first row carries the placeholder text, which
            // is detected here by its exact string. The grid's binding always leaves one row.
            if (ComkeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (ComkeywordGrid.Rows[0].Cells[1].Value?.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }
            // A null or empty selection converts to 0, so nothing happens when no own video is
            // selected.
            int keywordVideoID = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
            if (keywordVideoID > 0)
            {

                if (MessageBox.Show("Remove (" + cmbKeywordVideo.Text + ") video from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {

                    int keywordid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
                    // The keyword's VideoID is set to 0 before the video is deleted, so the
                    // keyword no longer points at a video that no longer exists. This also allows
                    // btnAddUserVideo_Click to add a new one.
                    KeywordManager.UpdateVideoID(new KeywordManager.Keyword { ID = keywordid, VideoID = 0 });
                    VideoManager.DeleteParentChildVideo(keywordVideoID);
                    RefreshData();

                }
            }
        }

        /// <summary>
        /// Removes the selected competitor video after confirmation. Its link to the current
        /// keyword is deleted, then the video itself. A non-positive id does nothing and shows no
        /// message.
        /// </summary>
        private void btnDeleteCompetitorVideo_Click(object sender, EventArgs e)
        {
            int keywordCompVideoID = Convert.ToInt32(cmbKeywordComVideoURL.SelectedValue);

            if (keywordCompVideoID > 0)
            {
                if (MessageBox.Show("Remove (" + cmbKeywordComVideoURL.Text + ") video from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // This overload of DeleteKeyword takes the competitor video id and the keyword
                    // id from cmbKeywordtext.
                    KeywordManager.DeleteKeyword(keywordCompVideoID, Convert.ToInt32(cmbKeywordtext.SelectedValue));
                    VideoManager.DeleteParentChildVideo(keywordCompVideoID);
                    RefreshData();
                }
            }
        }
        /// <summary>
        /// Runs exactly the same steps as btnAddRegion_Click: the same AddRegion dialog with the
        /// same arguments, then the same reload and refresh on OK.
        /// </summary>
        private void btnDeleteRegion_Click(object sender, EventArgs e)
        {

            AppGlobals.AddRegion = new AddRegion(AppGlobals.Account.Id, AppGlobals.dctregion.Values.ToList());
            if (AppGlobals.AddRegion.ShowDialog(this) == DialogResult.OK)
            {
                AppGlobals.dctregion = RegionManager.GetRegionCollectionByAccount(AppGlobals.Account.Id);
                RefreshData();
            }
        }

        /// <summary>
        /// Sets the status strip to a running state: the progress bar changes to marquee style and
        /// the labels show the ranking check. It then calls RefreshDataFromYoutube three times in a
        /// fixed order: keywords, keywords with regions, then videos.
        /// </summary>
        private void btnUpdateKeyword_Click(object sender, EventArgs e)
        {
            toolStripStatusLabel2.Text = "";
            toolStripStatusLabel3.Text = "Status : Check Keywords ranking";
            toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            toolStripStatusLabel1.Text = "Check Keywords ranking";

            RefreshDataFromYoutube(Task.Runner.Keyword);
            RefreshDataFromYoutube(Task.Runner.KeywodUpdateWitRegions);
            RefreshDataFromYoutube(Task.Runner.Video);
        }
        /// <summary>
        /// When the chart tab changes, the keyword chart is redrawn for the own video in
        /// cmbKeywordVideo and the keyword panels are bound again.
        /// </summary>
        private void TabKeywordChart_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A null selection converts to 0, and that 0 is passed on to setKeywordChart
            // unchanged.
            int keywordvideoid = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
            setKeywordChart(keywordvideoid);
            BindComKeywordPanels();

        }
        /// <summary>
        /// Runs when the user commits a new keyword. The video combos are bound for that keyword
        /// first, then the competitor grid is loaded, then the chart is drawn.
        /// </summary>
        private void cmbKeywordtext_SelectionChangeCommitted(object sender, EventArgs e)
        {
            _lastKeywordComboindex = cmbKeywordtext.SelectedIndex;
            int keywordid = Convert.ToInt32(cmbKeywordtext.SelectedValue);
            if (keywordid > 0)
            {
                // BindCombo must run before cmbKeywordVideo is read further down, because it
                // rebinds that combo for the new keyword.
                BindCombo(Convert.ToInt32(cmbKeywordtext.SelectedValue));
                // The keyword id is passed as both the id and the parent argument.
                LoadKeyWordCompetitorGrid(KeywordManager.Owner.Competitor, keywordid, keywordid);
                int keywordvideoid = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
                setKeywordChart(keywordvideoid);
            }
        }
        /// <summary>
        /// The chart is redrawn from the own video selected in cmbKeywordVideo, not from the
        /// competitor combo that raised the event. Nothing happens when no own video is selected.
        /// </summary>
        private void cmbKeywordComVideoURL_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int keywordvideoid = Convert.ToInt32(cmbKeywordVideo.SelectedValue);
            if (keywordvideoid > 0)
            {
                setKeywordChart(keywordvideoid);
            }
        }
        private void cmbKeywordRegion_SelectionChangeCommitted(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Rebuilds the video competitor tab in this order: video combo, grid, competitor combo,
        /// panels, chart. Each step uses the video id that the first combo holds after it has been
        /// bound.
        /// </summary>
        private void BindVideoCompetitorTAB()
        {
            TabChartVideo.BringToFront();

            // The all-video combo is bound with the saved index, so the previously chosen video
            // stays selected when it still exists.
            ComboBoxHandler.BindAllVideoCombo(cmbvideoList, _lastParentVideoComboindex);
            ComVideoGrid.Rows.Clear();
            ComVideoGrid.Refresh();

            int videoId = Convert.ToInt32(cmbvideoList.SelectedValue);
            // The same id is passed as both VideoID and parentid. When it is 0, no video is
            // fetched and the grid shows its placeholder row.
            LoadVideoCompetitorGrid(VideoManager.Owner.Competitor, videoId, videoId);
            if (videoId > 0)
            {
                ComboBoxHandler.BindCompetitionVideoTabCombo(cmbCompetitorVideoList, videoId, 0, VideoManager.Owner.Competitor, _lastVideoComboindex);
            }
            else
            {
                // DataSource must be cleared before the items are changed: a data-bound ComboBox
                // does not allow its Items collection to be modified directly.
                cmbCompetitorVideoList.DataSource = null;
                cmbCompetitorVideoList.Items.Clear();
                // With no video selected, the competitor combo shows one placeholder item, which
                // is selected so the combo does not appear empty.
                cmbCompetitorVideoList.Items.Add("No Video found");
                cmbCompetitorVideoList.SelectedIndex = 0;

            }

            BindVideoPanels();

            setVideoChart();
        }


        /// <summary>
        /// Fills ComVideoGrid with the video given by VideoID followed by its competitor videos.
        /// Each row is cloned from a template row so it has the grid's column layout. An empty
        /// result gets a single placeholder row, and the previously selected row is selected again
        /// afterwards.
        /// </summary>
        private void LoadVideoCompetitorGrid(VideoManager.Owner type, int VideoID, int parentid)
        {

            ComVideoGrid.AutoGenerateColumns = false;
            ComVideoGrid.Rows.Clear();
            // With AllowUserToAddRows on, the grid keeps an empty new row at the end. Added rows
            // are inserted in front of it, so after i rows have been added the new row sits at
            // index i. Rows[i] below is therefore always that template row: after two adds,
            // Rows[2] is the new row.
            ComVideoGrid.AllowUserToAddRows = true;
            ComVideoGrid.Refresh();

            int i = 0;
            List<VideoManager.Video> videos = new List<VideoManager.Video>();
            if (VideoID > 0)
            {
                // The video itself comes first in the list, so it gets the top row.
                videos.Add(VideoManager.GetVideoTab(VideoID));
            }
            if (parentid > 0)
            {
                // The competitor list is fetched by VideoID; parentid only decides whether the
                // fetch happens at all.
                List<VideoManager.Video> collection = VideoManager.GetVideosTabCollection(VideoManager.Owner.Competitor, VideoID);
                if (collection != null && collection.Count > 0)
                {
                    videos.AddRange(collection);
                }
            }
            if (videos != null && videos.Count > 0)
            {
                foreach (var value in videos)
                {
                    // Null entries are skipped without moving i, so i keeps pointing at the
                    // template row.
                    if (value != null)
                    {
                        DataGridViewRow row = (DataGridViewRow)ComVideoGrid.Rows[i].Clone();
                        // Rows for the user's own top-level video (owner Self, no parent) show the
                        // video id in column 1, with extra left padding. Every other video shows
                        // it in column 2. This is how the user's row and competitor rows are told
                        // apart.
                        if (value.owner == VideoManager.Owner.Self && value.ParentID == 0)
                        {
                            row.Cells[0].Value = value.ID;
                            row.Cells[1].Value = value.VideoID;
                            row.Cells[1].Tag = value.VideoID;
                            row.Cells[1].Style.Padding = new Padding(10, 0, 0, 0);
                            row.Cells[1].ToolTipText = "Video ID: " + value.VideoID;
                            row.Cells[3].Value = value.ChannelTitle;
                            row.Cells[3].Tag = value.ChannelTitle;
                            row.Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[3].ToolTipText = "Channel Title: " + value.ChannelTitle;
                            row.Cells[4].Value = value.Title;
                            row.Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[4].Tag = value.Title;
                            row.Cells[4].ToolTipText = "Title: " + value.Title;
                            row.Cells[5].Value = value.PublishAt;
                            row.Cells[5].Tag = value.PublishAt;
                            row.Cells[5].ToolTipText = "Add on: " + value.PublishAt.ToString();
                            // The count columns (6 to 13) show the short form from SetToMillion
                            // and keep the exact number in Tag. The tooltip shows the exact number
                            // with thousands separators: a ViewCount of 1234567 reads "Views :
                            // 1,234,567".
                            row.Cells[6].Value = AppGlobals.SetToMillion(value.ViewCount);
                            row.Cells[6].Tag = value.ViewCount;
                            row.Cells[6].ToolTipText = "Views : " + value.ViewCount.ToString("#,##0");
                            row.Cells[7].Value = AppGlobals.SetToMillion(value.ChangeViews);

                            // The "today" columns (7, 9, 11, 13) take their font and color from
                            // GetStyles, based on the matching Diff value, so each change is
                            // styled by its own difference.
                            var styles = AppGlobals.GetStyles(value.ChangeViewsDiff);
                            row.Cells[7].Style.Font = styles.font;
                            row.Cells[7].Style.ForeColor = styles.color;
                            row.Cells[7].Tag = value.ChangeViews;
                            row.Cells[7].ToolTipText = "Today's Views : " + value.ChangeViews.ToString("#,##0");
                            row.Cells[8].Value = AppGlobals.SetToMillion(value.NumLikes);
                            row.Cells[8].Tag = value.NumLikes;
                            row.Cells[8].ToolTipText = "Likes : " + value.NumLikes.ToString("#,##0");
                            row.Cells[9].Value = AppGlobals.SetToMillion(value.ChangeLikes);
                            row.Cells[9].Tag = value.ChangeLikes;
                            styles = AppGlobals.GetStyles(value.ChangeLikesDiff);
                            row.Cells[9].Style.Font = styles.font;
                            row.Cells[9].Style.ForeColor = styles.color;
                            row.Cells[9].ToolTipText = "Today;s Likes : " + value.ChangeLikes.ToString("#,##0");
                            row.Cells[10].Value = AppGlobals.SetToMillion(value.NumDislikes);
                            row.Cells[10].Tag = value.NumDislikes;
                            row.Cells[10].ToolTipText = "Dislikes : " + value.NumDislikes.ToString("#,##0");
                            styles = AppGlobals.GetStyles(value.ChangeDislikesDiff);
                            row.Cells[11].Style.Font = styles.font;
                            row.Cells[11].Style.ForeColor = styles.color;
                            row.Cells[11].Value = AppGlobals.SetToMillion(value.ChangeDislikes);
                            row.Cells[11].Tag = value.ChangeDislikes;
                            row.Cells[11].ToolTipText = "Today's : " + value.ChangeDislikes.ToString("#,##0");
                            row.Cells[12].Value = AppGlobals.SetToMillion(value.CommentCount);
                            row.Cells[12].Tag = value.CommentCount;
                            row.Cells[12].ToolTipText = "Comments : " + value.CommentCount.ToString("#,##0");
                            styles = AppGlobals.GetStyles(value.ChangeCommentsDiff);
                            row.Cells[13].Style.Font = styles.font;
                            row.Cells[13].Style.ForeColor = styles.color;
                            row.Cells[13].Value = AppGlobals.SetToMillion(value.ChangeComments);
                            row.Cells[13].Tag = value.ChangeComments;
                            row.Cells[13].ToolTipText = "Today's Comments : " + value.ChangeComments.ToString("#,##0");
                        }
                        else
                        {
                            // Competitor rows fill the same columns 3 to 13 in the same way as the
                            // own-video row. Column 1 stays empty and the video id goes in column
                            // 2.
                            row.Cells[0].Value = value.ID;
                            row.Cells[2].Value = value.VideoID;
                            row.Cells[2].Tag = value.VideoID;
                            row.Cells[2].ToolTipText = "Video ID: " + value.VideoID;
                            row.Cells[3].Value = value.ChannelTitle;
                            row.Cells[3].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[3].Tag = value.ChannelTitle;
                            row.Cells[3].ToolTipText = "Channel Title: " + value.ChannelTitle;
                            row.Cells[4].Value = value.Title;
                            row.Cells[4].Tag = value.Title;
                            row.Cells[4].ToolTipText = "Title: " + value.Title;
                            row.Cells[4].Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                            row.Cells[5].Value = value.PublishAt;
                            row.Cells[5].Tag = value.PublishAt;
                            row.Cells[5].ToolTipText = "Add on: " + value.PublishAt.ToString();
                            row.Cells[6].Value = AppGlobals.SetToMillion(value.ViewCount);
                            row.Cells[6].Tag = value.ViewCount;
                            row.Cells[6].ToolTipText = "Views : " + value.ViewCount.ToString("#,##0");
                            AppGlobals.SetFontStyle styles = AppGlobals.GetStyles(value.ChangeViewsDiff);
                            row.Cells[7].Style.Font = styles.font;
                            row.Cells[7].Style.ForeColor = styles.color;
                            row.Cells[7].Value = AppGlobals.SetToMillion(value.ChangeViews);
                            row.Cells[7].Tag = value.ChangeViews;
                            row.Cells[7].ToolTipText = "Today's Views : " + value.ChangeViews.ToString("#,##0");
                            row.Cells[8].Value = AppGlobals.SetToMillion(value.NumLikes);
                            row.Cells[8].Tag = value.NumLikes;
                            row.Cells[8].ToolTipText = "Likes : " + value.NumLikes.ToString("#,##0");
                            styles = AppGlobals.GetStyles(value.ChangeLikesDiff);
                            row.Cells[9].Style.Font = styles.font;
                            row.Cells[9].Style.ForeColor = styles.color;
                            row.Cells[9].Value = AppGlobals.SetToMillion(value.ChangeLikes);
                            row.Cells[9].Tag = value.ChangeLikes;
                            row.Cells[9].ToolTipText = "Today;s Likes : " + value.ChangeLikes.ToString("#,##0");
                            row.Cells[10].Value = AppGlobals.SetToMillion(value.NumDislikes);
                            row.Cells[10].Tag = value.NumDislikes;
                            row.Cells[10].ToolTipText = "Dislikes : " + value.NumDislikes.ToString("#,##0");
                            styles = AppGlobals.GetStyles(value.ChangeDislikesDiff);
                            row.Cells[11].Style.Font = styles.font;
                            row.Cells[11].Style.ForeColor = styles.color;
                            row.Cells[11].Value = AppGlobals.SetToMillion(value.ChangeDislikes);
                            row.Cells[11].Tag = value.ChangeDislikes;
                            row.Cells[11].ToolTipText = "Today's : " + value.ChangeDislikes.ToString("#,##0");
                            row.Cells[12].Value = AppGlobals.SetToMillion(value.CommentCount);
                            row.Cells[12].Tag = value.CommentCount;
                            row.Cells[12].ToolTipText = "Comments : " + value.CommentCount.ToString("#,##0");
                            styles = AppGlobals.GetStyles(value.ChangeCommentsDiff);
                            row.Cells[13].Style.Font = styles.font;
                            row.Cells[13].Style.ForeColor = styles.color;
                            row.Cells[13].Value = AppGlobals.SetToMillion(value.ChangeComments);
                            row.Cells[13].Tag = value.ChangeComments;
                            row.Cells[13].ToolTipText = "Today's Comments : " + value.ChangeComments.ToString("#,##0");
                        }
                        i++;
                        // Cloning does not attach the row to the grid; Add inserts it in front of
                        // the new row. i is increased in the line above so the next clone again
                        // comes from the template.
                        ComVideoGrid.Rows.Add(row);
                    }
                }
            }
            else
            {
                // The loop runs only once and writes "No videos found" into every column of a
                // single cloned row. btnDeleteUserVideo_Click tests the keyword grid for the same
                // kind of placeholder text.
                for (int j = 0; j < 1; ++j)
                {
                    DataGridViewRow row = (DataGridViewRow)ComVideoGrid.Rows[j].Clone();

                    for (int t = 0; t < ComVideoGrid.ColumnCount; t++)
                    {
                        row.Cells[t].Value = "No videos found";
                    }
                    ComVideoGrid.Rows.Add(row);

                }
            }
            // The channel and title columns are set to a fixed width after filling.
            ComVideoGrid.Columns[3].Width = 200;
            ComVideoGrid.Columns[4].Width = 200;

            // Turning AllowUserToAddRows off removes the template row, so only data rows or the
            // placeholder row remain.
            ComVideoGrid.AllowUserToAddRows = false;
            ComVideoGrid.ClearSelection();
            // The saved selection is restored when it is still in range. Otherwise it is clamped
            // to the last row and stored back: with 3 rows and a saved index of 5, row 2 is
            // selected and _lastVideoindex becomes 2.
            if (ComVideoGrid.Rows.Count > _lastVideoindex)
            {
                ComVideoGrid.Rows[_lastVideoindex].Selected = true;
            }
            else
            {
                _lastVideoindex = ComVideoGrid.Rows.Count - 1;
                ComVideoGrid.Rows[_lastVideoindex].Selected = true;
            }
        }
        /// <summary>
        /// Draws one metric for a video and its competitors. The series are rebuilt from ranking
        /// rows that are ordered by date. A missing id or an empty result produces a single "Data
        /// not Found" series instead.
        /// </summary>
        private void BindVideoChartData(Chart chart, VideoManager.VideoType videoType, int videoid, int parentid, string selectedVideo, int days)
        {

            // The old series are removed first, so switching between metrics or videos never
            // leaves earlier lines on the chart.
            chart.Series.Clear();
            // cmbVideoView is added to panelVideoViewTime here. Adding a control to a new
            // container removes it from its previous parent.
            panelVideoViewTime.Controls.Add(cmbVideoView);
            List<string> alreadyAdded = new List<string>();
            // A range of 1 day is widened to 2 before the query; every other value of days is
            // passed on unchanged.
            if (days == 1)
            {
                days = days + 1;
            }
            // The rows are sorted by Date ascending, so each series receives its points in time
            // order. count is the total number of rows and is passed to every CreateChartSeries
            // call.
            List<VideoManager.Rank> videoRanks = VideoManager.GetVideosTabChart(parentid, days, true).OrderBy(x => x.Date).ToList();
            int count = videoRanks.Count;

            if (count > 0 && videoid > 0 && parentid > 0)
            {
                for (int i = 0; i < videoRanks.Count; i++)
                {

                    // Series names must stay unique in a chart, so alreadyAdded records every
                    // name already added. The user's own video is suffixed " (You)" so it cannot
                    // share a name with a competitor of the same title.
                    if (videoRanks[i].VideoID == videoid && !alreadyAdded.Exists(x => x == videoRanks[i].Title + " (You)"))
                    {
                        chart.Series.Add(videoRanks[i].Title + " (You)");
                        alreadyAdded.Add(videoRanks[i].Title + " (You)");
                    }
                    // A series name is added for each row under the given parentid whose title
                    // matches selectedVideo, or for every such row when selectedVideo is "All".
                    // Each name is added only once.
                    if (videoRanks[i].parentid == parentid)
                    {
                        if (videoRanks[i].Title == selectedVideo)
                        {
                            if (!alreadyAdded.Exists(x => x == videoRanks[i].Title))
                            {
                                chart.Series.Add(videoRanks[i].Title);
                                alreadyAdded.Add(videoRanks[i].Title);
                            }
                        }
                        else if (selectedVideo == "All")
                        {
                            if (!alreadyAdded.Exists(x => x == videoRanks[i].Title))
                            {
                                chart.Series.Add(videoRanks[i].Title);
                                alreadyAdded.Add(videoRanks[i].Title);
                            }
                        }
                    }
                    // Points for the user's own video are plotted whatever selectedVideo is, under
                    // the " (You)" series and in its fixed color.
                    if (videoRanks[i].VideoID == videoid)
                    {
                        if (videoType == VideoManager.VideoType.Views)
                        {
                            ChartHandler.CreateChartSeries(chart, videoRanks[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Views", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeViews, 2, count, selectedVideo, true);
                        }
                        else if (videoType == VideoManager.VideoType.Like)
                        {
                            // Like points use the date part only, so they are placed at midnight;
                            // the other metrics keep the full Date including the time of day.
                            ChartHandler.CreateChartSeries(chart, videoRanks[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Likes", videoRanks[i].Date.Date.ToOADate(), videoRanks[i].ChangeLikes, 2, count, selectedVideo, true);
                        }
                        else if (videoType == VideoManager.VideoType.Comment)
                        {
                            ChartHandler.CreateChartSeries(chart, videoRanks[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Comments", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeComments, 2, count, selectedVideo, true);
                        }
                        else
                        {
                            ChartHandler.CreateChartSeries(chart, videoRanks[i].Title + " (You)", Color.FromArgb(255, 29, 35), "Dislikes", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeDislikes, 2, count, selectedVideo, true);
                        }
                    }
                    // Points for other videos are plotted only when their parent is the video
                    // passed in. With selectedVideo "All" every such video gets a line; otherwise only
                    // the one whose title equals selectedVideo does.
                    if (videoRanks[i].parentid == videoid)
                    {

                        if (selectedVideo == "All")
                        {
                            // Competitor points use a second fixed color and pass false as the
                            // last argument, where the own video passes true.
                            if (videoType == VideoManager.VideoType.Views)
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Views", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeViews, 1, count, selectedVideo, false);
                            }
                            else if (videoType == VideoManager.VideoType.Like)
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Likes", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeLikes, 1, count, selectedVideo, false);
                            }
                            else if (videoType == VideoManager.VideoType.Comment)
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Comments", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeComments, 1, count, selectedVideo, false);
                            }
                            else
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Dislikes", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeDislikes, 1, count, selectedVideo, false);
                            }
                        }
                        else if (videoRanks[i].Title == selectedVideo)
                        {
                            if (videoType == VideoManager.VideoType.Views)
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Views", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeViews, 1, count, selectedVideo, false);
                            }
                            else if (videoType == VideoManager.VideoType.Like)
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Likes", videoRanks[i].Date.Date.ToOADate(), videoRanks[i].ChangeLikes, 1, count, selectedVideo, false);
                            }
                            else if (videoType == VideoManager.VideoType.Comment)
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Comments", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeComments, 1, count, selectedVideo, false);
                            }
                            else
                            {
                                ChartHandler.CreateChartSeries(chart, videoRanks[i].Title, Color.FromArgb(25, 123, 206), "Dislikes", videoRanks[i].Date.ToOADate(), videoRanks[i].ChangeDislikes, 1, count, selectedVideo, false);
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch is also taken when ranking rows exist but videoid or parentid is not
                // positive.
                Series noResult = new Series();
                noResult.Name = "Data not Found";
                chart.Series.Add(noResult);
                // The placeholder series is given its own name as the series argument, the axis
                // label and the selection value.
                ChartHandler.CreateChartSeries(chart, noResult.Name, Color.FromArgb(239, 63, 32), noResult.Name, 0, 10, 5, 1, noResult.Name, false);
            }
        }
    }
}
