/*
 * Builds a fixed-size tile from a video's image and title. Clicks and double-clicks on either
 * child control are passed on as the tile's own Click and DoubleClick events, so a handler
 * attached to the tile fires wherever the user clicks inside it.
 */
using System;
using System.Windows.Forms;

namespace myVideoDB
{
    /// <summary>
    /// One tile of the video list: the cover and the title of a video. A click or double-click
    /// on the cover or the title counts as one on the tile.
    /// </summary>
    public class VideoPreview : UserControl
    {
        public Video video;

        private System.Windows.Forms.PictureBox coverPictureBox;
        private System.Windows.Forms.Label titleLabel;

        private void InitializeComponent()
        {
            this.coverPictureBox = new System.Windows.Forms.PictureBox();
            this.titleLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.coverPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // coverPictureBox
            // 
            this.coverPictureBox.Location = new System.Drawing.Point(5, 5);
            this.coverPictureBox.Name = "coverPictureBox";
            this.coverPictureBox.Size = new System.Drawing.Size(110, 150);
            this.coverPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.coverPictureBox.TabIndex = 0;
            this.coverPictureBox.TabStop = false;
            this.coverPictureBox.Click += new System.EventHandler(this.child_Click);
            this.coverPictureBox.DoubleClick += new System.EventHandler(this.child_DoubleClick);
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(5, 158);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(110, 32);
            this.titleLabel.TabIndex = 1;
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.titleLabel.Click += new System.EventHandler(this.child_Click);
            this.titleLabel.DoubleClick += new System.EventHandler(this.child_DoubleClick);
            // 
            // VideoPreview
            // 
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.coverPictureBox);
            this.Name = "VideoPreview";
            this.Size = new System.Drawing.Size(120, 195);
            ((System.ComponentModel.ISupportInitialize)(this.coverPictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        public VideoPreview(Video video)
        {
            InitializeComponent();

            // Kept public so that whoever handles the tile's events can tell which video it shows.
            this.video = video;
            // The cover may be null, which leaves the box empty.
            coverPictureBox.Image = video.image;
            titleLabel.Text = video.title;
        }

        private void child_Click(object sender, EventArgs e)
        {
            // Raises the tile's Click event, so handlers see the tile as the sender, not the
            // picture box or the label.
            this.OnClick(e);
        }

        private void child_DoubleClick(object sender, EventArgs e)
        {
            this.OnDoubleClick(e);
        }
    }
}
