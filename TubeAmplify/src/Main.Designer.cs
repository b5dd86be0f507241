namespace TubeAmplify
{
    partial class Main
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem leftPanelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private System.Windows.Forms.Panel LeftPanel;
        private System.Windows.Forms.Button btnKeyword;
        private System.Windows.Forms.Button btnChannel;
        private System.Windows.Forms.Panel PanelKeyword;
        private System.Windows.Forms.FlowLayoutPanel panelKeywordButtons;
        private System.Windows.Forms.Button btnAddKeyword;
        private System.Windows.Forms.Button btnSuggestKeyword;
        private System.Windows.Forms.Button btnAddRegion;
        private System.Windows.Forms.Button btnCheckRanking;
        private System.Windows.Forms.DataGridView KeywordGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn KeywordGridCol7;
        private System.Windows.Forms.Panel panelKeywordChartArea;
        private System.Windows.Forms.FlowLayoutPanel panelKeywordChart;
        private System.Windows.Forms.ComboBox cmbRegion;
        private System.Windows.Forms.ComboBox cmbKeywordChartTime;
        private System.Windows.Forms.DataVisualization.Charting.Chart ChartKeyword;
        private System.Windows.Forms.Panel panelViewGridData;
        private System.Windows.Forms.Panel PanelCompetitor;
        private System.Windows.Forms.TabControl CompatitorTab;
        private System.Windows.Forms.TabPage tbkeyword;
        private System.Windows.Forms.FlowLayoutPanel panelComKeywordButtons;
        private System.Windows.Forms.Button btnAddUserKeyword;
        private System.Windows.Forms.Button btnDeleteKeyword;
        private System.Windows.Forms.Button btnAddUserVideo;
        private System.Windows.Forms.Button btnDeleteUserVideo;
        private System.Windows.Forms.Button btnAddCompVideo;
        private System.Windows.Forms.Button btnDeleteCompetitorVideo;
        private System.Windows.Forms.Button btnDeleteRegion;
        private System.Windows.Forms.Button btnUpdateKeyword;
        private System.Windows.Forms.FlowLayoutPanel panelComKeywordCombos;
        private System.Windows.Forms.ComboBox cmbKeywordtext;
        private System.Windows.Forms.ComboBox cmbKeywordVideo;
        private System.Windows.Forms.ComboBox cmbKeywordComVideoURL;
        private System.Windows.Forms.DataGridView ComkeywordGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComkeywordGridCol9;
        private System.Windows.Forms.TabControl TabKeywordChart;
        private System.Windows.Forms.TabPage tbkeywordrank;
        private System.Windows.Forms.FlowLayoutPanel panelKeywordRank;
        private System.Windows.Forms.ComboBox cmbKeywordRegion;
        private System.Windows.Forms.ComboBox cmbKeywordRank;
        private System.Windows.Forms.Panel panelrank;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartKeywordRank;
        private System.Windows.Forms.TabPage tbkeywordview;
        private System.Windows.Forms.FlowLayoutPanel panelKeywordView;
        private System.Windows.Forms.ComboBox cmbKeywordView;
        private System.Windows.Forms.Panel panelview;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartKeywordView;
        private System.Windows.Forms.TabPage tbchannel;
        private System.Windows.Forms.FlowLayoutPanel panelChannelButtons;
        private System.Windows.Forms.Button btnAddCompetitor;
        private System.Windows.Forms.Button btnSuggestedCompetitor;
        private System.Windows.Forms.Button btnDeleteChannel;
        private System.Windows.Forms.Button btnUpdateChannelCompetitor;
        private System.Windows.Forms.FlowLayoutPanel panelChannelCombos;
        private System.Windows.Forms.ComboBox cmbChannelURL;
        private System.Windows.Forms.ComboBox cmbCompatitorChannelURL;
        private System.Windows.Forms.DataGridView ComChannelGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComChannelGridCol11;
        private System.Windows.Forms.TabControl TABChannelChart;
        private System.Windows.Forms.TabPage tbchannelviews;
        private System.Windows.Forms.FlowLayoutPanel panelChannelViewTime;
        private System.Windows.Forms.ComboBox cmbChannelView;
        private System.Windows.Forms.Panel panelchannelView;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartChannelView;
        private System.Windows.Forms.TabPage tbchannelsubscriber;
        private System.Windows.Forms.FlowLayoutPanel panelChannelSubscriberTime;
        private System.Windows.Forms.ComboBox cmbChannelSubscriber;
        private System.Windows.Forms.Panel panelchannelSubscriber;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartChannelSubscriber;
        private System.Windows.Forms.TabPage tbchannelcomment;
        private System.Windows.Forms.FlowLayoutPanel panelChannelCommentTime;
        private System.Windows.Forms.ComboBox cmbChannelComment;
        private System.Windows.Forms.Panel panelchannelcomment;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartChannelComment;
        private System.Windows.Forms.ContextMenuStrip videoGridMenu;
        private System.Windows.Forms.ToolStripMenuItem openVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem viewVideoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem forceVideoToolStripMenuItem;
        private System.Windows.Forms.TabPage tbvideo;
        private System.Windows.Forms.FlowLayoutPanel panelVideoButtons;
        private System.Windows.Forms.Button btnAddVideo;
        private System.Windows.Forms.Button btnAddComVideo;
        private System.Windows.Forms.Button btnSuggestedVideo;
        private System.Windows.Forms.Button btnDeleteVideo;
        private System.Windows.Forms.Button btnDeleteCompVideo;
        private System.Windows.Forms.Button btnUpdateVideoRanking;
        private System.Windows.Forms.FlowLayoutPanel panelVideoCombos;
        private System.Windows.Forms.ComboBox cmbvideoList;
        private System.Windows.Forms.ComboBox cmbCompetitorVideoList;
        private System.Windows.Forms.DataGridView ComVideoGrid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol9;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol10;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol11;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol12;
        private System.Windows.Forms.DataGridViewTextBoxColumn ComVideoGridCol13;
        private System.Windows.Forms.TabControl TabChartVideo;
        private System.Windows.Forms.TabPage tbvideoview;
        private System.Windows.Forms.FlowLayoutPanel panelVideoViewTime;
        private System.Windows.Forms.ComboBox cmbVideoView;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVideoView;
        private System.Windows.Forms.TabPage tbvideolike;
        private System.Windows.Forms.FlowLayoutPanel panelVideoLikeTime;
        private System.Windows.Forms.ComboBox cmbVideoLike;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVideoLike;
        private System.Windows.Forms.TabPage tbvideocomment;
        private System.Windows.Forms.FlowLayoutPanel panelVideoCommentTime;
        private System.Windows.Forms.ComboBox cmbVideoComment;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartvideoComment;
        private System.Windows.Forms.TabPage tbvideodislike;
        private System.Windows.Forms.FlowLayoutPanel panelVideoDislikeTime;
        private System.Windows.Forms.ComboBox cmbVideoDislike;
        private System.Windows.Forms.DataVisualization.Charting.Chart chartVideoDislike;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.leftPanelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.LeftPanel = new System.Windows.Forms.Panel();
            this.btnKeyword = new System.Windows.Forms.Button();
            this.btnChannel = new System.Windows.Forms.Button();
            this.PanelKeyword = new System.Windows.Forms.Panel();
            this.panelKeywordButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddKeyword = new System.Windows.Forms.Button();
            this.btnSuggestKeyword = new System.Windows.Forms.Button();
            this.btnAddRegion = new System.Windows.Forms.Button();
            this.btnCheckRanking = new System.Windows.Forms.Button();
            this.KeywordGrid = new System.Windows.Forms.DataGridView();
            this.KeywordGridCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.KeywordGridCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelKeywordChartArea = new System.Windows.Forms.Panel();
            this.panelKeywordChart = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbRegion = new System.Windows.Forms.ComboBox();
            this.cmbKeywordChartTime = new System.Windows.Forms.ComboBox();
            this.ChartKeyword = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelViewGridData = new System.Windows.Forms.Panel();
            this.PanelCompetitor = new System.Windows.Forms.Panel();
            this.CompatitorTab = new System.Windows.Forms.TabControl();
            this.tbkeyword = new System.Windows.Forms.TabPage();
            this.panelComKeywordButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddUserKeyword = new System.Windows.Forms.Button();
            this.btnDeleteKeyword = new System.Windows.Forms.Button();
            this.btnAddUserVideo = new System.Windows.Forms.Button();
            this.btnDeleteUserVideo = new System.Windows.Forms.Button();
            this.btnAddCompVideo = new System.Windows.Forms.Button();
            this.btnDeleteCompetitorVideo = new System.Windows.Forms.Button();
            this.btnDeleteRegion = new System.Windows.Forms.Button();
            this.btnUpdateKeyword = new System.Windows.Forms.Button();
            this.panelComKeywordCombos = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbKeywordtext = new System.Windows.Forms.ComboBox();
            this.cmbKeywordVideo = new System.Windows.Forms.ComboBox();
            this.cmbKeywordComVideoURL = new System.Windows.Forms.ComboBox();
            this.ComkeywordGrid = new System.Windows.Forms.DataGridView();
            this.ComkeywordGridCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComkeywordGridCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabKeywordChart = new System.Windows.Forms.TabControl();
            this.tbkeywordrank = new System.Windows.Forms.TabPage();
            this.panelKeywordRank = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbKeywordRegion = new System.Windows.Forms.ComboBox();
            this.cmbKeywordRank = new System.Windows.Forms.ComboBox();
            this.panelrank = new System.Windows.Forms.Panel();
            this.chartKeywordRank = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbkeywordview = new System.Windows.Forms.TabPage();
            this.panelKeywordView = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbKeywordView = new System.Windows.Forms.ComboBox();
            this.panelview = new System.Windows.Forms.Panel();
            this.chartKeywordView = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbchannel = new System.Windows.Forms.TabPage();
            this.panelChannelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddCompetitor = new System.Windows.Forms.Button();
            this.btnSuggestedCompetitor = new System.Windows.Forms.Button();
            this.btnDeleteChannel = new System.Windows.Forms.Button();
            this.btnUpdateChannelCompetitor = new System.Windows.Forms.Button();
            this.panelChannelCombos = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbChannelURL = new System.Windows.Forms.ComboBox();
            this.cmbCompatitorChannelURL = new System.Windows.Forms.ComboBox();
            this.ComChannelGrid = new System.Windows.Forms.DataGridView();
            this.ComChannelGridCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComChannelGridCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TABChannelChart = new System.Windows.Forms.TabControl();
            this.tbchannelviews = new System.Windows.Forms.TabPage();
            this.panelChannelViewTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbChannelView = new System.Windows.Forms.ComboBox();
            this.panelchannelView = new System.Windows.Forms.Panel();
            this.chartChannelView = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbchannelsubscriber = new System.Windows.Forms.TabPage();
            this.panelChannelSubscriberTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbChannelSubscriber = new System.Windows.Forms.ComboBox();
            this.panelchannelSubscriber = new System.Windows.Forms.Panel();
            this.chartChannelSubscriber = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbchannelcomment = new System.Windows.Forms.TabPage();
            this.panelChannelCommentTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbChannelComment = new System.Windows.Forms.ComboBox();
            this.panelchannelcomment = new System.Windows.Forms.Panel();
            this.chartChannelComment = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.videoGridMenu = new System.Windows.Forms.ContextMenuStrip();
            this.openVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forceVideoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tbvideo = new System.Windows.Forms.TabPage();
            this.panelVideoButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddVideo = new System.Windows.Forms.Button();
            this.btnAddComVideo = new System.Windows.Forms.Button();
            this.btnSuggestedVideo = new System.Windows.Forms.Button();
            this.btnDeleteVideo = new System.Windows.Forms.Button();
            this.btnDeleteCompVideo = new System.Windows.Forms.Button();
            this.btnUpdateVideoRanking = new System.Windows.Forms.Button();
            this.panelVideoCombos = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbvideoList = new System.Windows.Forms.ComboBox();
            this.cmbCompetitorVideoList = new System.Windows.Forms.ComboBox();
            this.ComVideoGrid = new System.Windows.Forms.DataGridView();
            this.ComVideoGridCol0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ComVideoGridCol13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TabChartVideo = new System.Windows.Forms.TabControl();
            this.tbvideoview = new System.Windows.Forms.TabPage();
            this.panelVideoViewTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbVideoView = new System.Windows.Forms.ComboBox();
            this.chartVideoView = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbvideolike = new System.Windows.Forms.TabPage();
            this.panelVideoLikeTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbVideoLike = new System.Windows.Forms.ComboBox();
            this.chartVideoLike = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbvideocomment = new System.Windows.Forms.TabPage();
            this.panelVideoCommentTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbVideoComment = new System.Windows.Forms.ComboBox();
            this.chartvideoComment = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tbvideodislike = new System.Windows.Forms.TabPage();
            this.panelVideoDislikeTime = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbVideoDislike = new System.Windows.Forms.ComboBox();
            this.chartVideoDislike = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.ChartKeyword)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartKeywordRank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartKeywordView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartChannelView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartChannelSubscriber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartChannelComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVideoView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVideoLike)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartvideoComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVideoDislike)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.videoGridMenu.SuspendLayout();
            this.SuspendLayout();
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.windowToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1060, 24);
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Text = "File";
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.btnExit_Click);
            this.windowToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.leftPanelToolStripMenuItem});
            this.windowToolStripMenuItem.Name = "windowToolStripMenuItem";
            this.windowToolStripMenuItem.Text = "Window";
            this.windowToolStripMenuItem.Click += new System.EventHandler(this.windowToolStripMenuItem_Click);
            this.leftPanelToolStripMenuItem.Checked = true;
            this.leftPanelToolStripMenuItem.CheckOnClick = true;
            this.leftPanelToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.leftPanelToolStripMenuItem.Name = "leftPanelToolStripMenuItem";
            this.leftPanelToolStripMenuItem.Text = "Left Panel";
            this.leftPanelToolStripMenuItem.Click += new System.EventHandler(this.leftPanelToolStripMenuItem_Click);
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Text = "Help";
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.btnHelp_Click);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripProgressBar1,
            this.toolStripStatusLabel2,
            this.toolStripStatusLabel3});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1060, 22);
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "";
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "";
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Text = "Status : Ready";
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.LeftPanel.Controls.Add(this.btnChannel);
            this.LeftPanel.Controls.Add(this.btnKeyword);
            this.LeftPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftPanel.Name = "LeftPanel";
            this.LeftPanel.Size = new System.Drawing.Size(120, 100);
            this.btnKeyword.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnKeyword.Name = "btnKeyword";
            this.btnKeyword.Size = new System.Drawing.Size(120, 40);
            this.btnKeyword.Text = "Keywords";
            this.btnKeyword.Click += new System.EventHandler(this.btnKeyword_Click);
            this.btnChannel.Dock = System.Windows.Forms.DockStyle.Top;
            this.btnChannel.Name = "btnChannel";
            this.btnChannel.Size = new System.Drawing.Size(120, 40);
            this.btnChannel.Text = "Competitors";
            this.btnChannel.Click += new System.EventHandler(this.btnChannel_Click);
            this.PanelKeyword.Controls.Add(this.panelKeywordChartArea);
            this.PanelKeyword.Controls.Add(this.KeywordGrid);
            this.PanelKeyword.Controls.Add(this.panelKeywordButtons);
            this.PanelKeyword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelKeyword.Name = "PanelKeyword";
            this.panelKeywordButtons.Controls.Add(this.btnAddKeyword);
            this.panelKeywordButtons.Controls.Add(this.btnSuggestKeyword);
            this.panelKeywordButtons.Controls.Add(this.btnAddRegion);
            this.panelKeywordButtons.Controls.Add(this.btnCheckRanking);
            this.panelKeywordButtons.AutoSize = true;
            this.panelKeywordButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKeywordButtons.Name = "panelKeywordButtons";
            this.panelKeywordButtons.Padding = new System.Windows.Forms.Padding(3);
            this.btnAddKeyword.AutoSize = true;
            this.btnAddKeyword.Name = "btnAddKeyword";
            this.btnAddKeyword.Text = "Add Keyword";
            this.btnAddKeyword.Click += new System.EventHandler(this.btnAddKeyword_Click);
            this.btnSuggestKeyword.AutoSize = true;
            this.btnSuggestKeyword.Name = "btnSuggestKeyword";
            this.btnSuggestKeyword.Text = "Suggest Keyword";
            this.btnSuggestKeyword.Click += new System.EventHandler(this.btnSuggestKeyword_Click);
            this.btnAddRegion.AutoSize = true;
            this.btnAddRegion.Name = "btnAddRegion";
            this.btnAddRegion.Text = "Regions";
            this.btnAddRegion.Click += new System.EventHandler(this.btnAddRegion_Click);
            this.btnCheckRanking.AutoSize = true;
            this.btnCheckRanking.Name = "btnCheckRanking";
            this.btnCheckRanking.Text = "Check Ranking";
            this.btnCheckRanking.Click += new System.EventHandler(this.btnCheckRanking_Click);
            this.KeywordGrid.AllowUserToAddRows = false;
            this.KeywordGrid.AllowUserToDeleteRows = false;
            this.KeywordGrid.BackgroundColor = System.Drawing.Color.White;
            this.KeywordGrid.ColumnHeadersHeight = 30;
            this.KeywordGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.KeywordGridCol0,
            this.KeywordGridCol1,
            this.KeywordGridCol2,
            this.KeywordGridCol3,
            this.KeywordGridCol4,
            this.KeywordGridCol5,
            this.KeywordGridCol6,
            this.KeywordGridCol7});
            this.KeywordGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.KeywordGrid.Name = "KeywordGrid";
            this.KeywordGrid.ReadOnly = true;
            this.KeywordGrid.RowHeadersVisible = false;
            this.KeywordGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.KeywordGrid.Size = new System.Drawing.Size(100, 260);
            this.KeywordGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.KeywordGrid_MouseClick);
            this.KeywordGridCol0.HeaderText = "ID";
            this.KeywordGridCol0.Visible = false;
            this.KeywordGridCol1.HeaderText = "Keyword";
            this.KeywordGridCol1.ToolTipText = "Keyword";
            this.KeywordGridCol2.HeaderText = "Video ID";
            this.KeywordGridCol2.ToolTipText = "Video ID";
            this.KeywordGridCol3.HeaderText = "Title";
            this.KeywordGridCol3.ToolTipText = "Video Title";
            this.KeywordGridCol4.HeaderText = "Views";
            this.KeywordGridCol4.ToolTipText = "Total Views";
            this.KeywordGridCol5.HeaderText = "Daily Views";
            this.KeywordGridCol5.ToolTipText = "Daily Views";
            this.KeywordGridCol6.HeaderText = "YouTube";
            this.KeywordGridCol6.ToolTipText = "YouTube Rank";
            this.KeywordGridCol7.HeaderText = "Google";
            this.KeywordGridCol7.ToolTipText = "Google Rank";
            this.panelKeywordChartArea.Controls.Add(this.ChartKeyword);
            this.panelKeywordChartArea.Controls.Add(this.panelViewGridData);
            this.panelKeywordChartArea.Controls.Add(this.panelKeywordChart);
            this.panelKeywordChartArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKeywordChartArea.Name = "panelKeywordChartArea";
            this.panelKeywordChart.Controls.Add(this.cmbRegion);
            this.panelKeywordChart.Controls.Add(this.cmbKeywordChartTime);
            this.panelKeywordChart.AutoSize = true;
            this.panelKeywordChart.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKeywordChart.Name = "panelKeywordChart";
            this.panelKeywordChart.Padding = new System.Windows.Forms.Padding(3);
            this.cmbRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRegion.Name = "cmbRegion";
            this.cmbRegion.Size = new System.Drawing.Size(180, 21);
            this.cmbRegion.SelectionChangeCommitted += new System.EventHandler(this.cmbRegion_SelectionChangeCommitted);
            this.cmbKeywordChartTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordChartTime.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbKeywordChartTime.Name = "cmbKeywordChartTime";
            this.cmbKeywordChartTime.Size = new System.Drawing.Size(100, 21);
            this.cmbKeywordChartTime.Text = "Week";
            this.cmbKeywordChartTime.SelectionChangeCommitted += new System.EventHandler(this.cmbKeywordChartTime_SelectionChangeCommitted);
            this.ChartKeyword.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.ChartKeyword.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.ChartKeyword.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ChartKeyword.Name = "ChartKeyword";
            this.panelViewGridData.AutoScroll = true;
            this.panelViewGridData.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelViewGridData.Name = "panelViewGridData";
            this.panelViewGridData.Size = new System.Drawing.Size(250, 100);
            this.panelViewGridData.Visible = false;
            this.PanelCompetitor.Controls.Add(this.CompatitorTab);
            this.PanelCompetitor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PanelCompetitor.Name = "PanelCompetitor";
            this.PanelCompetitor.Visible = false;
            this.CompatitorTab.Controls.Add(this.tbkeyword);
            this.CompatitorTab.Controls.Add(this.tbchannel);
            this.CompatitorTab.Controls.Add(this.tbvideo);
            this.CompatitorTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CompatitorTab.Name = "CompatitorTab";
            this.CompatitorTab.SelectedIndex = 0;
            this.CompatitorTab.SelectedIndexChanged += new System.EventHandler(this.CompatitorTab_SelectedIndexChanged);
            this.tbkeyword.Controls.Add(this.TabKeywordChart);
            this.tbkeyword.Controls.Add(this.ComkeywordGrid);
            this.tbkeyword.Controls.Add(this.panelComKeywordCombos);
            this.tbkeyword.Controls.Add(this.panelComKeywordButtons);
            this.tbkeyword.Name = "tbkeyword";
            this.tbkeyword.Padding = new System.Windows.Forms.Padding(3);
            this.tbkeyword.Text = "Keywords";
            this.tbkeyword.UseVisualStyleBackColor = true;
            this.panelComKeywordButtons.Controls.Add(this.btnAddUserKeyword);
            this.panelComKeywordButtons.Controls.Add(this.btnDeleteKeyword);
            this.panelComKeywordButtons.Controls.Add(this.btnAddUserVideo);
            this.panelComKeywordButtons.Controls.Add(this.btnDeleteUserVideo);
            this.panelComKeywordButtons.Controls.Add(this.btnAddCompVideo);
            this.panelComKeywordButtons.Controls.Add(this.btnDeleteCompetitorVideo);
            this.panelComKeywordButtons.Controls.Add(this.btnDeleteRegion);
            this.panelComKeywordButtons.Controls.Add(this.btnUpdateKeyword);
            this.panelComKeywordButtons.AutoSize = true;
            this.panelComKeywordButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelComKeywordButtons.Name = "panelComKeywordButtons";
            this.panelComKeywordButtons.Padding = new System.Windows.Forms.Padding(3);
            this.btnAddUserKeyword.AutoSize = true;
            this.btnAddUserKeyword.Name = "btnAddUserKeyword";
            this.btnAddUserKeyword.Text = "Add Keyword";
            this.btnAddUserKeyword.Click += new System.EventHandler(this.btnAddUserKeyword_Click);
            this.btnDeleteKeyword.AutoSize = true;
            this.btnDeleteKeyword.Name = "btnDeleteKeyword";
            this.btnDeleteKeyword.Text = "Remove Keyword";
            this.btnDeleteKeyword.Click += new System.EventHandler(this.btnDeleteKeyword_Click);
            this.btnAddUserVideo.AutoSize = true;
            this.btnAddUserVideo.Name = "btnAddUserVideo";
            this.btnAddUserVideo.Text = "Add Your Video";
            this.btnAddUserVideo.Click += new System.EventHandler(this.btnAddUserVideo_Click);
            this.btnDeleteUserVideo.AutoSize = true;
            this.btnDeleteUserVideo.Name = "btnDeleteUserVideo";
            this.btnDeleteUserVideo.Text = "Remove Your Video";
            this.btnDeleteUserVideo.Click += new System.EventHandler(this.btnDeleteUserVideo_Click);
            this.btnAddCompVideo.AutoSize = true;
            this.btnAddCompVideo.Name = "btnAddCompVideo";
            this.btnAddCompVideo.Text = "Add Competitor Video";
            this.btnAddCompVideo.Click += new System.EventHandler(this.btnAddCompVideo_Click);
            this.btnDeleteCompetitorVideo.AutoSize = true;
            this.btnDeleteCompetitorVideo.Name = "btnDeleteCompetitorVideo";
            this.btnDeleteCompetitorVideo.Text = "Remove Competitor Video";
            this.btnDeleteCompetitorVideo.Click += new System.EventHandler(this.btnDeleteCompetitorVideo_Click);
            this.btnDeleteRegion.AutoSize = true;
            this.btnDeleteRegion.Name = "btnDeleteRegion";
            this.btnDeleteRegion.Text = "Regions";
            this.btnDeleteRegion.Click += new System.EventHandler(this.btnDeleteRegion_Click);
            this.btnUpdateKeyword.AutoSize = true;
            this.btnUpdateKeyword.Name = "btnUpdateKeyword";
            this.btnUpdateKeyword.Text = "Check Ranking";
            this.btnUpdateKeyword.Click += new System.EventHandler(this.btnUpdateKeyword_Click);
            this.panelComKeywordCombos.Controls.Add(this.cmbKeywordtext);
            this.panelComKeywordCombos.Controls.Add(this.cmbKeywordVideo);
            this.panelComKeywordCombos.Controls.Add(this.cmbKeywordComVideoURL);
            this.panelComKeywordCombos.AutoSize = true;
            this.panelComKeywordCombos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelComKeywordCombos.Name = "panelComKeywordCombos";
            this.panelComKeywordCombos.Padding = new System.Windows.Forms.Padding(3);
            this.cmbKeywordtext.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordtext.Name = "cmbKeywordtext";
            this.cmbKeywordtext.Size = new System.Drawing.Size(180, 21);
            this.cmbKeywordtext.SelectionChangeCommitted += new System.EventHandler(this.cmbKeywordtext_SelectionChangeCommitted);
            this.cmbKeywordVideo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordVideo.Name = "cmbKeywordVideo";
            this.cmbKeywordVideo.Size = new System.Drawing.Size(250, 21);
            this.cmbKeywordComVideoURL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordComVideoURL.Name = "cmbKeywordComVideoURL";
            this.cmbKeywordComVideoURL.Size = new System.Drawing.Size(250, 21);
            this.cmbKeywordComVideoURL.SelectionChangeCommitted += new System.EventHandler(this.cmbKeywordComVideoURL_SelectionChangeCommitted);
            this.ComkeywordGrid.AllowUserToAddRows = false;
            this.ComkeywordGrid.AllowUserToDeleteRows = false;
            this.ComkeywordGrid.BackgroundColor = System.Drawing.Color.White;
            this.ComkeywordGrid.ColumnHeadersHeight = 30;
            this.ComkeywordGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComkeywordGridCol0,
            this.ComkeywordGridCol1,
            this.ComkeywordGridCol2,
            this.ComkeywordGridCol3,
            this.ComkeywordGridCol4,
            this.ComkeywordGridCol5,
            this.ComkeywordGridCol6,
            this.ComkeywordGridCol7,
            this.ComkeywordGridCol8,
            this.ComkeywordGridCol9});
            this.ComkeywordGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComkeywordGrid.Name = "ComkeywordGrid";
            this.ComkeywordGrid.ReadOnly = true;
            this.ComkeywordGrid.RowHeadersVisible = false;
            this.ComkeywordGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ComkeywordGrid.Size = new System.Drawing.Size(100, 200);
            this.ComkeywordGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComkeywordGrid_MouseClick);
            this.ComkeywordGridCol0.HeaderText = "ID";
            this.ComkeywordGridCol0.Visible = false;
            this.ComkeywordGridCol1.HeaderText = "Keyword";
            this.ComkeywordGridCol1.ToolTipText = "Keyword";
            this.ComkeywordGridCol2.HeaderText = "Your Video";
            this.ComkeywordGridCol2.ToolTipText = "Your Video ID";
            this.ComkeywordGridCol3.HeaderText = "Competitor Video";
            this.ComkeywordGridCol3.ToolTipText = "Competitor Video";
            this.ComkeywordGridCol4.HeaderText = "Channel";
            this.ComkeywordGridCol4.ToolTipText = "Channel Title";
            this.ComkeywordGridCol5.HeaderText = "Title";
            this.ComkeywordGridCol5.ToolTipText = "Video Title";
            this.ComkeywordGridCol6.HeaderText = "Views";
            this.ComkeywordGridCol6.ToolTipText = "Total Views";
            this.ComkeywordGridCol7.HeaderText = "Today Views";
            this.ComkeywordGridCol7.ToolTipText = "Today Views";
            this.ComkeywordGridCol8.HeaderText = "YouTube";
            this.ComkeywordGridCol8.ToolTipText = "YouTube Rank";
            this.ComkeywordGridCol9.HeaderText = "Google";
            this.ComkeywordGridCol9.ToolTipText = "Google Rank";
            this.TabKeywordChart.Controls.Add(this.tbkeywordrank);
            this.TabKeywordChart.Controls.Add(this.tbkeywordview);
            this.TabKeywordChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabKeywordChart.Name = "TabKeywordChart";
            this.TabKeywordChart.SelectedIndex = 0;
            this.TabKeywordChart.SelectedIndexChanged += new System.EventHandler(this.TabKeywordChart_SelectedIndexChanged);
            this.tbkeywordrank.Controls.Add(this.chartKeywordRank);
            this.tbkeywordrank.Controls.Add(this.panelrank);
            this.tbkeywordrank.Controls.Add(this.panelKeywordRank);
            this.tbkeywordrank.Name = "tbkeywordrank";
            this.tbkeywordrank.Padding = new System.Windows.Forms.Padding(3);
            this.tbkeywordrank.Text = "Rank";
            this.tbkeywordrank.UseVisualStyleBackColor = true;
            this.panelKeywordRank.Controls.Add(this.cmbKeywordRegion);
            this.panelKeywordRank.Controls.Add(this.cmbKeywordRank);
            this.panelKeywordRank.AutoSize = true;
            this.panelKeywordRank.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKeywordRank.Name = "panelKeywordRank";
            this.panelKeywordRank.Padding = new System.Windows.Forms.Padding(3);
            this.cmbKeywordRegion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordRegion.Name = "cmbKeywordRegion";
            this.cmbKeywordRegion.Size = new System.Drawing.Size(180, 21);
            this.cmbKeywordRegion.SelectionChangeCommitted += new System.EventHandler(this.cmbKeywordRegion_SelectionChangeCommitted);
            this.cmbKeywordRegion.SelectedIndexChanged += new System.EventHandler(this.cmbKeywordRegion_SelectedIndexChanged);
            this.cmbKeywordRank.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordRank.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbKeywordRank.Name = "cmbKeywordRank";
            this.cmbKeywordRank.Size = new System.Drawing.Size(100, 21);
            this.cmbKeywordRank.Text = "Week";
            this.cmbKeywordRank.SelectedIndexChanged += new System.EventHandler(this.cmbKeywordRank_SelectedIndexChanged);
            this.panelrank.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelrank.Name = "panelrank";
            this.panelrank.Size = new System.Drawing.Size(250, 100);
            this.chartKeywordRank.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartKeywordRank.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartKeywordRank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartKeywordRank.Name = "chartKeywordRank";
            this.tbkeywordview.Controls.Add(this.chartKeywordView);
            this.tbkeywordview.Controls.Add(this.panelview);
            this.tbkeywordview.Controls.Add(this.panelKeywordView);
            this.tbkeywordview.Name = "tbkeywordview";
            this.tbkeywordview.Padding = new System.Windows.Forms.Padding(3);
            this.tbkeywordview.Text = "Views";
            this.tbkeywordview.UseVisualStyleBackColor = true;
            this.panelKeywordView.Controls.Add(this.cmbKeywordView);
            this.panelKeywordView.AutoSize = true;
            this.panelKeywordView.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelKeywordView.Name = "panelKeywordView";
            this.panelKeywordView.Padding = new System.Windows.Forms.Padding(3);
            this.cmbKeywordView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbKeywordView.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbKeywordView.Name = "cmbKeywordView";
            this.cmbKeywordView.Size = new System.Drawing.Size(100, 21);
            this.cmbKeywordView.Text = "Week";
            this.cmbKeywordView.SelectionChangeCommitted += new System.EventHandler(this.cmbKeywordView_SelectionChangeCommitted);
            this.panelview.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelview.Name = "panelview";
            this.panelview.Size = new System.Drawing.Size(250, 100);
            this.chartKeywordView.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartKeywordView.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartKeywordView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartKeywordView.Name = "chartKeywordView";
            this.tbchannel.Controls.Add(this.TABChannelChart);
            this.tbchannel.Controls.Add(this.ComChannelGrid);
            this.tbchannel.Controls.Add(this.panelChannelCombos);
            this.tbchannel.Controls.Add(this.panelChannelButtons);
            this.tbchannel.Name = "tbchannel";
            this.tbchannel.Padding = new System.Windows.Forms.Padding(3);
            this.tbchannel.Text = "Channels";
            this.tbchannel.UseVisualStyleBackColor = true;
            this.panelChannelButtons.Controls.Add(this.btnAddCompetitor);
            this.panelChannelButtons.Controls.Add(this.btnSuggestedCompetitor);
            this.panelChannelButtons.Controls.Add(this.btnDeleteChannel);
            this.panelChannelButtons.Controls.Add(this.btnUpdateChannelCompetitor);
            this.panelChannelButtons.AutoSize = true;
            this.panelChannelButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChannelButtons.Name = "panelChannelButtons";
            this.panelChannelButtons.Padding = new System.Windows.Forms.Padding(3);
            this.btnAddCompetitor.AutoSize = true;
            this.btnAddCompetitor.Name = "btnAddCompetitor";
            this.btnAddCompetitor.Text = "Add Competitor Channel";
            this.btnAddCompetitor.Click += new System.EventHandler(this.btnAddCompetitor_Click);
            this.btnSuggestedCompetitor.AutoSize = true;
            this.btnSuggestedCompetitor.Name = "btnSuggestedCompetitor";
            this.btnSuggestedCompetitor.Text = "Suggest Channels";
            this.btnSuggestedCompetitor.Click += new System.EventHandler(this.btnSuggestedCompetitor_Click);
            this.btnDeleteChannel.AutoSize = true;
            this.btnDeleteChannel.Name = "btnDeleteChannel";
            this.btnDeleteChannel.Text = "Remove Channel";
            this.btnDeleteChannel.Click += new System.EventHandler(this.btnDeleteChannel_Click);
            this.btnUpdateChannelCompetitor.AutoSize = true;
            this.btnUpdateChannelCompetitor.Name = "btnUpdateChannelCompetitor";
            this.btnUpdateChannelCompetitor.Text = "Check Channels";
            this.btnUpdateChannelCompetitor.Click += new System.EventHandler(this.btnUpdateChannelCompetitor_Click);
            this.panelChannelCombos.Controls.Add(this.cmbChannelURL);
            this.panelChannelCombos.Controls.Add(this.cmbCompatitorChannelURL);
            this.panelChannelCombos.AutoSize = true;
            this.panelChannelCombos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChannelCombos.Name = "panelChannelCombos";
            this.panelChannelCombos.Padding = new System.Windows.Forms.Padding(3);
            this.cmbChannelURL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelURL.Name = "cmbChannelURL";
            this.cmbChannelURL.Size = new System.Drawing.Size(200, 21);
            this.cmbCompatitorChannelURL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompatitorChannelURL.Name = "cmbCompatitorChannelURL";
            this.cmbCompatitorChannelURL.Size = new System.Drawing.Size(200, 21);
            this.cmbCompatitorChannelURL.SelectionChangeCommitted += new System.EventHandler(this.cmbCompatitorChannelURL_SelectionChangeCommitted);
            this.ComChannelGrid.AllowUserToAddRows = false;
            this.ComChannelGrid.AllowUserToDeleteRows = false;
            this.ComChannelGrid.BackgroundColor = System.Drawing.Color.White;
            this.ComChannelGrid.ColumnHeadersHeight = 30;
            this.ComChannelGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComChannelGridCol0,
            this.ComChannelGridCol1,
            this.ComChannelGridCol2,
            this.ComChannelGridCol3,
            this.ComChannelGridCol4,
            this.ComChannelGridCol5,
            this.ComChannelGridCol6,
            this.ComChannelGridCol7,
            this.ComChannelGridCol8,
            this.ComChannelGridCol9,
            this.ComChannelGridCol10,
            this.ComChannelGridCol11});
            this.ComChannelGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComChannelGrid.Name = "ComChannelGrid";
            this.ComChannelGrid.ReadOnly = true;
            this.ComChannelGrid.RowHeadersVisible = false;
            this.ComChannelGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ComChannelGrid.Size = new System.Drawing.Size(100, 200);
            this.ComChannelGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ComChannelGrid_MouseClick);
            this.ComChannelGridCol0.HeaderText = "ID";
            this.ComChannelGridCol0.Visible = false;
            this.ComChannelGridCol1.HeaderText = "Your Channel";
            this.ComChannelGridCol1.ToolTipText = "Your Channel";
            this.ComChannelGridCol2.HeaderText = "Competitor Channel";
            this.ComChannelGridCol2.ToolTipText = "Competitor";
            this.ComChannelGridCol3.HeaderText = "Name";
            this.ComChannelGridCol3.ToolTipText = "Channel Name";
            this.ComChannelGridCol4.HeaderText = "Videos";
            this.ComChannelGridCol4.ToolTipText = "Videos";
            this.ComChannelGridCol5.HeaderText = "New Videos";
            this.ComChannelGridCol5.ToolTipText = "New Videos";
            this.ComChannelGridCol6.HeaderText = "Comments";
            this.ComChannelGridCol6.ToolTipText = "Comments";
            this.ComChannelGridCol7.HeaderText = "New Comments";
            this.ComChannelGridCol7.ToolTipText = "New Comments";
            this.ComChannelGridCol8.HeaderText = "Views";
            this.ComChannelGridCol8.ToolTipText = "Views";
            this.ComChannelGridCol9.HeaderText = "Today Views";
            this.ComChannelGridCol9.ToolTipText = "Today Views";
            this.ComChannelGridCol10.HeaderText = "Subscribers";
            this.ComChannelGridCol10.ToolTipText = "Subscribers";
            this.ComChannelGridCol11.HeaderText = "New Subscribers";
            this.ComChannelGridCol11.ToolTipText = "New Subscribers";
            this.TABChannelChart.Controls.Add(this.tbchannelviews);
            this.TABChannelChart.Controls.Add(this.tbchannelsubscriber);
            this.TABChannelChart.Controls.Add(this.tbchannelcomment);
            this.TABChannelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TABChannelChart.Name = "TABChannelChart";
            this.TABChannelChart.SelectedIndex = 0;
            this.TABChannelChart.SelectedIndexChanged += new System.EventHandler(this.TABChannelChart_SelectedIndexChanged);
            this.tbchannelviews.Controls.Add(this.chartChannelView);
            this.tbchannelviews.Controls.Add(this.panelchannelView);
            this.tbchannelviews.Controls.Add(this.panelChannelViewTime);
            this.tbchannelviews.Name = "tbchannelviews";
            this.tbchannelviews.Padding = new System.Windows.Forms.Padding(3);
            this.tbchannelviews.Text = "Views";
            this.tbchannelviews.UseVisualStyleBackColor = true;
            this.panelChannelViewTime.Controls.Add(this.cmbChannelView);
            this.panelChannelViewTime.AutoSize = true;
            this.panelChannelViewTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChannelViewTime.Name = "panelChannelViewTime";
            this.panelChannelViewTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbChannelView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelView.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbChannelView.Name = "cmbChannelView";
            this.cmbChannelView.Size = new System.Drawing.Size(100, 21);
            this.cmbChannelView.Text = "Week";
            this.cmbChannelView.SelectionChangeCommitted += new System.EventHandler(this.cmbChannelView_SelectionChangeCommitted);
            this.panelchannelView.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelchannelView.Name = "panelchannelView";
            this.panelchannelView.Size = new System.Drawing.Size(250, 100);
            this.chartChannelView.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartChannelView.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartChannelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartChannelView.Name = "chartChannelView";
            this.tbchannelsubscriber.Controls.Add(this.chartChannelSubscriber);
            this.tbchannelsubscriber.Controls.Add(this.panelchannelSubscriber);
            this.tbchannelsubscriber.Controls.Add(this.panelChannelSubscriberTime);
            this.tbchannelsubscriber.Name = "tbchannelsubscriber";
            this.tbchannelsubscriber.Padding = new System.Windows.Forms.Padding(3);
            this.tbchannelsubscriber.Text = "Subscribers";
            this.tbchannelsubscriber.UseVisualStyleBackColor = true;
            this.panelChannelSubscriberTime.Controls.Add(this.cmbChannelSubscriber);
            this.panelChannelSubscriberTime.AutoSize = true;
            this.panelChannelSubscriberTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChannelSubscriberTime.Name = "panelChannelSubscriberTime";
            this.panelChannelSubscriberTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbChannelSubscriber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelSubscriber.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbChannelSubscriber.Name = "cmbChannelSubscriber";
            this.cmbChannelSubscriber.Size = new System.Drawing.Size(100, 21);
            this.cmbChannelSubscriber.Text = "Week";
            this.cmbChannelSubscriber.SelectionChangeCommitted += new System.EventHandler(this.cmbChannelSubscriber_SelectionChangeCommitted);
            this.panelchannelSubscriber.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelchannelSubscriber.Name = "panelchannelSubscriber";
            this.panelchannelSubscriber.Size = new System.Drawing.Size(250, 100);
            this.chartChannelSubscriber.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartChannelSubscriber.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartChannelSubscriber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartChannelSubscriber.Name = "chartChannelSubscriber";
            this.tbchannelcomment.Controls.Add(this.chartChannelComment);
            this.tbchannelcomment.Controls.Add(this.panelchannelcomment);
            this.tbchannelcomment.Controls.Add(this.panelChannelCommentTime);
            this.tbchannelcomment.Name = "tbchannelcomment";
            this.tbchannelcomment.Padding = new System.Windows.Forms.Padding(3);
            this.tbchannelcomment.Text = "Comments";
            this.tbchannelcomment.UseVisualStyleBackColor = true;
            this.panelChannelCommentTime.Controls.Add(this.cmbChannelComment);
            this.panelChannelCommentTime.AutoSize = true;
            this.panelChannelCommentTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelChannelCommentTime.Name = "panelChannelCommentTime";
            this.panelChannelCommentTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbChannelComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbChannelComment.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbChannelComment.Name = "cmbChannelComment";
            this.cmbChannelComment.Size = new System.Drawing.Size(100, 21);
            this.cmbChannelComment.Text = "Week";
            this.cmbChannelComment.SelectionChangeCommitted += new System.EventHandler(this.cmbChannelComment_SelectionChangeCommitted);
            this.panelchannelcomment.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelchannelcomment.Name = "panelchannelcomment";
            this.panelchannelcomment.Size = new System.Drawing.Size(250, 100);
            this.chartChannelComment.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartChannelComment.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartChannelComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartChannelComment.Name = "chartChannelComment";
            this.videoGridMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openVideoToolStripMenuItem,
            this.viewVideoToolStripMenuItem,
            this.forceVideoToolStripMenuItem});
            this.videoGridMenu.Name = "videoGridMenu";
            this.openVideoToolStripMenuItem.Name = "openVideoToolStripMenuItem";
            this.openVideoToolStripMenuItem.Text = "Open in Browser";
            this.openVideoToolStripMenuItem.Click += new System.EventHandler(this.OpenComVideoGridBrowser_Click);
            this.viewVideoToolStripMenuItem.Name = "viewVideoToolStripMenuItem";
            this.viewVideoToolStripMenuItem.Text = "View Video Details";
            this.viewVideoToolStripMenuItem.Click += new System.EventHandler(this.ViewVideoDetails_Click);
            this.forceVideoToolStripMenuItem.Name = "forceVideoToolStripMenuItem";
            this.forceVideoToolStripMenuItem.Text = "Force Check Video";
            this.forceVideoToolStripMenuItem.Click += new System.EventHandler(this.btnforceUpdateVideoTabRanking_Click);
            this.tbvideo.Controls.Add(this.TabChartVideo);
            this.tbvideo.Controls.Add(this.ComVideoGrid);
            this.tbvideo.Controls.Add(this.panelVideoCombos);
            this.tbvideo.Controls.Add(this.panelVideoButtons);
            this.tbvideo.Name = "tbvideo";
            this.tbvideo.Padding = new System.Windows.Forms.Padding(3);
            this.tbvideo.Text = "Videos";
            this.tbvideo.UseVisualStyleBackColor = true;
            this.panelVideoButtons.Controls.Add(this.btnAddVideo);
            this.panelVideoButtons.Controls.Add(this.btnAddComVideo);
            this.panelVideoButtons.Controls.Add(this.btnSuggestedVideo);
            this.panelVideoButtons.Controls.Add(this.btnDeleteVideo);
            this.panelVideoButtons.Controls.Add(this.btnDeleteCompVideo);
            this.panelVideoButtons.Controls.Add(this.btnUpdateVideoRanking);
            this.panelVideoButtons.AutoSize = true;
            this.panelVideoButtons.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVideoButtons.Name = "panelVideoButtons";
            this.panelVideoButtons.Padding = new System.Windows.Forms.Padding(3);
            this.btnAddVideo.AutoSize = true;
            this.btnAddVideo.Name = "btnAddVideo";
            this.btnAddVideo.Text = "Add Video";
            this.btnAddVideo.Click += new System.EventHandler(this.btnAddVideo_Click);
            this.btnAddComVideo.AutoSize = true;
            this.btnAddComVideo.Name = "btnAddComVideo";
            this.btnAddComVideo.Text = "Add Competitor Video";
            this.btnAddComVideo.Click += new System.EventHandler(this.btnAddComVideo_Click);
            this.btnSuggestedVideo.AutoSize = true;
            this.btnSuggestedVideo.Name = "btnSuggestedVideo";
            this.btnSuggestedVideo.Text = "Suggest Videos";
            this.btnSuggestedVideo.Click += new System.EventHandler(this.btnSuggestedVideo_Click);
            this.btnDeleteVideo.AutoSize = true;
            this.btnDeleteVideo.Name = "btnDeleteVideo";
            this.btnDeleteVideo.Text = "Remove Video";
            this.btnDeleteVideo.Click += new System.EventHandler(this.btnDeleteVideo_Click);
            this.btnDeleteCompVideo.AutoSize = true;
            this.btnDeleteCompVideo.Name = "btnDeleteCompVideo";
            this.btnDeleteCompVideo.Text = "Remove Competitor Video";
            this.btnDeleteCompVideo.Click += new System.EventHandler(this.btnDeleteCompVideo_Click);
            this.btnUpdateVideoRanking.AutoSize = true;
            this.btnUpdateVideoRanking.Name = "btnUpdateVideoRanking";
            this.btnUpdateVideoRanking.Text = "Check Videos";
            this.btnUpdateVideoRanking.Click += new System.EventHandler(this.btnUpdateVideoRanking_Click);
            this.panelVideoCombos.Controls.Add(this.cmbvideoList);
            this.panelVideoCombos.Controls.Add(this.cmbCompetitorVideoList);
            this.panelVideoCombos.AutoSize = true;
            this.panelVideoCombos.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVideoCombos.Name = "panelVideoCombos";
            this.panelVideoCombos.Padding = new System.Windows.Forms.Padding(3);
            this.cmbvideoList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbvideoList.Name = "cmbvideoList";
            this.cmbvideoList.Size = new System.Drawing.Size(250, 21);
            this.cmbvideoList.SelectionChangeCommitted += new System.EventHandler(this.cmbvideoList_SelectionChangeCommitted);
            this.cmbCompetitorVideoList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCompetitorVideoList.Name = "cmbCompetitorVideoList";
            this.cmbCompetitorVideoList.Size = new System.Drawing.Size(250, 21);
            this.cmbCompetitorVideoList.SelectionChangeCommitted += new System.EventHandler(this.cmbCompetitorVideoList_SelectionChangeCommitted);
            this.ComVideoGrid.AllowUserToAddRows = false;
            this.ComVideoGrid.AllowUserToDeleteRows = false;
            this.ComVideoGrid.BackgroundColor = System.Drawing.Color.White;
            this.ComVideoGrid.ColumnHeadersHeight = 30;
            this.ComVideoGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ComVideoGridCol0,
            this.ComVideoGridCol1,
            this.ComVideoGridCol2,
            this.ComVideoGridCol3,
            this.ComVideoGridCol4,
            this.ComVideoGridCol5,
            this.ComVideoGridCol6,
            this.ComVideoGridCol7,
            this.ComVideoGridCol8,
            this.ComVideoGridCol9,
            this.ComVideoGridCol10,
            this.ComVideoGridCol11,
            this.ComVideoGridCol12,
            this.ComVideoGridCol13});
            this.ComVideoGrid.ContextMenuStrip = this.videoGridMenu;
            this.ComVideoGrid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ComVideoGrid.Name = "ComVideoGrid";
            this.ComVideoGrid.ReadOnly = true;
            this.ComVideoGrid.RowHeadersVisible = false;
            this.ComVideoGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ComVideoGrid.Size = new System.Drawing.Size(100, 200);
            this.ComVideoGridCol0.HeaderText = "ID";
            this.ComVideoGridCol0.Visible = false;
            this.ComVideoGridCol1.HeaderText = "Your Video";
            this.ComVideoGridCol1.ToolTipText = "Your Video ID";
            this.ComVideoGridCol2.HeaderText = "Competitor Video";
            this.ComVideoGridCol2.ToolTipText = "Competitor Video";
            this.ComVideoGridCol3.HeaderText = "Channel";
            this.ComVideoGridCol3.ToolTipText = "Channel Title";
            this.ComVideoGridCol4.HeaderText = "Title";
            this.ComVideoGridCol4.ToolTipText = "Video Title";
            this.ComVideoGridCol5.HeaderText = "Added On";
            this.ComVideoGridCol5.ToolTipText = "Published";
            this.ComVideoGridCol6.HeaderText = "Views";
            this.ComVideoGridCol6.ToolTipText = "Views";
            this.ComVideoGridCol7.HeaderText = "Today Views";
            this.ComVideoGridCol7.ToolTipText = "Today Views";
            this.ComVideoGridCol8.HeaderText = "Likes";
            this.ComVideoGridCol8.ToolTipText = "Likes";
            this.ComVideoGridCol9.HeaderText = "Today Likes";
            this.ComVideoGridCol9.ToolTipText = "Today Likes";
            this.ComVideoGridCol10.HeaderText = "Dislikes";
            this.ComVideoGridCol10.ToolTipText = "Dislikes";
            this.ComVideoGridCol11.HeaderText = "Today Dislikes";
            this.ComVideoGridCol11.ToolTipText = "Today Dislikes";
            this.ComVideoGridCol12.HeaderText = "Comments";
            this.ComVideoGridCol12.ToolTipText = "Comments";
            this.ComVideoGridCol13.HeaderText = "Today Comments";
            this.ComVideoGridCol13.ToolTipText = "Today Comments";
            this.TabChartVideo.Controls.Add(this.tbvideoview);
            this.TabChartVideo.Controls.Add(this.tbvideolike);
            this.TabChartVideo.Controls.Add(this.tbvideocomment);
            this.TabChartVideo.Controls.Add(this.tbvideodislike);
            this.TabChartVideo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TabChartVideo.Name = "TabChartVideo";
            this.TabChartVideo.SelectedIndex = 0;
            this.TabChartVideo.SelectedIndexChanged += new System.EventHandler(this.TabChartVideo_SelectedIndexChanged);
            this.tbvideoview.Controls.Add(this.chartVideoView);
            this.tbvideoview.Controls.Add(this.panelVideoViewTime);
            this.tbvideoview.Name = "tbvideoview";
            this.tbvideoview.Padding = new System.Windows.Forms.Padding(3);
            this.tbvideoview.Text = "Views";
            this.tbvideoview.UseVisualStyleBackColor = true;
            this.panelVideoViewTime.Controls.Add(this.cmbVideoView);
            this.panelVideoViewTime.AutoSize = true;
            this.panelVideoViewTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVideoViewTime.Name = "panelVideoViewTime";
            this.panelVideoViewTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbVideoView.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVideoView.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbVideoView.Name = "cmbVideoView";
            this.cmbVideoView.Size = new System.Drawing.Size(100, 21);
            this.cmbVideoView.Text = "Week";
            this.cmbVideoView.SelectionChangeCommitted += new System.EventHandler(this.cmbVideoView_SelectionChangeCommitted);
            this.chartVideoView.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartVideoView.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartVideoView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartVideoView.Name = "chartVideoView";
            this.tbvideolike.Controls.Add(this.chartVideoLike);
            this.tbvideolike.Controls.Add(this.panelVideoLikeTime);
            this.tbvideolike.Name = "tbvideolike";
            this.tbvideolike.Padding = new System.Windows.Forms.Padding(3);
            this.tbvideolike.Text = "Likes";
            this.tbvideolike.UseVisualStyleBackColor = true;
            this.panelVideoLikeTime.Controls.Add(this.cmbVideoLike);
            this.panelVideoLikeTime.AutoSize = true;
            this.panelVideoLikeTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVideoLikeTime.Name = "panelVideoLikeTime";
            this.panelVideoLikeTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbVideoLike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVideoLike.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbVideoLike.Name = "cmbVideoLike";
            this.cmbVideoLike.Size = new System.Drawing.Size(100, 21);
            this.cmbVideoLike.Text = "Week";
            this.cmbVideoLike.SelectionChangeCommitted += new System.EventHandler(this.cmbVideoLike_SelectionChangeCommitted);
            this.chartVideoLike.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartVideoLike.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartVideoLike.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartVideoLike.Name = "chartVideoLike";
            this.tbvideocomment.Controls.Add(this.chartvideoComment);
            this.tbvideocomment.Controls.Add(this.panelVideoCommentTime);
            this.tbvideocomment.Name = "tbvideocomment";
            this.tbvideocomment.Padding = new System.Windows.Forms.Padding(3);
            this.tbvideocomment.Text = "Comments";
            this.tbvideocomment.UseVisualStyleBackColor = true;
            this.panelVideoCommentTime.Controls.Add(this.cmbVideoComment);
            this.panelVideoCommentTime.AutoSize = true;
            this.panelVideoCommentTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVideoCommentTime.Name = "panelVideoCommentTime";
            this.panelVideoCommentTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbVideoComment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVideoComment.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbVideoComment.Name = "cmbVideoComment";
            this.cmbVideoComment.Size = new System.Drawing.Size(100, 21);
            this.cmbVideoComment.Text = "Week";
            this.cmbVideoComment.SelectionChangeCommitted += new System.EventHandler(this.cmbVideoComment_SelectionChangeCommitted);
            this.chartvideoComment.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartvideoComment.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartvideoComment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartvideoComment.Name = "chartvideoComment";
            this.tbvideodislike.Controls.Add(this.chartVideoDislike);
            this.tbvideodislike.Controls.Add(this.panelVideoDislikeTime);
            this.tbvideodislike.Name = "tbvideodislike";
            this.tbvideodislike.Padding = new System.Windows.Forms.Padding(3);
            this.tbvideodislike.Text = "Dislikes";
            this.tbvideodislike.UseVisualStyleBackColor = true;
            this.panelVideoDislikeTime.Controls.Add(this.cmbVideoDislike);
            this.panelVideoDislikeTime.AutoSize = true;
            this.panelVideoDislikeTime.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelVideoDislikeTime.Name = "panelVideoDislikeTime";
            this.panelVideoDislikeTime.Padding = new System.Windows.Forms.Padding(3);
            this.cmbVideoDislike.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVideoDislike.Items.AddRange(new object[] {
            "Week",
            "1 Month",
            "3 Month",
            "6 Month",
            "Year"});
            this.cmbVideoDislike.Name = "cmbVideoDislike";
            this.cmbVideoDislike.Size = new System.Drawing.Size(100, 21);
            this.cmbVideoDislike.Text = "Week";
            this.cmbVideoDislike.SelectionChangeCommitted += new System.EventHandler(this.cmbVideoDislike_SelectionChangeCommitted);
            this.chartVideoDislike.ChartAreas.Add(new System.Windows.Forms.DataVisualization.Charting.ChartArea { Name = "ChartArea1" });
            this.chartVideoDislike.Legends.Add(new System.Windows.Forms.DataVisualization.Charting.Legend { Name = "Legend1" });
            this.chartVideoDislike.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartVideoDislike.Name = "chartVideoDislike";
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1060, 680);
            this.Controls.Add(this.PanelKeyword);
            this.Controls.Add(this.PanelCompetitor);
            this.Controls.Add(this.LeftPanel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TubeAmplify";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
            this.Load += new System.EventHandler(this.Main_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ChartKeyword)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartKeywordRank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartKeywordView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartChannelView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartChannelSubscriber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartChannelComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVideoView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVideoLike)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartvideoComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartVideoDislike)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.videoGridMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
