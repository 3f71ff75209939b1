/*
 * Hides the video tiles that fail the Advanced Search criteria, shows the rest, then reports how
 * many remain. Filter checks each tile in the main form's list against genre, MPAA rating, audio
 * format, language, duration and year in turn. A tile stays only if it passes every check, and
 * after one check fails the later ones are skipped. It takes the tool strip lock and then the list
 * lock, the same order the list loader uses, and changes controls only through the main form's
 * setters.
 */
using System;

namespace myVideoDB {
	public class AdvancedSearchFilterer {
		public MainForm mainForm;
		public AdvancedSearch advancedSearch;

		public AdvancedSearchFilterer(MainForm mainForm, AdvancedSearch advancedSearch) {
			this.mainForm = mainForm;
			this.advancedSearch = advancedSearch;
		}

		public void Filter() {
			int videoCount = 0;
			int lowerBound, upperBound;

			lock (MainForm.controlToolStripLock) {
				mainForm.setControlToolStripEnabled(false);

				lock (MainForm.videoListPanelLock) {
					mainForm.setQuickSearchText(null);
					mainForm.setVideoListPanelUpdateLayout(false);

					foreach (VideoPreview vp in mainForm.videoListPanel.Controls) {
						bool hide = false;

						// genres
						if(!advancedSearch.genresCheckList.CheckedIndices.Contains(0)) {
							bool foundGenre = false;

							foreach(Genre genre in advancedSearch.genresCheckList.CheckedItems) {
								if(vp.video.genres.ContainsKey(genre.id)) {
									foundGenre = true;
								}
							}

							if(!foundGenre) {
								hide = true;
							}
						}

						// mpaa rating
						if(!hide && advancedSearch.mpaaRatingsCheckedList.Enabled && !advancedSearch.mpaaRatingsCheckedList.CheckedIndices.Contains(0)) {
							bool foundMpaaRating = false;

							foreach(MpaaRating mpaaRating in advancedSearch.mpaaRatingsCheckedList.CheckedItems) {
								if(((Movie)vp.video).mpaa_rating.id == mpaaRating.id) {
									foundMpaaRating = true;
								}
							}

							if(!foundMpaaRating) {
								hide = true;
							}
						}

						// audio format
						if(!hide && !advancedSearch.audioFormatsCheckList.CheckedIndices.Contains(0)) {
							bool foundAudioFormat = false;

							foreach(AudioFormat audioFormat in advancedSearch.audioFormatsCheckList.CheckedItems) {
								if(vp.video.audio_formats.ContainsKey(audioFormat.id)) {
									foundAudioFormat = true;
								}
							}

							if(!foundAudioFormat) {
								hide = true;
							}
						}

						// language
						if(!hide && !advancedSearch.languagesCheckList.CheckedIndices.Contains(0)) {
							bool foundLanguage = false;

							foreach(Language language in advancedSearch.languagesCheckList.CheckedItems) {
								if(vp.video.languages.ContainsKey(language.id)) {
									foundLanguage = true;
								}
							}

							if(!foundLanguage) {
								hide = true;
							}
						}

						// duration
						// Only bounds that are whole numbers apply; text that is no number filters nothing.
						if(!hide && Int32.TryParse(advancedSearch.durationMinutesLowerTextBox.Text, out lowerBound) && Int32.TryParse(advancedSearch.durationMinutesUpperTextBox.Text, out upperBound)) {
							bool foundDurationMinutes = false;

							if(vp.video.duration.TotalMinutes < upperBound
								&& vp.video.duration.TotalMinutes > lowerBound
							) {
								foundDurationMinutes = true;
							}

							if(!foundDurationMinutes) {
								hide = true;
							}
						}

						// year
						if(!hide && advancedSearch.yearLowerTextBox.Enabled && Int32.TryParse(advancedSearch.yearLowerTextBox.Text, out lowerBound) && Int32.TryParse(advancedSearch.yearUpperTextBox.Text, out upperBound)) {
							bool foundYear = false;

							if(((Movie)vp.video).year < upperBound
								&& ((Movie)vp.video).year > lowerBound
							) {
								foundYear = true;
							}

							if(!foundYear) {
								hide = true;
							}
						}

						if(hide) {
							mainForm.setVideoPreviewVisible(vp, false);
						} else {
							mainForm.setVideoPreviewVisible(vp, true);
							videoCount++;
						}
					}

					// The total counts all tiles, hidden ones included.
					mainForm.setVideoCount(videoCount, mainForm.videoListPanel.Controls.Count);
					mainForm.setVideoListPanelUpdateLayout(true);
				}

				mainForm.setControlToolStripEnabled(true);
			}
		}
	}
}
