/*
 * Filters the main form's video list by the checked genres, ratings, audio formats and languages
 * and by duration and year ranges, hiding the previews that fail. The constructor fills each
 * checked list from its lookup values and puts a checked "Any" entry first. The ItemCheck handler
 * keeps "Any" and the other entries from being checked together. The search handler walks every
 * preview under a shared lock, shows or hides each one and reports the counts back to the calling
 * form. The rating and year controls are enabled only for movies, and the search skips disabled
 * controls.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace myVideoDB
{
	public partial class AdvancedSearch : Form
	{
		/// <summary>
		/// The form whose toolbar, quick-search box, video panel and video count the search
		/// changes.
		/// </summary>
		public MainForm caller;
		public int videoTypeID;
		
		public AdvancedSearch(MainForm caller, int videoTypeID)
		{
			InitializeComponent();
			
			this.caller = caller;
			this.videoTypeID = videoTypeID;
			
			addControlItems ();
		}
		
		/// <summary>
		/// "Any" is inserted at index 0 after the values are added, so the search reads a checked
		/// index 0 as "no filter". For other video types the rating list stays empty and disabled
		/// and the year boxes are disabled, so the search never casts those videos to Movie.
		/// </summary>
		private void addControlItems()
		{
			if (videoTypeID == VideoType.TYPE_MOVIE) 
			{
				foreach (KeyValuePair<int, MpaaRating> entry in MpaaRating.findAll()) 
				{
			    	mpaaRatingsCheckedList.Items.Add(entry.Value);
				}
				
				mpaaRatingsCheckedList.Items.Insert(0, "Any");
				mpaaRatingsCheckedList.SetItemChecked(0, true);
			}
			else
			{
				mpaaRatingsCheckedList.Enabled = false;
			}
			
			
			
			foreach (KeyValuePair<int, Language> entry in Language.findAll()) 
			{
				languagesCheckList.Items.Add(entry.Value);
			}
			
			languagesCheckList.Items.Insert(0, "Any");
			languagesCheckList.SetItemChecked(0, true);
			
			
			foreach (KeyValuePair<int, Genre> entry in Genre.findAll()) 
			{
				genresCheckList.Items.Add(entry.Value);
			}
			
			genresCheckList.Items.Insert(0, "Any");
			genresCheckList.SetItemChecked(0, true);
			
			
			foreach (KeyValuePair<int, AudioFormat> entry in AudioFormat.findAll()) 
			{
				audioFormatsCheckList.Items.Add(entry.Value);
			}
			
			audioFormatsCheckList.Items.Insert(0, "Any");
			audioFormatsCheckList.SetItemChecked(0, true);
			
			if (videoTypeID != VideoType.TYPE_MOVIE)
			{
				yearLowerTextBox.Enabled = false;
				yearUpperTextBox.Enabled = false;
			}
		}

		/// <summary>
		/// ItemCheck fires before the new state is stored. Checking "Any" checks every other entry;
		/// those nested events see "Any" still unchecked and do nothing. Unchecking "Any" clears
		/// and re-adds all items, which drops every check mark.
		/// </summary>
		private void checkList_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			if (e.Index == 0)
			{	
				if (e.NewValue == CheckState.Checked)
				{
					for (int i = 1; i < ((CheckedListBox)sender).Items.Count; i++)
					{
						((CheckedListBox)sender).SetItemCheckState(i, CheckState.Checked);
					}
				}
				else
				{
					((CheckedListBox)sender).SuspendLayout();

				    object[] items = new object[((CheckedListBox)sender).Items.Count];

				    ((CheckedListBox)sender).Items.CopyTo(items, 0);

				    ((CheckedListBox)sender).Items.Clear();

				    ((CheckedListBox)sender).Items.AddRange(items);
				    ((CheckedListBox)sender).ResumeLayout(true);
				}
			}
			else
			{
				// Removing and reinserting "Any" leaves it unchecked, so choosing a specific value
				// replaces "match anything".
				if (((CheckedListBox)sender).GetItemCheckState(0) == CheckState.Checked)
				{
					((CheckedListBox)sender).SuspendLayout();
					
					object item = ((CheckedListBox)sender).Items[0];
					((CheckedListBox)sender).Items.RemoveAt(0);
	                ((CheckedListBox)sender).Items.Insert(0, item);
					
	                ((CheckedListBox)sender).ResumeLayout(true);
				}
			}
		}
		
		void cancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		
		/// <summary>
		/// Within one list a single checked match is enough, and every enabled filter must pass.
		/// For example, with Drama and Comedy checked, a Comedy-only video passes the genre test.
		/// Later tests run only while hide is still false.
		/// </summary>
		void filterButton_Click(object sender, EventArgs e)
		{
			int numberOfVideos = 0;
			int lowerBound, upperBound;
			
			// Holds the lock shared through MainForm.videoListPanelLock and disables the toolbar
			// while the previews are changed.
			lock (MainForm.videoListPanelLock)
	    	{
				caller.controlToolStrip.Enabled = false;
				caller.quickSearchTextBox.Text = null;
				
				caller.videoListPanel.SuspendLayout();
				
				foreach ( Control control in caller.videoListPanel.Controls )
				{
					VideoPreview preview = (VideoPreview) control;
					bool hide = false;
					
					// The string "Any" sits only at index 0, so the casts to Genre run only when
					// it is unchecked. If no entry is checked, nothing matches and every preview
					// is hidden.
					if ( ! genresCheckList.CheckedIndices.Contains(0))
					{
						bool containsGenre = false;
						
						foreach ( Genre genre in genresCheckList.CheckedItems )
						{
							if (preview.video.genres.ContainsKey(genre.id))
							{
								containsGenre = true;
							}
						}
						
						if ( ! containsGenre)
						{
							hide = true;
						}
					}
					
					// The Enabled check limits this test to movies, so the cast to Movie holds.
					if ( ! hide && mpaaRatingsCheckedList.Enabled && 
					    ! mpaaRatingsCheckedList.CheckedIndices.Contains(0))
					{
						bool containsMpaaRating = false;
						
						foreach ( MpaaRating mpaaRating in mpaaRatingsCheckedList.CheckedItems )
						{
							if (((Movie) preview.video).mpaa_rating.id == mpaaRating.id)
							{
								containsMpaaRating = true;
							}
						}
						
						if ( ! containsMpaaRating)
						{
							hide = true;
						}
					}
					
					if ( ! hide && ! audioFormatsCheckList.CheckedIndices.Contains(0))
					{
						bool containsAudioFormat = false;
						
						foreach ( AudioFormat audioFormat in audioFormatsCheckList.CheckedItems )
						{
							if (preview.video.audio_formats.ContainsKey(audioFormat.id))
							{
								containsAudioFormat = true;
							}
						}
						
						if ( ! containsAudioFormat)
						{
							hide = true;
						}
					}
					
					if ( ! hide && ! languagesCheckList.CheckedIndices.Contains(0))
					{
						bool containsLanguage = false;
						
						foreach ( Language language in languagesCheckList.CheckedItems )
						{
							if (preview.video.languages.ContainsKey(language.id))
							{
								containsLanguage = true;
							}
						}
						
						if ( ! containsLanguage)
						{
							hide = true;
						}
					}
					
					// The range applies only when both boxes hold whole numbers; one filled box
					// alone, or text that is no number, filters nothing.
					if ( ! hide && Int32.TryParse(durationMinutesLowerTextBox.Text, out lowerBound) && 
					    Int32.TryParse(durationMinutesUpperTextBox.Text, out upperBound))
					{
						bool containsWithinDurationRange = false;
						
						// Both bounds are exclusive: with 90 and 120, a 90-minute or 120-minute
						// title is hidden.
						if (preview.video.duration.TotalMinutes < upperBound && 
						    preview.video.duration.TotalMinutes > lowerBound)
						{
							containsWithinDurationRange = true;
						}
						
						if ( ! containsWithinDurationRange)
						{
							hide = true;
						}
					}
					
					// The year-box Enabled state stands for the movie type. Both bounds are
					// exclusive, as with duration.
					if ( ! hide && yearLowerTextBox.Enabled && 
					    Int32.TryParse(yearLowerTextBox.Text, out lowerBound) && Int32.TryParse(yearUpperTextBox.Text, out upperBound))
					{
						bool containsWithinYearRange = false;
						
						if (((Movie) preview.video).year < upperBound && 
						    ((Movie) preview.video).year > lowerBound)
						{
							containsWithinYearRange = true;
						}
						
						if ( ! containsWithinYearRange)
						{
							hide = true;
						}
					}
					
					if (hide)
					{
						preview.Hide();
					}
					else
					{
						preview.Show();
						
						numberOfVideos++;
					}
				}
				
				// Passes the shown count and the total number of previews.
				caller.setVideoCount(numberOfVideos, caller.videoListPanel.Controls.Count);
				
				caller.videoListPanel.ResumeLayout(true);
				
				caller.controlToolStrip.Enabled = true;
	    	}
		}
	}
}
