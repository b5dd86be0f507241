/*
 * Handles clicks and right-click menus for the main form's keyword, competitor keyword, competitor
 * video and competitor channel grids. Many keyword handlers first check whether row 0 holds
 * placeholder text such as "No Keywords found", which marks a grid with no real data, and stop
 * with a message if it does. Most handlers then act only on a single selected row. They build a
 * YouTube watch, channel or user address from an ID cell and open it with Process.Start, open a
 * details form keyed by the numeric ID in cell 0, or start a forced ranking check. The combo box
 * and tab change handlers redraw the video or keyword charts. The two grid mouse-click handlers
 * build a new ContextMenuStrip on each right click, dispose the previous one held in the shared
 * _gridMenu field, and on any other click rebind the data panels for the current chart tab.
 */
namespace TubeAmplify
{
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Trackster;
    using System.Windows.Forms.DataVisualization.Charting;
    using TubeAmplify.Forms;
    using TubeAmplify.Properties;

    public partial class Main : Form
    {
        private void OpenKeywordGridBrowser_Click(object sender, EventArgs e)
        {
            // When the project has no keywords, the grid shows a placeholder row whose second cell
            // reads "No Keywords found". Only row 0 is checked, so this test relies on the
            // placeholder always being the first row.
            if (this.KeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.KeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (this.KeywordGrid.SelectedRows.Count == 1)
            {
                // Unlike the competitor keyword handler below, this handler has no fallback cell.
                // The address always comes from cell 2.
                Process.Start("https://www.youtube.com/watch?v=" + this.KeywordGrid.SelectedRows[0].Cells[2].Value.ToString());
            }
        }
        
        /// <summary>
        /// Opens the video of the selected competitor keyword row on YouTube. It uses the same
        /// placeholder guard as the keyword grid, but it can take the video ID from either of two
        /// cells.
        /// </summary>
        private void OpenComkeywordGridBrowser_Click(object sender, EventArgs e)
        {
            if (this.ComkeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.ComkeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (this.ComkeywordGrid.SelectedRows.Count == 1)
            {
                // The selected row's cell 2 is also compared with the placeholder text, so
                // right-clicking the placeholder row itself opens nothing.
                if (this.ComkeywordGrid.SelectedRows[0].Cells[2].Value?.ToString() != "No Keywords found")
                {
                    // Cell 2 is preferred. When it is null or empty, the ID comes from cell 3, so
                    // a row with cell 2 empty and cell 3 "xyz" opens watch?v=xyz.
                    if (!string.IsNullOrEmpty(this.ComkeywordGrid.SelectedRows[0].Cells[2].Value?.ToString()))
                    {
                        Process.Start("https://www.youtube.com/watch?v=" + this.ComkeywordGrid.SelectedRows[0].Cells[2].Value.ToString());
                    }
                    else
                    {
                        Process.Start("https://www.youtube.com/watch?v=" + this.ComkeywordGrid.SelectedRows[0].Cells[3].Value.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Opens the ViewKeywordDetails form for the selected competitor keyword row, passing cell
        /// 0 converted to an int as the keyword ID.
        /// </summary>
        private void OpenComKeywordDetails_Click(object sender, EventArgs e)
        {
            if (this.ComkeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.ComkeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (this.ComkeywordGrid.SelectedRows.Count == 1)
            {
                // An empty or null cell 0 skips the form, so Convert.ToInt32 never runs on an
                // empty value here.
                if (!string.IsNullOrEmpty(this.ComkeywordGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                {
                    ViewKeywordDetails details = new ViewKeywordDetails(Convert.ToInt32(this.ComkeywordGrid.SelectedRows[0].Cells[0].Value));
                    // Show is used rather than ShowDialog, so the details window is modeless: the
                    // main form stays usable and several details windows can be open together.
                    details.Show();
                }
            }
        }

        /// <summary>
        /// Opens the selected competitor video on YouTube. It returns early whenever
        /// CheckIsNovideoTab reports true, before the selection is read.
        /// </summary>
        private void OpenComVideoGridBrowser_Click(object sender, EventArgs e)
        {
            if (CheckIsNovideoTab())
            {
                return;
            }

            if (this.ComVideoGrid.SelectedRows.Count == 1)
            {
                // Cell 1 is preferred and cell 2 is the fallback when cell 1 is null or empty.
                // This mirrors the two-cell choice in the competitor keyword handler, shifted one
                // column left.
                if (!string.IsNullOrEmpty(this.ComVideoGrid.SelectedRows[0].Cells[1].Value?.ToString()))
                {
                    Process.Start("https://www.youtube.com/watch?v=" + this.ComVideoGrid.SelectedRows[0].Cells[1].Value);
                }
                else
                {
                    Process.Start("https://www.youtube.com/watch?v=" + this.ComVideoGrid.SelectedRows[0].Cells[2].Value);
                }
            }
        }

        /// <summary>
        /// Opens the ViewVideoData form for the selected competitor video, using the int ID in cell
        /// 0. The same early return on CheckIsNovideoTab applies.
        /// </summary>
        private void ViewVideoDetails_Click(object sender, EventArgs e)
        {
            if (CheckIsNovideoTab())
            {
                return;
            }

            if (this.ComVideoGrid.SelectedRows.Count == 1)
            {
                if (!string.IsNullOrEmpty(this.ComVideoGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                {
                    ViewVideoData details = new ViewVideoData(Convert.ToInt32(this.ComVideoGrid.SelectedRows[0].Cells[0].Value));
                    details.Show();
                }
            }
        }

        /// <summary>
        /// Opens the selected competitor channel on YouTube. This handler has no row-0 guard; it
        /// checks only the selected row for the "No Channels Found" placeholder.
        /// </summary>
        private void OpenComChannelGridBrowser_Click(object sender, EventArgs e)
        {
            if (this.ComChannelGrid.SelectedRows.Count == 1)
            {
                if (this.ComChannelGrid.SelectedRows[0].Cells[1].Value?.ToString() != "No Channels Found")
                {
                    // The channel value comes from cell 1 if it is non-empty, otherwise from cell
                    // 2. The same "UC" prefix test is then applied to whichever cell was chosen.
                    if (!string.IsNullOrEmpty(this.ComChannelGrid.SelectedRows[0].Cells[1].Value?.ToString()))
                    {
                        if (this.ComChannelGrid.SelectedRows[0].Cells[1].Value.ToString().StartsWith("UC"))
                        {
                            Process.Start("https://www.youtube.com/channel/" + this.ComChannelGrid.SelectedRows[0].Cells[1].Value);
                        }
                        else
                        {
                            Process.Start("https://www.youtube.com/user/" + this.ComChannelGrid.SelectedRows[0].Cells[1].Value);
                        }
                    }
                    else
                    {
                        if (this.ComChannelGrid.SelectedRows[0].Cells[2].Value.ToString().StartsWith("UC"))
                        {
                            Process.Start("https://www.youtube.com/channel/" + this.ComChannelGrid.SelectedRows[0].Cells[2].Value);
                        }
                        else
                        {
                            Process.Start("https://www.youtube.com/user/" + this.ComChannelGrid.SelectedRows[0].Cells[2].Value);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens the channel details form for the selected competitor channel, passing the int ID
        /// from cell 0. The placeholder row is skipped by the cell 1 test, and an empty ID cell is
        /// skipped by the cell 0 test.
        /// </summary>
        private void ViewChannelDetails_Click(object sender, EventArgs e)
        {
            if (this.ComChannelGrid.SelectedRows.Count == 1)
            {
                if (this.ComChannelGrid.SelectedRows[0].Cells[1].Value?.ToString() != "No Channels Found")
                {
                    if (!string.IsNullOrEmpty(this.ComChannelGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                    {
                        Forms.ViewChannelDetails details = new Forms.ViewChannelDetails(Convert.ToInt32(this.ComChannelGrid.SelectedRows[0].Cells[0].Value));
                        details.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Starts a related-keyword search for the selected keyword's text in cell 1. The search
        /// runs through a LoadingWindow of type SuggestedKeywordWithoutWindow, which is stored in
        /// AppGlobals.LoadingWindow so other code can reach it while it is open.
        /// </summary>
        private void btnSuggestKeywordWithoutWindow_Click(object sender, EventArgs e)
        {
            if (this.KeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.KeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            if (this.KeywordGrid.SelectedRows.Count == 1)
            {
                AppGlobals.LoadingWindow = new LoadingWindow(LoadingWindow.LoadingType.SuggestedKeywordWithoutWindow, this.KeywordGrid.SelectedRows[0].Cells[1].Value.ToString());
                // The status label is set before the window is shown, so the text is already there
                // when the dialog first paints.
                AppGlobals.LoadingWindow.lblstatus.Text = "Searching for related keywords, please wait...";
                // ShowDialog with AppGlobals.Main as owner blocks this handler until the loading
                // window closes.
                AppGlobals.LoadingWindow.ShowDialog(AppGlobals.Main);
            }
        }
        
        /// <summary>
        /// Sets the status strip to a marquee, with text for a keyword ranking check. It then calls
        /// RefreshDataFromYoutube twice, first with the Keyword runner and then with
        /// KeywodUpdateWitRegions, in that order.
        /// </summary>
        private void btnCheckRanking_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Keywords ranking";
            // A marquee progress bar animates without showing a percentage, so the bar runs
            // without any progress count here.
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Keywords ranking";

            this.RefreshDataFromYoutube(Task.Runner.Keyword);
            this.RefreshDataFromYoutube(Task.Runner.KeywodUpdateWitRegions);
        }

        /// <summary>
        /// Copies the selected keyword grid cells to the clipboard. The format comes from the
        /// grid's own GetClipboardContent, and nothing happens when no cell is selected.
        /// </summary>
        private void Clipboard_Click(object sender, EventArgs e)
        {
            // Copy to clipboard the selected cells. 
            if (this.KeywordGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                // Clipboard.SetDataObject throws ExternalException when the clipboard cannot be
                // opened, for example while another process holds it. The exception is caught here
                // and shown as a message.
                try
                {
                    // Add the selection to the clipboard.
                    Clipboard.SetDataObject(this.KeywordGrid.GetClipboardContent());
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    MessageBox.Show("The clipboard could not be accessed. Please try again.");
                }
            }
        }

        private void SelectAllKeyword_Click(object sender, EventArgs e)
        {
            // Selects every cell or row, depending on the grid's selection mode, ready for Copy to
            // Clipboard.
            this.KeywordGrid.SelectAll();
        }
        
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help playlist address in the default browser.
            Process.Start("https://www.youtube.com/playlist?list=EXAMPLE_HELP_PLAYLIST");
        }

        /// <summary>
        /// Runs when the user commits a parent video in cmbvideoList. The combo index is recorded,
        /// and the competitor combo and video indexes are reset to 0, so the competitor list starts
        /// again at its first entry.
        /// </summary>
        private void cmbvideoList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this._lastParentVideoComboindex = this.cmbvideoList.SelectedIndex;
            this._lastVideoComboindex = 0;
            this._lastVideoindex = 0;
            int parentVideoId = Convert.ToInt32(this.cmbvideoList.SelectedValue);
            // Convert.ToInt32 turns a null SelectedValue into 0, so an empty combo skips all of
            // the rebinding below.
            if (parentVideoId > 0)
            {
                // The competitor combo is bound first, then the competitor grid, and the chart is
                // redrawn last after both are rebound. The parent video ID is passed twice to
                // LoadVideoCompetitorGrid.
                ComboBoxHandler.BindCompetitionVideoTabCombo(this.cmbCompetitorVideoList, parentVideoId, 0, VideoManager.Owner.Self, this._lastVideoComboindex);
                this.LoadVideoCompetitorGrid(VideoManager.Owner.Self, parentVideoId, parentVideoId);
                this.setVideoChart();
            }
        }

        /// <summary>
        /// Records the competitor combo index in _lastVideoComboindex, which
        /// cmbvideoList_SelectionChangeCommitted resets to 0, and redraws the video chart.
        /// </summary>
        private void cmbCompetitorVideoList_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this._lastVideoComboindex = this.cmbCompetitorVideoList.SelectedIndex;
            this.setVideoChart();
        }

        private void btnSuggestedVideo_Click(object sender, EventArgs e)
        {
            // Opens SuggestVideo as a modal dialog for the parent video chosen in cmbvideoList.
            // Only an OK result triggers RefreshData; any other result leaves the form's data
            // untouched.
            AppGlobals.SuggestVideo = new SuggestVideo(Convert.ToInt32(this.cmbvideoList.SelectedValue));
            if (AppGlobals.SuggestVideo.ShowDialog(this) == DialogResult.OK)
            {
                this.RefreshData();
            }
        }

        /// <summary>
        /// Sets the status strip for a video ranking check and calls RefreshDataFromYoutube once
        /// with the VideoVideoTab runner.
        /// </summary>
        private void btnUpdateVideoRanking_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Vodeos ranking";
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Vodeos ranking";
            this.RefreshDataFromYoutube(Task.Runner.VideoVideoTab);
        }

        /// <summary>
        /// Forces a ranking update for one competitor video. It returns early on CheckIsNovideoTab,
        /// and otherwise passes the int ID from cell 0 to ForceUpdateVideoTab.
        /// </summary>
        private void btnforceUpdateVideoTabRanking_Click(object sender, EventArgs e)
        {
            if (CheckIsNovideoTab())
            {
                return;
            }

            // The status labels are set before the selection is checked, so they change even when
            // no single row is selected and no update starts.
            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Vodeos ranking";
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Vodeos ranking";
            if (this.ComVideoGrid.SelectedRows.Count == 1)
            {
                if (!string.IsNullOrEmpty(this.ComVideoGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                {
                    this.ForceUpdateVideoTab(Convert.ToInt32(this.ComVideoGrid.SelectedRows[0].Cells[0].Value));
                }
            }
        }

        /// <summary>
        /// Forces a ranking update for one competitor keyword, using the ID in cell 0. The row-0
        /// placeholder guard runs before the status strip is touched.
        /// </summary>
        private void btnforceComKeyword_Click(object sender, EventArgs e)
        {
            if (this.ComkeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.ComkeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Keyword ranking";
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Keyword ranking";
            if (this.ComkeywordGrid.SelectedRows.Count == 1)
            {
                // The selected row is checked for the placeholder a second time, so a lone
                // placeholder row is never passed to ForceUpdateKeyword.
                if (this.ComkeywordGrid.SelectedRows[0].Cells[1].Value?.ToString() != "No Keywords found")
                {
                    if (!string.IsNullOrEmpty(this.ComkeywordGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                    {
                        this.ForceUpdateKeyword(Convert.ToInt32(this.ComkeywordGrid.SelectedRows[0].Cells[0].Value));
                    }
                }
            }
        }

        /// <summary>
        /// Forces a ranking update for one keyword from the main keyword grid. It follows the same
        /// steps as the competitor keyword version, but without the second placeholder check on the
        /// selected row.
        /// </summary>
        private void btnforceKeyword_Click(object sender, EventArgs e)
        {
            if (this.KeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.KeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Keyword ranking";
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Keyword ranking";
            if (this.KeywordGrid.SelectedRows.Count == 1)
            {
                if (!string.IsNullOrEmpty(this.KeywordGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                {
                    this.ForceUpdateKeyword(Convert.ToInt32(this.KeywordGrid.SelectedRows[0].Cells[0].Value));
                }
            }
        }

        /// <summary>
        /// Forces a ranking update for one competitor channel, using the int ID from cell 0.
        /// </summary>
        private void btnforceChannelUpdate_Click(object sender, EventArgs e)
        {
            if (this.ComChannelGrid.Rows[0].Cells[1].Value != null)
            {
                // This row-0 test lowercases the text and uses Contains, so any casing of "no
                // channels found" matches. The check on the selected row below uses an exact match
                // instead.
                if (this.ComChannelGrid.Rows[0].Cells[1].Value.ToString().ToLower().Contains("no channels found"))
                {
                    MessageBox.Show("You have not added any channels in this project.", "No Channels Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Channel ranking";
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Channel ranking";
            if (this.ComChannelGrid.SelectedRows.Count == 1)
            {
                if (this.ComChannelGrid.SelectedRows[0].Cells[1].Value?.ToString() != "No Channels Found")
                {
                    if (!string.IsNullOrEmpty(this.ComChannelGrid.SelectedRows[0].Cells[0].Value?.ToString()))
                    {
                        this.ForceUpdateChannel(Convert.ToInt32(this.ComChannelGrid.SelectedRows[0].Cells[0].Value));
                    }
                }
            }
        }

        /// <summary>
        /// Sets the status strip for a channel ranking check and calls RefreshDataFromYoutube with
        /// the Channel runner for all channels.
        /// </summary>
        private void btnUpdateChannelCompetitor_Click(object sender, EventArgs e)
        {
            this.toolStripStatusLabel2.Text = string.Empty;
            this.toolStripStatusLabel3.Text = "Status : Check Channels ranking";
            this.toolStripProgressBar1.Style = ProgressBarStyle.Marquee;
            this.toolStripStatusLabel1.Text = "Check Channels ranking";
            this.RefreshDataFromYoutube(Task.Runner.Channel);
        }

        /// <summary>
        /// When the video chart tab changes, the chart is redrawn and the panels for the newly
        /// selected tab are rebound.
        /// </summary>
        private void TabChartVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setVideoChart();
            this.BindVideoPanels();
        }

        /// <summary>
        /// All three keyword chart combo handlers redraw with the video ID selected in
        /// cmbKeywordVideo, whichever combo raised the event.
        /// </summary>
        private void cmbKeywordRegion_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setKeywordChart(Convert.ToInt32(this.cmbKeywordVideo.SelectedValue));
        }

        private void cmbKeywordView_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setKeywordChart(Convert.ToInt32(this.cmbKeywordVideo.SelectedValue));
        }

        private void cmbKeywordRank_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.setKeywordChart(Convert.ToInt32(this.cmbKeywordVideo.SelectedValue));
        }

        /// <summary>
        /// The view, like, comment and dislike combo handlers all just redraw the video chart.
        /// </summary>
        private void cmbVideoView_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setVideoChart();
        }

        private void cmbVideoLike_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setVideoChart();
        }

        private void cmbVideoComment_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setVideoChart();
        }

        private void cmbVideoDislike_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.setVideoChart();
        }

        /// <summary>
        /// Records the current row index in _lastKeywordComindex before either branch runs. A right
        /// click then shows a context menu, and any other button rebinds the data panels.
        /// </summary>
        private void ComkeywordGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.ComkeywordGrid.CurrentRow != null)
            {
                this._lastKeywordComindex = this.ComkeywordGrid.CurrentRow.Index;
            }

            if (e.Button == MouseButtons.Right)
            {
                // A new menu is built on each right click. Each item reuses an existing button
                // handler, which receives the menu item as sender.
                ContextMenuStrip m = new ContextMenuStrip();
                ToolStripMenuItem imenu;

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "Add Keyword";
                imenu.Click += this.btnAddUserKeyword_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "Add Your Video";
                imenu.Click += this.btnAddUserVideo_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "Add Competitor Video";
                imenu.Click += this.btnAddCompVideo_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "Suggest Keyword";
                imenu.Click += this.btnSuggestKeyword_Click;
                m.Items.Add(imenu);

                // Adding the text "-" to a ToolStrip item collection creates a separator, which
                // divides the menu into add, open, check, remove and copy groups.
                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "Open in Browser";
                imenu.Click += this.OpenComkeywordGridBrowser_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "View Keyword Details";
                imenu.Click += this.OpenComKeywordDetails_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Text = "Force Check Ranking";
                imenu.Click += this.btnforceComKeyword_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Text = "Remove Keyword";
                imenu.Click += this.btnDeleteKeyword_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Text = "Remove Video";
                imenu.Click += this.btnDeleteUserVideo_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Text = "Remove Competitor Video";
                imenu.Click += this.btnDeleteCompkeywordVideoFromGrid_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Text = "Copy to Clipboard";
                imenu.Click += this.Clipboard_ClickKeyword;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Text = "Select All";
                imenu.Click += this.SelectAllComKeyword_Click;
                m.Items.Add(imenu);
                // The previous menu is disposed before the new one is kept. _gridMenu is shared
                // with ComChannelGrid_MouseClick, so a right click on either grid releases the
                // last menu built for either of them.
                _gridMenu?.Dispose();
                _gridMenu = m;
                // e.X and e.Y are relative to the grid that raised the event, so the menu opens at
                // the cursor.
                m.Show(this.ComkeywordGrid, new Point(e.X, e.Y));
            }
            else
            {
                this.BindComKeywordPanels();
            }
        }

        /// <summary>
        /// Chooses the target panel from the selected tab of TabKeywordChart. The "tbkeywordview"
        /// tab binds panelview, and any other tab binds panelrank.
        /// </summary>
        private void BindComKeywordPanels()
        {
            if (this.TabKeywordChart.SelectedTab == this.TabKeywordChart.TabPages["tbkeywordview"])
            {
                this.BindKeywordDataPanel(this.panelview, this.ComkeywordGrid);
            }
            else
            {
                this.BindKeywordDataPanel(this.panelrank, this.ComkeywordGrid);
            }
        }

        /// <summary>
        /// Removes the competitor videos linked to the selected competitor keyword rows. For each
        /// row, it looks up the keyword by the ID in cell 0 and deletes that keyword's VideoID.
        /// </summary>
        private void btnDeleteCompkeywordVideoFromGrid_Click(object sender, EventArgs e)
        {
            if (this.ComkeywordGrid.Rows[0].Cells[1].Value != null)
            {
                if (this.ComkeywordGrid.Rows[0].Cells[1].Value.ToString() == "No Keywords found")
                {
                    MessageBox.Show("You have not added any keywords in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }
            }

            // "No Video found" is the placeholder text that cmbKeywordVideo shows when there is no
            // competitor video.
            if (this.cmbKeywordVideo.Text == "No Video found")
            {
                MessageBox.Show("You have not added any competitor video in this project.", "No Keywords Found", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            if (this.ComkeywordGrid.SelectedRows.Count > 0)
            {
                // The count shown covers every selected row, including rows whose video is skipped
                // below.
                if (MessageBox.Show("Remove (" + this.ComkeywordGrid.SelectedRows.Count + ") video from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < this.ComkeywordGrid.SelectedRows.Count; i++)
                    {
                        int keywordId = Convert.ToInt32(this.ComkeywordGrid.SelectedRows[i].Cells[0].Value);
                        KeywordManager.Keyword keyword = KeywordManager.GetKeyword(KeywordManager.KeywordBy.KeywordID, keywordId, "");
                        // A video equal to the one selected in cmbKeywordVideo is kept. For
                        // example, with video 7 selected in the combo and rows linked to videos 7
                        // and 12, only video 12 is deleted.
                        if (Convert.ToInt32(this.cmbKeywordVideo.SelectedValue) != keyword.VideoID)
                        {
                            VideoManager.DeleteVideo(keyword.VideoID);
                        }
                    }

                    // RefreshData runs once, after the whole loop, and only when the user answered
                    // Yes.
                    this.RefreshData();
                }
            }
            else
            {
                MessageBox.Show("Please select atleast one video from list.", "Select Video", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Copies the selected cells of the competitor keyword grid, using the same clipboard steps
        /// and exception handling as Clipboard_Click.
        /// </summary>
        private void Clipboard_ClickKeyword(object sender, EventArgs e)
        {
            // Copy to clipboard the selected cells. 
            if (this.ComkeywordGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    // Add the selection to the clipboard.
                    Clipboard.SetDataObject(this.ComkeywordGrid.GetClipboardContent());
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    MessageBox.Show("The clipboard could not be accessed. Please try again.");
                }
            }
        }

        /// <summary>
        /// Selects every cell or row of the competitor keyword grid, ready for copying.
        /// </summary>
        private void SelectAllComKeyword_Click(object sender, EventArgs e)
        {
            this.ComkeywordGrid.SelectAll();
        }

        /// <summary>
        /// Follows the same pattern as ComkeywordGrid_MouseClick. It records the row index in
        /// _lastChannelindex, builds the channel context menu on a right click, and rebinds the
        /// channel panels on any other click.
        /// </summary>
        private void ComChannelGrid_MouseClick(object sender, MouseEventArgs e)
        {
            if (this.ComChannelGrid.CurrentRow != null)
            {
                this._lastChannelindex = this.ComChannelGrid.CurrentRow.Index;
            }

            if (e.Button == MouseButtons.Right)
            {
                ContextMenuStrip m = new ContextMenuStrip();
                ToolStripMenuItem imenu;

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.create_new_project;
                imenu.Text = "Add Competitor Channel";
                imenu.Click += this.btnAddCompetitor_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.user;
                imenu.Text = "Suggest Channels";
                imenu.Click += this.btnSuggestedCompetitor_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "Open in Browser";
                imenu.Click += this.OpenComChannelGridBrowser_Click;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Image = global::TubeAmplify.Properties.Resources.sugestkey;
                imenu.Text = "View Channel Details";
                imenu.Click += this.ViewChannelDetails_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Text = "Check Ranking";
                imenu.Click += this.btnforceChannelUpdate_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Text = "Remove Competitor Channel";
                imenu.Click += this.btnCompetionDeleteChannel_Click;
                m.Items.Add(imenu);

                m.Items.Add("-");

                imenu = new ToolStripMenuItem();
                imenu.Text = "Copy to Clipboard";
                imenu.Click += this.Clipboard_ClickChannel;
                m.Items.Add(imenu);

                imenu = new ToolStripMenuItem();
                imenu.Text = "Select All";
                imenu.Click += this.SelectAllComChannel_Click;
                m.Items.Add(imenu);

                _gridMenu?.Dispose();
                _gridMenu = m;
                m.Show(this.ComChannelGrid, new Point(e.X, e.Y));
            }
            else
            {
                this.BindChannelPanels();
            }
        }

        /// <summary>
        /// Chooses between three panels. "tbchannelviews" binds panelchannelView,
        /// "tbchannelsubscriber" binds panelchannelSubscriber, and any other tab binds
        /// panelchannelcomment.
        /// </summary>
        private void BindChannelPanels()
        {
            if (this.TABChannelChart.SelectedTab == this.TABChannelChart.TabPages["tbchannelviews"])
            {
                this.BindKeywordDataPanel(this.panelchannelView, this.ComChannelGrid);
            }
            else if (this.TABChannelChart.SelectedTab == this.TABChannelChart.TabPages["tbchannelsubscriber"])
            {
                this.BindKeywordDataPanel(this.panelchannelSubscriber, this.ComChannelGrid);
            }
            else
            {
                this.BindKeywordDataPanel(this.panelchannelcomment, this.ComChannelGrid);
            }
        }

        /// <summary>
        /// Deletes each selected channel unless its ID in cell 0 equals the channel selected in
        /// cmbChannelURL. For example, with 3 selected in the combo and selected rows 3 and 5, only
        /// channel 5 is deleted, though the message reports 2. RefreshData follows once, after the
        /// loop.
        /// </summary>
        private void btnCompetionDeleteChannel_Click(object sender, EventArgs e)
        {
            if (this.ComChannelGrid.SelectedRows.Count > 0)
            {
                if (MessageBox.Show("Remove (" + this.ComChannelGrid.SelectedRows.Count + ") channels from this project.\n Are you sure you want to proceed?", "Removal Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    for (int i = 0; i < this.ComChannelGrid.SelectedRows.Count; i++)
                    {
                        int channelId = Convert.ToInt32(this.ComChannelGrid.SelectedRows[i].Cells[0].Value);
                        if (Convert.ToInt32(this.cmbChannelURL.SelectedValue) != channelId)
                        {
                            ChannelManager.DeleteChannel(channelId);
                        }
                    }

                    this.RefreshData();
                }
            }
            else
            {
                MessageBox.Show("Please select atleast one channel from list.", "Select Channel", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Copies the selected channel grid cells and shows a message when the clipboard cannot be
        /// accessed.
        /// </summary>
        private void Clipboard_ClickChannel(object sender, EventArgs e)
        {
            // Copy to clipboard the selected cells. 
            if (this.ComChannelGrid.GetCellCount(DataGridViewElementStates.Selected) > 0)
            {
                try
                {
                    // Add the selection to the clipboard.
                    Clipboard.SetDataObject(this.ComChannelGrid.GetClipboardContent());
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    MessageBox.Show("The Clipboard could not be accessed. Please try again.");
                }
            }
        }

        /// <summary>
        /// Selects every cell or row of the channel grid for Copy to Clipboard.
        /// </summary>
        private void SelectAllComChannel_Click(object sender, EventArgs e)
        {
            this.ComChannelGrid.SelectAll();
        }
    }
}
