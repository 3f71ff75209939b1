using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace myVideoDB {
	/// <summary>
	/// Delegate signatures for the MainForm setters that the helpers call to change controls.
	/// </summary>
	public delegate void setQuickSearchTextHandler(string searchString);
	public delegate void setDetailedVideoPreviewHandler(DetailedVideoPreview detailedVideoPreview);
	public delegate void setVideoPreviewVisibleHandler(VideoPreview videoPreview, bool isVisible);
	public delegate void addVideoPreviewsHandler(VideoPreview[] videoPreviews);
	public delegate void setVideoPreviewSelectedHandler(VideoPreview videoPreview, bool isSelected);
	public delegate void setVideoListPanelUpdateLayoutHandler(bool updateLayout);

	/// <summary>
	/// The main window: the tool strip, the list of video tiles and the details panel. The helpers
	/// run on worker threads and change the controls only through the setters below.
	/// </summary>
	public partial class MainForm : Form {
		public static readonly object videoListPanelLock = new object();
		public static readonly object detailedVideoPreviewPanelLock = new object();
		public static readonly object controlToolStripLock = new object();

		/// <summary>
		/// The splash screen shows while the first list loads, before the window itself opens.
		/// </summary>
		public MainForm() {
			InitializeComponent();

			SplashScreen splashScreen = new SplashScreen();
			splashScreen.Show();
			splashScreen.Refresh();

			try {
				foreach (VideoType videoType in VideoType.findAll().Values) {
					videoTypeComboBox.Items.Add(videoType);
				}
				videoTypeComboBox.SelectedIndex = 0;
				loadVideoList();
			} catch (Exception e) {
				// The window opens anyway, so that Settings can mend the connection.
				videoCountLabel.Text = e.Message;
			}

			// Wired only now, so that choosing the first type above loads the list once.
			videoTypeComboBox.SelectedIndexChanged += new EventHandler(videoTypeComboBox_SelectedIndexChanged);
			splashScreen.Close();
		}

		/// <summary>
		/// Loads the chosen type's videos in title order and puts one tile per video in the list.
		/// </summary>
		private void loadVideoList() {
			Dictionary<int, Video> videos = Video.findByCriteria("video_type_id = ?video_type_id ORDER BY title", new MySqlParameter("?video_type_id", getVideoType().id));
			new VideoListPanelPopulator(this, videos).Populate();
		}

		private void startThread(ThreadStart start) {
			Thread thread = new Thread(start);
			thread.IsBackground = true;
			thread.Start();
		}

		/// <summary>
		/// Runs on the UI thread, which alone changes the list, so it takes no lock: a worker that
		/// holds the list lock may be waiting on this thread.
		/// </summary>
		private VideoPreview[] getVideoPreviews() {
			VideoPreview[] videoPreviews = new VideoPreview[videoListPanel.Controls.Count];
			videoListPanel.Controls.CopyTo(videoPreviews, 0);
			return videoPreviews;
		}

		private void videoTypeComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			startThread(new ThreadStart(loadVideoList));
		}

		/// <summary>
		/// Runs on keys typed, not on TextChanged, so that Advanced Search emptying the box starts
		/// no quick search that would undo its filter.
		/// </summary>
		private void quickSearchTextBox_KeyUp(object sender, KeyEventArgs e) {
			string searchString = (quickSearchTextBox.Text.Length == 0) ? null : quickSearchTextBox.Text;
			startThread(new ThreadStart(new QuickSearchFilterer(this, getVideoPreviews(), searchString).Filter));
		}

		private void videoPreview_Click(object sender, EventArgs e) {
			VideoPreview videoPreview = (VideoPreview)sender;
			startThread(new ThreadStart(new VideoPreviewSelector(this, getVideoPreviews(), videoPreview).Populate));
			startThread(new ThreadStart(new DetailedVideoPreviewPanelPopulator(this, videoPreview.video).Populate));
		}

		private void videoPreview_DoubleClick(object sender, EventArgs e) {
			showAddVideo(new AddVideo(((VideoPreview)sender).video));
		}

		private void addVideoButton_Click(object sender, EventArgs e) {
			showAddVideo(new AddVideo());
		}

		private void showAddVideo(AddVideo addVideo) {
			addVideo.FormClosed += new FormClosedEventHandler(addVideo_FormClosed);
			addVideo.Show();
		}

		private void addVideo_FormClosed(object sender, FormClosedEventArgs e) {
			startThread(new ThreadStart(loadVideoList));
		}

		private void advancedSearchButton_Click(object sender, EventArgs e) {
			new AdvancedSearch(this, getVideoType().id).Show();
		}

		private void settingsButton_Click(object sender, EventArgs e) {
			new Settings().Show();
		}

		public VideoType getVideoType() {
			if (InvokeRequired) {
				return (VideoType)Invoke(new getVideoTypeHandler(getVideoType));
			}
			return (VideoType)videoTypeComboBox.SelectedItem;
		}

		public void setControlToolStripEnabled(bool isEnabled) {
			if (InvokeRequired) {
				Invoke(new setControlToolStripEnabledHandler(setControlToolStripEnabled), new object[] { isEnabled });
			} else {
				controlToolStrip.Enabled = isEnabled;
			}
		}

		public void setQuickSearchText(string searchString) {
			if (InvokeRequired) {
				Invoke(new setQuickSearchTextHandler(setQuickSearchText), new object[] { searchString });
			} else {
				quickSearchTextBox.Text = searchString;
			}
		}

		public void setDetailedVideoPreview(DetailedVideoPreview detailedVideoPreview) {
			if (InvokeRequired) {
				Invoke(new setDetailedVideoPreviewHandler(setDetailedVideoPreview), new object[] { detailedVideoPreview });
			} else {
				// The preview it replaces is disposed, which releases its format picture.
				while (detailedVideoPreviewPanel.Controls.Count > 0) {
					detailedVideoPreviewPanel.Controls[0].Dispose();
				}
				detailedVideoPreviewPanel.Controls.Add(detailedVideoPreview);
			}
		}

		public void setVideoPreviewVisible(VideoPreview videoPreview, bool isVisible) {
			if (InvokeRequired) {
				Invoke(new setVideoPreviewVisibleHandler(setVideoPreviewVisible), new object[] { videoPreview, isVisible });
			} else {
				videoPreview.Visible = isVisible;
			}
		}

		public void addVideoPreviews(VideoPreview[] videoPreviews) {
			if (InvokeRequired) {
				Invoke(new addVideoPreviewsHandler(addVideoPreviews), new object[] { videoPreviews });
			} else {
				foreach (VideoPreview videoPreview in videoPreviews) {
					videoPreview.Click += new EventHandler(videoPreview_Click);
					videoPreview.DoubleClick += new EventHandler(videoPreview_DoubleClick);
				}
				videoListPanel.Controls.AddRange(videoPreviews);
			}
		}

		public void setVideoPreviewSelected(VideoPreview videoPreview, bool isSelected) {
			if (InvokeRequired) {
				Invoke(new setVideoPreviewSelectedHandler(setVideoPreviewSelected), new object[] { videoPreview, isSelected });
			} else {
				videoPreview.BackColor = isSelected ? SystemColors.Highlight : SystemColors.Control;
			}
		}

		public void setVideoListPanelUpdateLayout(bool updateLayout) {
			if (InvokeRequired) {
				Invoke(new setVideoListPanelUpdateLayoutHandler(setVideoListPanelUpdateLayout), new object[] { updateLayout });
			} else if (updateLayout) {
				videoListPanel.ResumeLayout(true);
			} else {
				videoListPanel.SuspendLayout();
			}
		}

		public void clearVideoPreviewPanel() {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(clearVideoPreviewPanel));
			} else {
				videoListPanel.Controls.Clear();
			}
		}

		public void setVideoCount(int displayed, int total) {
			if (InvokeRequired) {
				Invoke(new setVideoCountHandler(setVideoCount), new object[] { displayed, total });
			} else {
				videoCountLabel.Text = displayed + " of " + total;
			}
		}

		public void focusVideoListPanel() {
			if (InvokeRequired) {
				Invoke(new MethodInvoker(focusVideoListPanel));
			} else {
				videoListPanel.Focus();
			}
		}
	}
}
