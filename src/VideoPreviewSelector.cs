/*
 * Highlights one tile as selected. It first returns every tile in the given array to the normal
 * colour, then marks the chosen tile, all under the list lock.
 */
namespace myVideoDB {
	public class VideoPreviewSelector {
		private MainForm mainForm;
		private VideoPreview[] videoPreviews;
		private VideoPreview selectedVideoPreview;
		
		public VideoPreviewSelector(MainForm mainForm, VideoPreview[] videoPreviews, VideoPreview selectedVideoPreview) {
			this.mainForm = mainForm;
			this.videoPreviews = videoPreviews;
			this.selectedVideoPreview = selectedVideoPreview;
		}

		public void Populate() {
			lock(MainForm.videoListPanelLock) {
				foreach(VideoPreview vp in videoPreviews) {
					mainForm.setVideoPreviewSelected(vp, false);
				}

				mainForm.setVideoPreviewSelected(selectedVideoPreview, true);
			}
		}
	}
}
