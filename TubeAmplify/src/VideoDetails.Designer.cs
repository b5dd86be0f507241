namespace TubeAmplify
{
    partial class VideoDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView grdVideos;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTitle;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChannel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVideoID;
        private System.Windows.Forms.DataGridViewTextBoxColumn colViews;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLikes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDislikes;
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
            this.grdVideos = new System.Windows.Forms.DataGridView();
            this.colSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colTitle = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChannel = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colVideoID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLikes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDislikes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPublished = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.grdVideos)).BeginInit();
            this.SuspendLayout();
            // 
            // grdVideos
            // 
            this.grdVideos.AllowUserToAddRows = false;
            this.grdVideos.AllowUserToDeleteRows = false;
            this.grdVideos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdVideos.BackgroundColor = System.Drawing.Color.White;
            this.grdVideos.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdVideos.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSelect, this.colTitle, this.colChannel, this.colVideoID, this.colViews, this.colLikes, this.colDislikes, this.colComments, this.colPublished});
            this.grdVideos.Location = new System.Drawing.Point(12, 12);
            this.grdVideos.Name = "grdVideos";
            this.grdVideos.RowHeadersVisible = false;
            this.grdVideos.Size = new System.Drawing.Size(976, 358);
            this.grdVideos.TabIndex = 0;
            // 
            // colSelect
            // 
            this.colSelect.HeaderText = "Add";
            this.colSelect.Name = "colSelect";
            this.colSelect.Width = 40;
            // 
            // colTitle
            // 
            this.colTitle.HeaderText = "Title";
            this.colTitle.Name = "colTitle";
            this.colTitle.ReadOnly = true;
            this.colTitle.Width = 240;
            // 
            // colChannel
            // 
            this.colChannel.HeaderText = "Channel";
            this.colChannel.Name = "colChannel";
            this.colChannel.ReadOnly = true;
            this.colChannel.Width = 150;
            // 
            // colVideoID
            // 
            this.colVideoID.HeaderText = "Video ID";
            this.colVideoID.Name = "colVideoID";
            this.colVideoID.ReadOnly = true;
            this.colVideoID.Width = 100;
            // 
            // colViews
            // 
            this.colViews.DefaultCellStyle.Format = "#,##0";
            this.colViews.HeaderText = "Views";
            this.colViews.Name = "colViews";
            this.colViews.ReadOnly = true;
            this.colViews.Width = 90;
            // 
            // colLikes
            // 
            this.colLikes.DefaultCellStyle.Format = "#,##0";
            this.colLikes.HeaderText = "Likes";
            this.colLikes.Name = "colLikes";
            this.colLikes.ReadOnly = true;
            this.colLikes.Width = 70;
            // 
            // colDislikes
            // 
            this.colDislikes.DefaultCellStyle.Format = "#,##0";
            this.colDislikes.HeaderText = "Dislikes";
            this.colDislikes.Name = "colDislikes";
            this.colDislikes.ReadOnly = true;
            this.colDislikes.Width = 70;
            // 
            // colComments
            // 
            this.colComments.DefaultCellStyle.Format = "#,##0";
            this.colComments.HeaderText = "Comments";
            this.colComments.Name = "colComments";
            this.colComments.ReadOnly = true;
            this.colComments.Width = 70;
            // 
            // colPublished
            // 
            this.colPublished.DefaultCellStyle.Format = "d";
            this.colPublished.HeaderText = "Published";
            this.colPublished.Name = "colPublished";
            this.colPublished.ReadOnly = true;
            this.colPublished.Width = 80;
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelectAll.Location = new System.Drawing.Point(694, 382);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(90, 25);
            this.btnSelectAll.TabIndex = 3;
            this.btnSelectAll.Text = "Select All";
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(790, 382);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(90, 25);
            this.btnAdd.TabIndex = 4;
            this.btnAdd.Text = "Add Selected";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(886, 382);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(90, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // VideoDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 420);
            this.Controls.Add(this.grdVideos);
            this.Controls.Add(this.btnSelectAll);
            this.Controls.Add(this.btnAdd);
            this.Controls.Add(this.btnCancel);
            this.Name = "VideoDetails";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Suggested Videos";
            ((System.ComponentModel.ISupportInitialize)(this.grdVideos)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
