using System;
using System.Collections.Generic;

namespace myVideoDB {
	/// <summary>
	/// Rebuilds the video list with one preview tile per video.
	/// </summary>
	public class VideoListPanelPopulator {
		private MainForm mainForm;
		private Dictionary<int, Video> videos;

		public VideoListPanelPopulator(MainForm mainForm, Dictionary<int, Video> videos) {
			this.mainForm = mainForm;
			this.videos = videos;
		}

		public void Populate() {
			// Same lock order as the advanced filter, so neither can reorder the list while the
			// other holds it.
			lock(MainForm.controlToolStripLock) {
				mainForm.setControlToolStripEnabled(false);

				lock (MainForm.videoListPanelLock) {
					mainForm.setVideoListPanelUpdateLayout(false);
					mainForm.clearVideoPreviewPanel();

					// create array to hold all video previews
					VideoPreview[] videoPreviews = new VideoPreview[videos.Count];
					int i = 0;

					// generate video previews
					foreach(KeyValuePair<int, Video> videoKV in videos) {
						// create the video preview
						VideoPreview videoPreview = new VideoPreview(videoKV.Value);
						
						// add video preview to array
						videoPreviews[i] = videoPreview;
						i++;
					}

					// add all video previews to the video panel
					mainForm.addVideoPreviews(videoPreviews);

					// Every tile starts visible, so the visible count equals the total.
					mainForm.setVideoCount(videos.Count, videos.Count);
					mainForm.setVideoListPanelUpdateLayout(true);

					mainForm.focusVideoListPanel();
				}

				mainForm.setControlToolStripEnabled(true);
			}
		}
	}
}
