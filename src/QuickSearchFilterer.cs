/*
 * Shows or hides each tile by a quick search, matching the search string without regard to case
 * against title, cast and director, then reports the visible count. A null string shows every
 * tile.
 */
namespace myVideoDB {
	public class QuickSearchFilterer {
		private MainForm mainForm;
		private VideoPreview[] videoPreviews;
		private string searchString;

		public QuickSearchFilterer(MainForm mainForm, VideoPreview[] videoPreviews, string searchString) {
			this.mainForm = mainForm;
			this.videoPreviews = videoPreviews;
			this.searchString = searchString;
		}

		/// <summary>
		/// Layout is suspended under the list lock, so the tiles are laid out once at the end.
		/// </summary>
		public void Filter() {
			int visibleCount = 0;

			lock (MainForm.videoListPanelLock) {
				mainForm.setVideoListPanelUpdateLayout(false);

				if (searchString == null) { // display all
					foreach (VideoPreview videoPreview in videoPreviews) {
						mainForm.setVideoPreviewVisible(videoPreview, true);
					}

					// Every tile is visible here, so the count is the panel's full count.
					visibleCount = mainForm.videoListPanel.Controls.Count;
				} else { // search
					foreach (VideoPreview videoPreview in videoPreviews) {
						// For example, "ann" matches a title containing "Anna".
						if (
							 videoPreview.video.title.ToLower().Contains(searchString.ToLower()) ||
							 videoPreview.video.cast.ToLower().Contains(searchString.ToLower()) ||
							 videoPreview.video.director.ToLower().Contains(searchString.ToLower())
						) {
							mainForm.setVideoPreviewVisible(videoPreview, true);
							visibleCount++;
						} else {
							mainForm.setVideoPreviewVisible(videoPreview, false);
						}
					}
				}

				mainForm.setVideoCount(visibleCount, mainForm.videoListPanel.Controls.Count);
				mainForm.setVideoListPanelUpdateLayout(true);
			}
		}
	}
}
