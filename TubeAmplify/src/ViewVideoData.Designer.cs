namespace TubeAmplify
{
    partial class ViewVideoData
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView grdHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colViews;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeViews;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLikes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeLikes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDislikes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeDislikes;
        private System.Windows.Forms.DataGridViewTextBoxColumn colComments;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeComments;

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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblInfo = new System.Windows.Forms.Label();
            this.grdHistory = new System.Windows.Forms.DataGridView();
            this.colDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLikes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeLikes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDislikes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeDislikes = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeComments = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoEllipsis = true;
            this.lblTitle.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(796, 24);
            this.lblTitle.TabIndex = 1;
            // 
            // lblInfo
            // 
            this.lblInfo.AutoEllipsis = true;
            this.lblInfo.Location = new System.Drawing.Point(12, 36);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(796, 18);
            this.lblInfo.TabIndex = 2;
            // 
            // grdHistory
            // 
            this.grdHistory.AllowUserToAddRows = false;
            this.grdHistory.AllowUserToDeleteRows = false;
            this.grdHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grdHistory.BackgroundColor = System.Drawing.Color.White;
            this.grdHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDate, this.colViews, this.colChangeViews, this.colLikes, this.colChangeLikes, this.colDislikes, this.colChangeDislikes, this.colComments, this.colChangeComments});
            this.grdHistory.Location = new System.Drawing.Point(12, 60);
            this.grdHistory.Name = "grdHistory";
            this.grdHistory.ReadOnly = true;
            this.grdHistory.RowHeadersVisible = false;
            this.grdHistory.Size = new System.Drawing.Size(796, 348);
            this.grdHistory.TabIndex = 0;
            // 
            // colDate
            // 
            this.colDate.DefaultCellStyle.Format = "d";
            this.colDate.HeaderText = "Date";
            this.colDate.Name = "colDate";
            this.colDate.Width = 90;
            // 
            // colViews
            // 
            this.colViews.DefaultCellStyle.Format = "#,##0";
            this.colViews.HeaderText = "Views";
            this.colViews.Name = "colViews";
            this.colViews.Width = 85;
            // 
            // colChangeViews
            // 
            this.colChangeViews.DefaultCellStyle.Format = "#,##0";
            this.colChangeViews.HeaderText = "Views +/-";
            this.colChangeViews.Name = "colChangeViews";
            this.colChangeViews.Width = 85;
            // 
            // colLikes
            // 
            this.colLikes.DefaultCellStyle.Format = "#,##0";
            this.colLikes.HeaderText = "Likes";
            this.colLikes.Name = "colLikes";
            this.colLikes.Width = 85;
            // 
            // colChangeLikes
            // 
            this.colChangeLikes.DefaultCellStyle.Format = "#,##0";
            this.colChangeLikes.HeaderText = "Likes +/-";
            this.colChangeLikes.Name = "colChangeLikes";
            this.colChangeLikes.Width = 85;
            // 
            // colDislikes
            // 
            this.colDislikes.DefaultCellStyle.Format = "#,##0";
            this.colDislikes.HeaderText = "Dislikes";
            this.colDislikes.Name = "colDislikes";
            this.colDislikes.Width = 85;
            // 
            // colChangeDislikes
            // 
            this.colChangeDislikes.DefaultCellStyle.Format = "#,##0";
            this.colChangeDislikes.HeaderText = "Dislikes +/-";
            this.colChangeDislikes.Name = "colChangeDislikes";
            this.colChangeDislikes.Width = 85;
            // 
            // colComments
            // 
            this.colComments.DefaultCellStyle.Format = "#,##0";
            this.colComments.HeaderText = "Comments";
            this.colComments.Name = "colComments";
            this.colComments.Width = 85;
            // 
            // colChangeComments
            // 
            this.colChangeComments.DefaultCellStyle.Format = "#,##0";
            this.colChangeComments.HeaderText = "Comments +/-";
            this.colChangeComments.Name = "colChangeComments";
            this.colChangeComments.Width = 85;
            // 
            // ViewVideoData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grdHistory);
            this.Name = "ViewVideoData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Video Details";
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
