namespace TubeAmplify.Forms
{
    partial class ViewChannelDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblInfo;
        private System.Windows.Forms.DataGridView grdHistory;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn colVideos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeVideos;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSubscribers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeSubscribers;
        private System.Windows.Forms.DataGridViewTextBoxColumn colViews;
        private System.Windows.Forms.DataGridViewTextBoxColumn colChangeViews;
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
            this.colVideos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeVideos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSubscribers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeSubscribers = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colChangeViews = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.colDate, this.colVideos, this.colChangeVideos, this.colSubscribers, this.colChangeSubscribers, this.colViews, this.colChangeViews, this.colComments, this.colChangeComments});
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
            // colVideos
            // 
            this.colVideos.DefaultCellStyle.Format = "#,##0";
            this.colVideos.HeaderText = "Videos";
            this.colVideos.Name = "colVideos";
            this.colVideos.Width = 85;
            // 
            // colChangeVideos
            // 
            this.colChangeVideos.DefaultCellStyle.Format = "#,##0";
            this.colChangeVideos.HeaderText = "Videos +/-";
            this.colChangeVideos.Name = "colChangeVideos";
            this.colChangeVideos.Width = 85;
            // 
            // colSubscribers
            // 
            this.colSubscribers.DefaultCellStyle.Format = "#,##0";
            this.colSubscribers.HeaderText = "Subscribers";
            this.colSubscribers.Name = "colSubscribers";
            this.colSubscribers.Width = 85;
            // 
            // colChangeSubscribers
            // 
            this.colChangeSubscribers.DefaultCellStyle.Format = "#,##0";
            this.colChangeSubscribers.HeaderText = "Subscribers +/-";
            this.colChangeSubscribers.Name = "colChangeSubscribers";
            this.colChangeSubscribers.Width = 85;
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
            // ViewChannelDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 420);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblInfo);
            this.Controls.Add(this.grdHistory);
            this.Name = "ViewChannelDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Channel Details";
            ((System.ComponentModel.ISupportInitialize)(this.grdHistory)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
