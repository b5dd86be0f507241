namespace TubeAmplify
{
    partial class ViewKeywordDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblKeyword;
        private System.Windows.Forms.Label lblVideo;
        private System.Windows.Forms.DataGridView gridRanks;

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
            this.lblKeyword = new System.Windows.Forms.Label();
            this.lblVideo = new System.Windows.Forms.Label();
            this.gridRanks = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridRanks)).BeginInit();
            this.SuspendLayout();
            // 
            // lblKeyword
            // 
            this.lblKeyword.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.lblKeyword.Location = new System.Drawing.Point(12, 10);
            this.lblKeyword.Name = "lblKeyword";
            this.lblKeyword.Size = new System.Drawing.Size(576, 22);
            this.lblKeyword.TabIndex = 0;
            // 
            // lblVideo
            // 
            this.lblVideo.Location = new System.Drawing.Point(12, 35);
            this.lblVideo.Name = "lblVideo";
            this.lblVideo.Size = new System.Drawing.Size(576, 20);
            this.lblVideo.TabIndex = 1;
            // 
            // gridRanks
            // 
            this.gridRanks.AllowUserToAddRows = false;
            this.gridRanks.AllowUserToDeleteRows = false;
            this.gridRanks.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gridRanks.Location = new System.Drawing.Point(12, 60);
            this.gridRanks.Name = "gridRanks";
            this.gridRanks.ReadOnly = true;
            this.gridRanks.RowHeadersVisible = false;
            this.gridRanks.Size = new System.Drawing.Size(576, 290);
            this.gridRanks.TabIndex = 2;
            // 
            // ViewKeywordDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(600, 362);
            this.Controls.Add(this.lblKeyword);
            this.Controls.Add(this.lblVideo);
            this.Controls.Add(this.gridRanks);
            this.Name = "ViewKeywordDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Keyword Details";
            ((System.ComponentModel.ISupportInitialize)(this.gridRanks)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
