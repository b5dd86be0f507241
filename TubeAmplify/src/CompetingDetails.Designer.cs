namespace TubeAmplify
{
    partial class CompetingDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView grdChannels;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colURL;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVideos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubscribers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colViews;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPublished;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnCancel;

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
            this.grdChannels = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colURL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVideos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubscribers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPublished = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdChannels)).BeginInit();
            this.SuspendLayout();
            // 
            // grdChannels
            // 
            this.grdChannels.AllowUserToAddRows = false;
            this.grdChannels.AllowUserToDeleteRows = false;
            this.grdChannels.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdChannels.BackgroundColor = System.Drawing.Color.White;
            this.grdChannels.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdChannels.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect, this.colTitle, this.colURL, this.colVideos, this.colSubscribers, this.colViews, this.colComments, this.colPublished});
            this.grdChannels.Location = new System.Drawing.Point(12, 12);
            this.grdChannels.Name = "grdChannels";
            this.grdChannels.RowHeadersVisible = false;
            this.grdChannels.Size = new System.Drawing.Size(856, 358);
            this.grdChannels.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "Add";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 40;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "Channel";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 200;
            // 
            // colURL
            // 
            this.colURL.HeaderText = "Channel ID";
            this.colURL.Name = "colURL";
            this.colURL.ReadOnly = true;
            this.colURL.Width = 170;
            // 
            // colVideos
            // 
            this.colVideos.DefaultCellStyle.Format = "#,##0";
            this.colVideos.HeaderText = "Videos";
            this.colVideos.Name = "colVideos";
            this.colVideos.ReadOnly = true;
            this.colVideos.Width = 70;
            // 
            // colSubscribers
            // 
            this.colSubscribers.DefaultCellStyle.Format = "#,##0";
            this.colSubscribers.HeaderText = "Subscribers";
            this.colSubscribers.Name = "colSubscribers";
            this.colSubscribers.ReadOnly = true;
            this.colSubscribers.Width = 90;
            // 
            // colViews
            // 
            this.colViews.DefaultCellStyle.Format = "#,##0";
            this.colViews.HeaderText = "Views";
            this.colViews.Name = "colViews";
            this.colViews.ReadOnly = true;
            this.colViews.Width = 100;
            // 
            // colComments
            // 
            this.colComments.DefaultCellStyle.Format = "#,##0";
            this.colComments.HeaderText = "Comments";
            this.colComments.Name = "colComments";
            this.colComments.ReadOnly = true;
            this.colComments.Width = 80;
            // 
            // colPublished
            // 
            this.colPublished.DefaultCellStyle.Format = "d";
            this.colPublished.HeaderText = "Published";
            this.colPublished.Name = "colPublished";
            this.colPublished.ReadOnly = true;
            this.colPublished.Width = 90;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAll.Location = new System.Drawing.Point(574, 382);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(670, 382);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add Selected";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(766, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // CompetingDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 420);
            this.Controls.Add(this.grdChannels);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.Name = "CompetingDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Suggested Competitors";
            ((System.ComponentModel.ISupportInitialize)(this.grdChannels)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
