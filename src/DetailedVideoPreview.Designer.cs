namespace myVideoDB
{
    partial class DetailedVideoPreview
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            // The format picture is loaded from its file for this preview alone; the cover and the
            // logos belong to the video and stay.
            if (disposing && (videoFormatPictureBox.Image != null))
            {
                videoFormatPictureBox.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.coverImageBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            this.directorLabel = new System.Windows.Forms.Label();
            this.taglineLabel = new System.Windows.Forms.Label();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.castTextbox = new System.Windows.Forms.TextBox();
            this.castLabel = new System.Windows.Forms.Label();
            this.runtimeLabel = new System.Windows.Forms.Label();
            this.audioLabel = new System.Windows.Forms.Label();
            this.videoQualityLabel = new System.Windows.Forms.Label();
            this.genresLabel = new System.Windows.Forms.Label();
            this.languagesLabel = new System.Windows.Forms.Label();
            this.taglineTextBox = new System.Windows.Forms.TextBox();
            this.summaryTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.audioLogoPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.videoFormatPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.coverImageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoFormatPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // coverImageBox
            // 
            this.coverImageBox.Location = new System.Drawing.Point(3, 16);
            this.coverImageBox.Name = "coverImageBox";
            this.coverImageBox.Size = new System.Drawing.Size(100, 118);
            this.coverImageBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.coverImageBox.TabIndex = 0;
            this.coverImageBox.TabStop = false;
            // 
            // titleLabel
            // 
            this.titleLabel.AutoSize = true;
            this.titleLabel.Location = new System.Drawing.Point(0, 0);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(35, 13);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.Text = "label1";
            // 
            // directorLabel
            // 
            this.directorLabel.AutoSize = true;
            this.directorLabel.Location = new System.Drawing.Point(106, 16);
            this.directorLabel.Name = "directorLabel";
            this.directorLabel.Size = new System.Drawing.Size(47, 13);
            this.directorLabel.TabIndex = 2;
            this.directorLabel.Text = "Director:";
            // 
            // taglineLabel
            // 
            this.taglineLabel.AutoSize = true;
            this.taglineLabel.Location = new System.Drawing.Point(106, 38);
            this.taglineLabel.Name = "taglineLabel";
            this.taglineLabel.Size = new System.Drawing.Size(45, 13);
            this.taglineLabel.TabIndex = 3;
            this.taglineLabel.Text = "Tagline:";
            // 
            // summaryLabel
            // 
            this.summaryLabel.AutoSize = true;
            this.summaryLabel.Location = new System.Drawing.Point(0, 212);
            this.summaryLabel.Name = "summaryLabel";
            this.summaryLabel.Size = new System.Drawing.Size(28, 13);
            this.summaryLabel.TabIndex = 4;
            this.summaryLabel.Text = "Plot:";
            // 
            // castTextbox
            // 
            this.castTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.castTextbox.BackColor = System.Drawing.SystemColors.Window;
            this.castTextbox.Location = new System.Drawing.Point(3, 366);
            this.castTextbox.Multiline = true;
            this.castTextbox.Name = "castTextbox";
            this.castTextbox.ReadOnly = true;
            this.castTextbox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.castTextbox.Size = new System.Drawing.Size(294, 223);
            this.castTextbox.TabIndex = 5;
            this.castTextbox.WordWrap = false;
            // 
            // castLabel
            // 
            this.castLabel.AutoSize = true;
            this.castLabel.Location = new System.Drawing.Point(0, 350);
            this.castLabel.Name = "castLabel";
            this.castLabel.Size = new System.Drawing.Size(31, 13);
            this.castLabel.TabIndex = 6;
            this.castLabel.Text = "Cast:";
            // 
            // runtimeLabel
            // 
            this.runtimeLabel.AutoSize = true;
            this.runtimeLabel.Location = new System.Drawing.Point(106, 61);
            this.runtimeLabel.Name = "runtimeLabel";
            this.runtimeLabel.Size = new System.Drawing.Size(49, 13);
            this.runtimeLabel.TabIndex = 7;
            this.runtimeLabel.Text = "Runtime:";
            // 
            // audioLabel
            // 
            this.audioLabel.AutoSize = true;
            this.audioLabel.Location = new System.Drawing.Point(106, 108);
            this.audioLabel.Name = "audioLabel";
            this.audioLabel.Size = new System.Drawing.Size(37, 13);
            this.audioLabel.TabIndex = 8;
            this.audioLabel.Text = "Audio:";
            // 
            // videoQualityLabel
            // 
            this.videoQualityLabel.AutoSize = true;
            this.videoQualityLabel.Location = new System.Drawing.Point(106, 84);
            this.videoQualityLabel.Name = "videoQualityLabel";
            this.videoQualityLabel.Size = new System.Drawing.Size(37, 13);
            this.videoQualityLabel.TabIndex = 9;
            this.videoQualityLabel.Text = "Video:";
            // 
            // genresLabel
            // 
            this.genresLabel.AutoSize = true;
            this.genresLabel.Location = new System.Drawing.Point(0, 162);
            this.genresLabel.Name = "genresLabel";
            this.genresLabel.Size = new System.Drawing.Size(50, 13);
            this.genresLabel.TabIndex = 10;
            this.genresLabel.Text = "Genre(s):";
            // 
            // languagesLabel
            // 
            this.languagesLabel.AutoSize = true;
            this.languagesLabel.Location = new System.Drawing.Point(0, 187);
            this.languagesLabel.Name = "languagesLabel";
            this.languagesLabel.Size = new System.Drawing.Size(69, 13);
            this.languagesLabel.TabIndex = 11;
            this.languagesLabel.Text = "Language(s):";
            // 
            // taglineTextBox
            // 
            this.taglineTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.taglineTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.taglineTextBox.Location = new System.Drawing.Point(151, 38);
            this.taglineTextBox.MaxLength = 25;
            this.taglineTextBox.Name = "taglineTextBox";
            this.taglineTextBox.ReadOnly = true;
            this.taglineTextBox.Size = new System.Drawing.Size(146, 13);
            this.taglineTextBox.TabIndex = 12;
            this.taglineTextBox.WordWrap = false;
            // 
            // summaryTextBox
            // 
            this.summaryTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.summaryTextBox.Location = new System.Drawing.Point(3, 228);
            this.summaryTextBox.Multiline = true;
            this.summaryTextBox.Name = "summaryTextBox";
            this.summaryTextBox.ReadOnly = true;
            this.summaryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.summaryTextBox.Size = new System.Drawing.Size(294, 102);
            this.summaryTextBox.TabIndex = 13;
            // 
            // audioLogoPanel
            // 
            this.audioLogoPanel.AutoScroll = true;
            this.audioLogoPanel.Location = new System.Drawing.Point(140, 103);
            this.audioLogoPanel.Margin = new System.Windows.Forms.Padding(0);
            this.audioLogoPanel.Name = "audioLogoPanel";
            this.audioLogoPanel.Padding = new System.Windows.Forms.Padding(3);
            this.audioLogoPanel.Size = new System.Drawing.Size(157, 54);
            this.audioLogoPanel.TabIndex = 14;
            // 
            // videoFormatPictureBox
            // 
            this.videoFormatPictureBox.Location = new System.Drawing.Point(140, 81);
            this.videoFormatPictureBox.Name = "videoFormatPictureBox";
            this.videoFormatPictureBox.Size = new System.Drawing.Size(40, 20);
            this.videoFormatPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.videoFormatPictureBox.TabIndex = 15;
            this.videoFormatPictureBox.TabStop = false;
            // 
            // DetailedVideoPreview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.videoFormatPictureBox);
            this.Controls.Add(this.audioLogoPanel);
            this.Controls.Add(this.summaryTextBox);
            this.Controls.Add(this.taglineTextBox);
            this.Controls.Add(this.languagesLabel);
            this.Controls.Add(this.genresLabel);
            this.Controls.Add(this.videoQualityLabel);
            this.Controls.Add(this.audioLabel);
            this.Controls.Add(this.runtimeLabel);
            this.Controls.Add(this.castLabel);
            this.Controls.Add(this.castTextbox);
            this.Controls.Add(this.summaryLabel);
            this.Controls.Add(this.taglineLabel);
            this.Controls.Add(this.directorLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.coverImageBox);
            this.Name = "DetailedVideoPreview";
            this.Size = new System.Drawing.Size(302, 592);
            ((System.ComponentModel.ISupportInitialize)(this.coverImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.videoFormatPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox coverImageBox;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.Label directorLabel;
        private System.Windows.Forms.Label taglineLabel;
        private System.Windows.Forms.Label summaryLabel;
        private System.Windows.Forms.TextBox castTextbox;
        private System.Windows.Forms.Label castLabel;
        private System.Windows.Forms.Label runtimeLabel;
        private System.Windows.Forms.Label audioLabel;
        private System.Windows.Forms.Label videoQualityLabel;
        private System.Windows.Forms.Label genresLabel;
        private System.Windows.Forms.Label languagesLabel;
        private System.Windows.Forms.TextBox taglineTextBox;
        private System.Windows.Forms.TextBox summaryTextBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.FlowLayoutPanel audioLogoPanel;
        private System.Windows.Forms.PictureBox videoFormatPictureBox;
    }
}
