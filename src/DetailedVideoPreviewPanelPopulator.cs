/*
 * Builds a detailed preview for one video on a worker thread and hands it to the main form, which
 * replaces the panel's current preview with it.
 */
namespace myVideoDB {
	public class DetailedVideoPreviewPanelPopulator {
		private MainForm mainForm;
		private Video video;

		public DetailedVideoPreviewPanelPopulator(MainForm mainForm, Video video) {
			this.mainForm = mainForm;
			this.video = video;
		}

		public void Populate() {
			lock(MainForm.detailedVideoPreviewPanelLock) {
				DetailedVideoPreview detailedVideoPreview = new DetailedVideoPreview(video);
				// The preview fills the panel's height inside its top and bottom padding.
				detailedVideoPreview.Height = mainForm.detailedVideoPreviewPanel.Height
					- (mainForm.detailedVideoPreviewPanel.Padding.Top + mainForm.detailedVideoPreviewPanel.Padding.Bottom);
				
				mainForm.setDetailedVideoPreview(detailedVideoPreview);
			}
		}
	}
}
