/*
 * A form for entering a video or editing one, which writes the result to the database through the
 * Movie, FilePath and lookup classes. At construction it fills its combo boxes, checklists and
 * rating radio buttons from the database. It then either selects the first video type or copies an
 * existing Video into the controls. The IMDb button parses a title on a background thread and
 * copies the result back onto the UI thread through Invoke. The shared field video decides what
 * Save does: null creates a new Movie, otherwise the loaded object is updated. clearFields resets
 * that field, and so do placeholder texts such as "hh" and "Width", which saving treats as blank.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.Sql;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Remoting.Messaging;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using IMDbParse;
using System.Threading;

namespace myVideoDB
{
	public class AddVideo : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label videoTypeLabel;
		private System.Windows.Forms.ComboBox videoTypeList;
		private System.Windows.Forms.Panel moviePanel;
		private System.Windows.Forms.Panel videoPanel;
		private System.Windows.Forms.TextBox castTextBox;
		private System.Windows.Forms.Label castLabel;
		private System.Windows.Forms.Panel listsPanel;
		private System.Windows.Forms.Label directorLabel;
		private System.Windows.Forms.TextBox directorTextBox;
		private System.Windows.Forms.TextBox verticalResolutionTextbox;
		private System.Windows.Forms.Label resolutionLabel2;
		private System.Windows.Forms.Label resolutionLabel;
		private System.Windows.Forms.TextBox horizontalResolutionTextbox;
		private System.Windows.Forms.Label durationLabel3;
		private System.Windows.Forms.Label durationLabel2;
		private System.Windows.Forms.TextBox minutesTextBox;
		private System.Windows.Forms.TextBox secondsTextBox;
		private System.Windows.Forms.Label durationLabel;
		private System.Windows.Forms.TextBox hoursTextBox;
		private System.Windows.Forms.Button searchButton;
		private System.Windows.Forms.Label originalTitleLabel;
		private System.Windows.Forms.TextBox originalTitleTextBox;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox titleTextBox;
		private System.Windows.Forms.PictureBox coverBox;
		private System.Windows.Forms.Label imageLabel;
		private System.Windows.Forms.Label genresLabel;
		private System.Windows.Forms.CheckedListBox genresCheckList;
		private System.Windows.Forms.Label audioFormatsLabel;
		private System.Windows.Forms.CheckedListBox audioFormatsCheckList;
		private System.Windows.Forms.Label subtitlesLabel;
		private System.Windows.Forms.CheckedListBox subtitlesCheckList;
		private System.Windows.Forms.Label languagesLabel;
		private System.Windows.Forms.CheckedListBox languagesCheckList;
		private System.Windows.Forms.Button fileAddButton;
		private System.Windows.Forms.TextBox filenameTextBox;
		private System.Windows.Forms.Label filesLabel;
		private System.Windows.Forms.ListBox filesListBox;
		private System.Windows.Forms.Label seriesLabel;
		private System.Windows.Forms.ComboBox seriesList;
		private System.Windows.Forms.ComboBox trailerList;
		private System.Windows.Forms.Label trailerLabel;
		private System.Windows.Forms.Label mpaaRatingLabel;
		private System.Windows.Forms.TextBox taglineTextBox;
		private System.Windows.Forms.Label taglineLabel;
		private System.Windows.Forms.ComboBox seasonList;
		private System.Windows.Forms.Label seasonLabel;
		private System.Windows.Forms.Label imdbNumberLabel;
		public System.Windows.Forms.TextBox imdbNumber;
		private System.Windows.Forms.TextBox summaryTextBox;
		private System.Windows.Forms.Label summaryLabel;
		private FlowLayoutPanel mpaaRatingsPanel;
		private System.Windows.Forms.Button saveButton;
		private System.Windows.Forms.Button clearButton;
		private System.Windows.Forms.TextBox yearTextBox;
		private System.Windows.Forms.Label yearLabel;
		private System.Windows.Forms.Button imageFindButton;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The record being edited. It is set by the editing constructor, and by saveButton_Click
		/// when it creates a new Movie, so repeated saves update that same object. clearFields sets
		/// it back to null, and populateFromImdb saves and restores it around its own clear.
		/// </summary>
		private Video video = null;

		/// <summary>
		/// Every IMDb parse thread is added here and never removed. AddVideo_Closing walks this
		/// list and aborts any thread still alive.
		/// </summary>
		public ArrayList threads = new ArrayList();
		private Button imdbButton;

		/// <summary>
		/// Selecting index 0 raises videoTypeList_SelectedIndexChanged, so the movie panel's
		/// controls are enabled or disabled for the first type before the form is shown.
		/// </summary>
		public AddVideo()
		{
			InitializeComponent();
			addControlItems();

			// select the first item of the list if there is one
			if ( videoTypeList.Items.Count > 0 )
			{
				videoTypeList.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// addControlItems has to run before populateFromVideo, because populateFromVideo finds its
		/// list entries by their display text. If the video's type name is not in the list,
		/// FindStringExact returns -1 and no type is selected.
		/// </summary>
		public AddVideo(Video video)
		{
			InitializeComponent();
			addControlItems();

			this.video = video;
			populateFromVideo();
		}

		/// <summary>
		/// Loads each lookup table into its control. The genre, language and subtitle checklists
		/// are Sorted, so they display alphabetically whatever the dictionary order. The audio
		/// format list keeps the order in which items were added.
		/// </summary>
		private void addControlItems()
		{
			Dictionary<int, VideoType> videoTypes = VideoType.findAll();
			foreach( KeyValuePair<int, VideoType> pair in videoTypes )
			{
				videoTypeList.Items.Add( pair.Value );
			}

			Dictionary<int, MpaaRating> mpaaRatings = MpaaRating.findAll();
			foreach( KeyValuePair<int, MpaaRating> pair in mpaaRatings )
			{
				// One radio button is made per rating, all in the same panel, so checking one
				// unchecks the others. "Unrated" is checked by default, and if no rating has that
				// text, none starts checked.
				RadioButton ratingRadioButton = new RadioButton();
				ratingRadioButton.AutoSize = true;
				ratingRadioButton.Text = pair.Value.rating;

				if ( pair.Value.rating == "Unrated" )
				{
					ratingRadioButton.Checked = true;
				}

				mpaaRatingsPanel.Controls.Add( ratingRadioButton );
			}

			// Index 0 holds the string "none" rather than a Video. saveButton_Click compares
			// SelectedItem.ToString() with "none" and stores a null trailer in that case.
			trailerList.Items.Add( "none" );
			trailerList.SelectedIndex = 0;

			// This text becomes the condition of the query. The type id goes in as a parameter, so
			// the list holds only trailers, ordered by title.
			string relativeCriteria = "video_type_id = ?video_type_id ORDER BY title";
			Dictionary<int, Video> trailers = Video.findByCriteria( relativeCriteria, new MySqlParameter( "?video_type_id", VideoType.TYPE_TRAILER ) );
			foreach( KeyValuePair<int, Video> pair in trailers )
			{
				trailerList.Items.Add( pair.Value );
			}

			// "none" at index 0 stands for no series, as in the trailer list.
			seriesList.Items.Add( "none" );
			seriesList.SelectedIndex = 0;

			Dictionary<int, Series> serieses = Series.findAll();
			foreach( KeyValuePair<int, Series> pair in serieses )
			{
				seriesList.Items.Add( pair.Value );
			}

			Dictionary<int, Subtitle> subtitles = Subtitle.findAll();
			foreach( KeyValuePair<int, Subtitle> pair in subtitles )
			{
				subtitlesCheckList.Items.Add( pair.Value );
			}

			Dictionary<int, Language> languages = Language.findAll();
			foreach( KeyValuePair<int, Language> pair in languages )
			{
				languagesCheckList.Items.Add( pair.Value );
			}

			Dictionary<int, Genre> genres = Genre.findAll();
			foreach( KeyValuePair<int, Genre> pair in genres )
			{
				genresCheckList.Items.Add( pair.Value );
			}

			Dictionary<int, AudioFormat> audioFormats = AudioFormat.findAll();
			foreach( KeyValuePair<int, AudioFormat> pair in audioFormats )
			{
				audioFormatsCheckList.Items.Add( pair.Value );
			}
		}

		// This is a little hack to get rid of the blue highlights for
		// checked status of the checked lists.
		private void genresCheckList_SelectedValueChanged(object sender, System.EventArgs e)
		{
			genresCheckList.ClearSelected();
		}

		/// <summary>
		/// Clearing the selection when focus leaves means the Delete key handler only removes items
		/// the user selected while the list had focus.
		/// </summary>
		private void filesListBox_LostFocus(object sender , System.EventArgs e)
		{
			filesListBox.ClearSelected();
		}

		/// <summary>
		/// Delete and Backspace both remove the selected items. The selection is copied into a
		/// separate list first, because removing from Items changes SelectedItems while it is being
		/// enumerated.
		/// </summary>
		private void filesListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if ( e.KeyCode == System.Windows.Forms.Keys.Delete ||
				 e.KeyCode == System.Windows.Forms.Keys.Back )
			{
				ArrayList paths = new ArrayList();
				foreach( object item in filesListBox.SelectedItems )
				{
					paths.Add( item );
				}
				foreach( object item in paths )
				{
					filesListBox.Items.Remove( item );
				}
			}
		}

		/// <summary>
		/// Matches the type by its video_type text. "Movie" enables every movie field except
		/// season. "Television" enables only series, season and summary. Any other type disables
		/// the whole movie panel, which also greys its children, whatever Enabled they were left
		/// with.
		/// </summary>
		private void videoTypeList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			VideoType videoType = (VideoType)videoTypeList.SelectedItem;

			// Set the way that the movie panel looks depending on which VideoType.
			if ( videoType.video_type == "Movie" )
			{
				moviePanel.Enabled = true;

				imdbNumber.Enabled = true;
				yearTextBox.Enabled = true;
				seriesList.Enabled = true;
				mpaaRatingsPanel.Enabled = true;
				trailerList.Enabled = true;
				seasonList.Enabled = false;
				taglineTextBox.Enabled = true;
				summaryTextBox.Enabled = true;
			}
			else if ( videoType.video_type == "Television" )
			{
				moviePanel.Enabled = true;

				imdbNumber.Enabled = false;
				yearTextBox.Enabled = false;
				seriesList.Enabled = true;
				mpaaRatingsPanel.Enabled = false;
				trailerList.Enabled = false;
				seasonList.Enabled = true;
				taglineTextBox.Enabled = false;
				summaryTextBox.Enabled = true;
			}
			else
			{
				moviePanel.Enabled = false;
			}
		}

		/// <summary>
		/// Opens the search window with the current title text and a reference to this form.
		/// </summary>
		private void searchButton_Click(object sender, System.EventArgs e)
		{
			IMDbSearch search = new IMDbSearch( titleTextBox.Text, this );
			search.Show();
		}

		/// <summary>
		/// The three panels are disabled so nothing can be edited while the parse runs; enablePanel
		/// turns them back on afterwards. IsBackground keeps this thread from holding the process
		/// open after the last window closes.
		/// </summary>
		public void imdbButton_Click(object sender, EventArgs e)
		{
			listsPanel.Enabled = false;
			videoPanel.Enabled = false;
			moviePanel.Enabled = false;
			Thread thread = new Thread( new ParameterizedThreadStart( parseImdb ) );
			threads.Add( thread );
			thread.IsBackground = true;
			// The number is read here, on the UI thread, and handed to the parse thread.
			thread.Start( imdbNumber.Text );
		}

		/// <summary>
		/// When a worker thread calls this, Invoke runs the same method again on the UI thread and
		/// waits for it to finish. Only the UI-thread pass touches the panels.
		/// </summary>
		private void enablePanel()
		{
			if ( InvokeRequired )
			{
				Invoke( new MethodInvoker( enablePanel ) );
			}
			else
			{
				listsPanel.Enabled = true;
				videoPanel.Enabled = true;
				moviePanel.Enabled = true;
			}
		}

		/// <summary>
		/// Runs on the worker thread. The number text is placed between the fixed address prefix
		/// and a trailing slash. Any exception from fetching, parsing or filling the form is shown
		/// in a message box. enablePanel sits after the try/catch, so the panels come back on
		/// success and on failure alike.
		/// </summary>
		private void parseImdb(object number)
		{
			try
			{
				IMDbParser parser = new IMDbParser( "http://us.imdb.com/title/tt" + number + "/" );
				IMDbParseResult parseResult = parser.performParse();
				populateFromImdb(parseResult);
			}
			catch( Exception e )
			{
				MessageBox.Show( e.Message );
			}
			enablePanel();
		}

		/// <summary>
		/// Has the same signature as populateFromImdb, so Invoke can call that method again on the
		/// UI thread with the parse result.
		/// </summary>
		private delegate void populateFromImdbHandler( IMDbParseResult parseResult );

		/// <summary>
		/// Called from the worker thread, this marshals itself onto the UI thread and returns once
		/// the Invoke completes. Only the else branch touches controls.
		/// </summary>
		private void populateFromImdb(IMDbParseResult parseResult)
		{
			if ( InvokeRequired )
			{
				Invoke( new populateFromImdbHandler(populateFromImdb), new object[]{ parseResult } );
			}
			else
			{
				// clear all the fields
				string temporaryIMDbNumber = imdbNumber.Text;
				Video temporaryVideo = video;
				// clearFields also empties the IMDb number and sets video to null. Both are
				// therefore saved before the clear and restored afterwards, so a later save
				// updates the loaded record rather than creating a new Movie.
				clearFields();
				video = temporaryVideo;

				// figure hours minutes
				int runtime = Convert.ToInt32( parseResult.runtime );
				double hours = Math.Floor( runtime/60.0 );
				int minutes = runtime % 60;

				// fill new ones
				imdbNumber.Text = temporaryIMDbNumber;
				titleTextBox.Text = parseResult.title;
				hoursTextBox.Text = hours.ToString();
				minutesTextBox.Text = minutes.ToString();
				secondsTextBox.Text = "0";
				directorTextBox.Text = parseResult.director;
				coverBox.Image = parseResult.image;
				castTextBox.Text = parseResult.cast;
				yearTextBox.Text = parseResult.year.ToString();
				taglineTextBox.Text = parseResult.tagLine;
				summaryTextBox.Text = parseResult.plot;

				// ListBox.FindStringExact ignores case, so "drama" still ticks a "Drama" entry.
				// Genres that are not in the checklist are skipped.
				foreach( string genre in parseResult.genres )
				{
					int index = genresCheckList.FindStringExact(genre);
					if ( index >= 0 )
					{
						genresCheckList.SetItemChecked( index, true );
					}
				}

				// The rating is compared with ==, which is case-sensitive. If nothing matches, the
				// "Unrated" button that clearFields checked stays checked.
				foreach( RadioButton button in mpaaRatingsPanel.Controls )
				{
					if ( parseResult.mpaaRating == button.Text )
					{
						button.Checked = true;
					}
				}
			}
		}

		/// <summary>
		/// Expects video to be set, along with its video_type. It only ticks items and adds files;
		/// it never unticks or removes anything, so it relies on the freshly built form from the
		/// constructor. The duration is split into TimeSpan components, so 2:15:30 shows as "2",
		/// "15" and "30".
		/// </summary>
		public void populateFromVideo()
		{
			videoTypeList.SelectedIndex = videoTypeList.FindStringExact( video.video_type.video_type );
			titleTextBox.Text = video.title;
			originalTitleTextBox.Text = video.original_title;
			hoursTextBox.Text = video.duration.Hours.ToString();
			minutesTextBox.Text = video.duration.Minutes.ToString();
			secondsTextBox.Text = video.duration.Seconds.ToString();
			horizontalResolutionTextbox.Text = video.horizontal_resolution.ToString();
			verticalResolutionTextbox.Text = video.vertical_resolution.ToString();
			directorTextBox.Text = video.director;
			coverBox.Image = video.image;
			castTextBox.Text = video.cast;

			foreach( KeyValuePair<int, FilePath> pair in video.file_paths )
			{
				filesListBox.Items.Add( pair.Value.file_path );
			}

			foreach( KeyValuePair<int, Genre> pair in video.genres )
			{
				int index = genresCheckList.FindStringExact(pair.Value.genre);
				if ( index >= 0 )
				{
					genresCheckList.SetItemChecked( index, true );
				}
			}

			foreach( KeyValuePair<int, AudioFormat> pair in video.audio_formats )
			{
				int index = audioFormatsCheckList.FindStringExact(pair.Value.audio_format);
				if ( index >= 0 )
				{
					audioFormatsCheckList.SetItemChecked( index, true );
				}
			}

			foreach( KeyValuePair<int, Language> pair in video.languages )
			{
				int index = languagesCheckList.FindStringExact(pair.Value.language);
				if ( index >= 0 )
				{
					languagesCheckList.SetItemChecked( index, true );
				}
			}

			foreach( KeyValuePair<int, Subtitle> pair in video.subtitles )
			{
				// Subtitles are matched by their language text, the same way languages are.
				int index = subtitlesCheckList.FindStringExact(pair.Value.language);
				if ( index >= 0 )
				{
					subtitlesCheckList.SetItemChecked( index, true );
				}
			}

			// These fields exist only on Movie. The rating is matched by exact, case-sensitive
			// text against the radio button labels.
			if ( video is Movie )
			{
				imdbNumber.Text = ((Movie)video).imdb_number.ToString();
				yearTextBox.Text = ((Movie)video).year.ToString();
				taglineTextBox.Text = ((Movie)video).tagline;
				summaryTextBox.Text = ((Movie)video).summary;

				foreach( RadioButton button in mpaaRatingsPanel.Controls )
				{
					if ( ((Movie)video).mpaa_rating.rating == button.Text )
					{
						button.Checked = true;
					}
				}

				// The series and trailer are found by their display text, as the genres are. Without
				// one, the "none" entry stays chosen.
				if ( ((Movie)video).series != null )
				{
					int index = seriesList.FindStringExact( ((Movie)video).series.ToString() );
					if ( index >= 0 )
					{
						seriesList.SelectedIndex = index;
					}
				}

				if ( ((Movie)video).trailer != null )
				{
					int index = trailerList.FindStringExact( ((Movie)video).trailer.ToString() );
					if ( index >= 0 )
					{
						trailerList.SelectedIndex = index;
					}
				}
			}
		}

		/// <summary>
		/// Sets video to null, so the next save creates a new Movie instead of updating the one
		/// that was loaded. Setting a TextBox's Text to null leaves it as "", which is what the
		/// empty checks in fileAddButton_Click and saveButton_Click test for.
		/// </summary>
		public void clearFields()
		{
			video = null;

			// The checked indices are copied first, since unticking changes the collection read.
			foreach( int index in new ArrayList( audioFormatsCheckList.CheckedIndices ) )
			{
				audioFormatsCheckList.SetItemChecked( index, false );
			}

			foreach( int index in new ArrayList( genresCheckList.CheckedIndices ) )
			{
				genresCheckList.SetItemChecked( index, false );
			}

			foreach( int index in new ArrayList( languagesCheckList.CheckedIndices ) )
			{
				languagesCheckList.SetItemChecked( index, false );
			}

			foreach( int index in new ArrayList( subtitlesCheckList.CheckedIndices ) )
			{
				subtitlesCheckList.SetItemChecked( index, false );
			}

			titleTextBox.Text = null;
			originalTitleTextBox.Text = null;
			// These placeholders have to match the strings that saveButton_Click compares against
			// exactly. Any other text is passed to Int32.Parse.
			hoursTextBox.Text = "hh";
			minutesTextBox.Text = "mm";
			secondsTextBox.Text = "ss";
			horizontalResolutionTextbox.Text = "Width";
			verticalResolutionTextbox.Text = "Height";
			coverBox.Image = null;
			filenameTextBox.Text = null;
			filesListBox.Items.Clear();
			directorTextBox.Text = null;
			imdbNumber.Text = null;
			castTextBox.Text = null;
			// Index 0 is the "none" entry.
			seriesList.SelectedIndex = 0;
			yearTextBox.Text = null;
			// Every button is set explicitly, so only "Unrated" ends up checked. If no button has
			// that text, all are left unchecked.
			foreach( RadioButton button in mpaaRatingsPanel.Controls )
			{
				if ( button.Text == "Unrated" )
				{
					button.Checked = true;
				}
				else
				{
					button.Checked = false;
				}
			}
			trailerList.SelectedIndex = 0;
			taglineTextBox.Text = null;
			summaryTextBox.Text = null;
		}

		/// <summary>
		/// A two-step button. While the text box is empty it opens a dialog and puts the chosen
		/// path into the box. A second click moves the box's text into the list and empties the
		/// box. Multiselect is off, so FileNames holds a single path.
		/// </summary>
		private void fileAddButton_Click(object sender, System.EventArgs e)
		{
			if ( filenameTextBox.Text == "" )
			{
				OpenFileDialog fileSelectionDialog = new OpenFileDialog();
				fileSelectionDialog.Multiselect = false;
				fileSelectionDialog.Filter = "All Files|*.*";
				fileSelectionDialog.Title = "Select a Video File";

				if ( fileSelectionDialog.ShowDialog() == DialogResult.OK )
				{
					foreach( string path in fileSelectionDialog.FileNames )
					{
						filenameTextBox.Text = path;
					}
				}
			}
			else
			{
				filesListBox.Items.Add( filenameTextBox.Text );
				filenameTextBox.Text = null;
			}
		}

		/// <summary>
		/// The switch has a single case, so only "Movie" is written. Fields are copied onto the
		/// Movie and saved first, and the file paths are synchronised afterwards. Each new FilePath
		/// takes movie.id after Save has run.
		/// </summary>
		private void saveButton_Click(object sender, System.EventArgs e)
		{
			switch( videoTypeList.Text )
			{
				case "Movie":
				{
					Movie movie;

					if ( video != null )
					{
						movie = (Movie) video;
					}
					else
					{
						movie = new Movie();
						video = movie;
					}

					// Save image
					movie.image = coverBox.Image;

					// All three fields must differ from their placeholders before anything is
					// parsed; otherwise the duration is zero. TimeSpan carries overflow upward, so
					// 0, 90, 0 becomes 1:30:00.
					if ( hoursTextBox.Text != "hh" &&
						 minutesTextBox.Text != "mm" &&
						 secondsTextBox.Text != "ss" )
					{
						movie.duration = new TimeSpan( Int32.Parse(hoursTextBox.Text),
							Int32.Parse(minutesTextBox.Text),
							Int32.Parse(secondsTextBox.Text) );
					}
					else
					{
						movie.duration = new TimeSpan(0);
					}

					// Width and height are handled independently, and either one left at its
					// placeholder is stored as 0.
					if ( horizontalResolutionTextbox.Text != "Width" )
					{
						movie.horizontal_resolution = Int32.Parse(horizontalResolutionTextbox.Text);
					}
					else
					{
						movie.horizontal_resolution = 0;
					}

					if ( verticalResolutionTextbox.Text != "Height" )
					{
						movie.vertical_resolution = Int32.Parse(verticalResolutionTextbox.Text);
					}
					else
					{
						movie.vertical_resolution = 0;
					}

					movie.title = titleTextBox.Text;
					movie.original_title = originalTitleTextBox.Text;
					movie.director = directorTextBox.Text;
					movie.cast = castTextBox.Text;

					// Add the audio formats, genres, languages, subtitles from checklists
					movie.audio_formats.Clear();
					foreach( AudioFormat audioFormat in audioFormatsCheckList.CheckedItems )
					{
						movie.audio_formats.Add( audioFormat.id, audioFormat );
					}

					movie.genres.Clear();
					foreach( Genre genre in genresCheckList.CheckedItems )
					{
						movie.genres.Add( genre.id, genre );
					}

					movie.languages.Clear();
					foreach( Language language in languagesCheckList.CheckedItems )
					{
						movie.languages.Add( language.id, language );
					}

					movie.subtitles.Clear();
					foreach( Subtitle subtitle in subtitlesCheckList.CheckedItems )
					{
						movie.subtitles.Add( subtitle.id, subtitle );
					}

					if ( seriesList.SelectedItem.ToString() != "none" )
					{
						movie.series = (Series)seriesList.SelectedItem;
					}
					else
					{
						movie.series = null;
					}

					// The rating is looked up in the database again by the checked button's text.
					// If several rows match, the last one enumerated wins. If none match,
					// mpaa_rating keeps its previous value.
					foreach( RadioButton button in mpaaRatingsPanel.Controls )
					{
						if ( button.Checked )
						{
							string criteria = "rating = ?rating";
							Dictionary<int, MpaaRating> mpaaRatings = MpaaRating.findByCriteria( criteria, new MySqlParameter( "?rating", button.Text ) );
							foreach( KeyValuePair<int, MpaaRating> pair in mpaaRatings )
							{
								movie.mpaa_rating = pair.Value;
							}
						}
					}

					if ( trailerList.SelectedItem.ToString() != "none" )
					{
						movie.trailer = (Video)trailerList.SelectedItem;
					}
					else
					{
						movie.trailer = null;
					}

					// An empty IMDb number or year is stored as 0. Any other text goes straight to
					// Int32.Parse.
					if ( !String.IsNullOrEmpty( imdbNumber.Text ) )
					{
						movie.imdb_number = Int32.Parse(imdbNumber.Text);
					}
					else
					{
						movie.imdb_number = 0;
					}

					if ( !String.IsNullOrEmpty( yearTextBox.Text ) )
					{
						movie.year = Int32.Parse(yearTextBox.Text);
					}
					else
					{
						movie.year = 0;
					}

					movie.tagline = taglineTextBox.Text;
					movie.summary = summaryTextBox.Text;

					movie.Save();

					// delete old file_paths
					List<KeyValuePair<int, FilePath>> oldFilePaths = new List<KeyValuePair<int, FilePath>>( movie.file_paths );
					foreach( KeyValuePair<int, FilePath> pair in oldFilePaths )
					{
						if ( filesListBox.FindStringExact( pair.Value.file_path ) < 0 )
						{
							movie.file_paths.Remove( pair.Value.id );
							pair.Value.Delete();
						}
					}

					// Adds a FilePath record for each listed path that the movie does not already
					// hold. A path listed twice produces one record, because the first copy is
					// added to file_paths before the second is checked.
					foreach( string path in filesListBox.Items )
					{
						bool found = false;
						foreach( KeyValuePair<int, FilePath> pair in movie.file_paths )
						{
							if ( pair.Value.file_path == path )
							{
								found = true;
							}
						}

						if ( !found )
						{
							FilePath filePath = new FilePath();
							filePath.file_path = path;
							filePath.video_id = movie.id;
							filePath.Save();
							movie.file_paths.Add( filePath.id, filePath );
						}
					}

					break;
				}
			}
		}

		private void titleTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// "Return"
			if ( e.KeyCode == System.Windows.Forms.Keys.Return )
			{
				// The Return key runs the same search as the Search button; the sender and
				// arguments are placeholders.
				searchButton_Click( new Object(), new EventArgs() );
			}
		}

		private void imdbNumber_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// "Return"
			if ( e.KeyCode == System.Windows.Forms.Keys.Return )
			{
				// The Return key in the number box starts the same background parse as the IMDb
				// button.
				imdbButton_Click( new Object(), new EventArgs() );
			}
		}

		private void clearButton_Click(object sender, System.EventArgs e)
		{
			clearFields();
		}

		private void imageFindButton_Click(object sender, System.EventArgs e)
		{
			// The image is loaded from the chosen file with Image.FromFile. It is only stored on
			// the Movie when the form is saved.
			OpenFileDialog fileSelectionDialog = new OpenFileDialog();
			fileSelectionDialog.Multiselect = false;
			fileSelectionDialog.Filter = "All Files|*.*";
			fileSelectionDialog.Title = "Select an Image File";

			if ( fileSelectionDialog.ShowDialog() == DialogResult.OK )
			{
				foreach( string path in fileSelectionDialog.FileNames )
				{
					coverBox.Image = Image.FromFile( path );
				}
			}
		}

		/// <summary>
		/// Runs as the form closes. Every parse thread still alive is aborted so it cannot call
		/// Invoke on a form that is going away.
		/// </summary>
		private void AddVideo_Closing(object sender, FormClosingEventArgs e)
		{
			foreach( Thread thread in threads )
			{
				if ( thread.IsAlive )
				{
					thread.Abort();
				}
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.videoTypeLabel = new System.Windows.Forms.Label();
			this.videoTypeList = new System.Windows.Forms.ComboBox();
			this.moviePanel = new System.Windows.Forms.Panel();
			this.yearTextBox = new System.Windows.Forms.TextBox();
			this.yearLabel = new System.Windows.Forms.Label();
			this.imdbButton = new System.Windows.Forms.Button();
			this.mpaaRatingsPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.summaryTextBox = new System.Windows.Forms.TextBox();
			this.summaryLabel = new System.Windows.Forms.Label();
			this.taglineTextBox = new System.Windows.Forms.TextBox();
			this.taglineLabel = new System.Windows.Forms.Label();
			this.seasonList = new System.Windows.Forms.ComboBox();
			this.seasonLabel = new System.Windows.Forms.Label();
			this.imdbNumberLabel = new System.Windows.Forms.Label();
			this.imdbNumber = new System.Windows.Forms.TextBox();
			this.trailerList = new System.Windows.Forms.ComboBox();
			this.trailerLabel = new System.Windows.Forms.Label();
			this.mpaaRatingLabel = new System.Windows.Forms.Label();
			this.seriesLabel = new System.Windows.Forms.Label();
			this.seriesList = new System.Windows.Forms.ComboBox();
			this.videoPanel = new System.Windows.Forms.Panel();
			this.imageFindButton = new System.Windows.Forms.Button();
			this.fileAddButton = new System.Windows.Forms.Button();
			this.filenameTextBox = new System.Windows.Forms.TextBox();
			this.filesLabel = new System.Windows.Forms.Label();
			this.filesListBox = new System.Windows.Forms.ListBox();
			this.imageLabel = new System.Windows.Forms.Label();
			this.coverBox = new System.Windows.Forms.PictureBox();
			this.castTextBox = new System.Windows.Forms.TextBox();
			this.castLabel = new System.Windows.Forms.Label();
			this.directorLabel = new System.Windows.Forms.Label();
			this.directorTextBox = new System.Windows.Forms.TextBox();
			this.verticalResolutionTextbox = new System.Windows.Forms.TextBox();
			this.resolutionLabel2 = new System.Windows.Forms.Label();
			this.resolutionLabel = new System.Windows.Forms.Label();
			this.horizontalResolutionTextbox = new System.Windows.Forms.TextBox();
			this.durationLabel3 = new System.Windows.Forms.Label();
			this.durationLabel2 = new System.Windows.Forms.Label();
			this.minutesTextBox = new System.Windows.Forms.TextBox();
			this.secondsTextBox = new System.Windows.Forms.TextBox();
			this.durationLabel = new System.Windows.Forms.Label();
			this.hoursTextBox = new System.Windows.Forms.TextBox();
			this.searchButton = new System.Windows.Forms.Button();
			this.originalTitleLabel = new System.Windows.Forms.Label();
			this.originalTitleTextBox = new System.Windows.Forms.TextBox();
			this.titleLabel = new System.Windows.Forms.Label();
			this.titleTextBox = new System.Windows.Forms.TextBox();
			this.listsPanel = new System.Windows.Forms.Panel();
			this.subtitlesLabel = new System.Windows.Forms.Label();
			this.subtitlesCheckList = new System.Windows.Forms.CheckedListBox();
			this.languagesLabel = new System.Windows.Forms.Label();
			this.languagesCheckList = new System.Windows.Forms.CheckedListBox();
			this.genresLabel = new System.Windows.Forms.Label();
			this.genresCheckList = new System.Windows.Forms.CheckedListBox();
			this.audioFormatsLabel = new System.Windows.Forms.Label();
			this.audioFormatsCheckList = new System.Windows.Forms.CheckedListBox();
			this.saveButton = new System.Windows.Forms.Button();
			this.clearButton = new System.Windows.Forms.Button();
			this.moviePanel.SuspendLayout();
			this.videoPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.coverBox)).BeginInit();
			this.listsPanel.SuspendLayout();
			this.SuspendLayout();
			// 			
			// videoTypeLabel
			// 
			this.videoTypeLabel.AutoSize = true;
			this.videoTypeLabel.Location = new System.Drawing.Point(3, 6);
			this.videoTypeLabel.Name = "videoTypeLabel";
			this.videoTypeLabel.Size = new System.Drawing.Size(64, 13);
			this.videoTypeLabel.TabIndex = 0;
			this.videoTypeLabel.Text = "Video Type:";
			// 
			// videoTypeList
			// 
			this.videoTypeList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.videoTypeList.FormattingEnabled = true;
			this.videoTypeList.Location = new System.Drawing.Point(68, 3);
			this.videoTypeList.Name = "videoTypeList";
			this.videoTypeList.Size = new System.Drawing.Size(130, 21);
			this.videoTypeList.TabIndex = 1;
			this.videoTypeList.SelectedIndexChanged += new System.EventHandler(this.videoTypeList_SelectedIndexChanged);
			// 
			// moviePanel
			// 
			this.moviePanel.Controls.Add(this.yearTextBox);
			this.moviePanel.Controls.Add(this.yearLabel);
			this.moviePanel.Controls.Add(this.imdbButton);
			this.moviePanel.Controls.Add(this.mpaaRatingsPanel);
			this.moviePanel.Controls.Add(this.summaryTextBox);
			this.moviePanel.Controls.Add(this.summaryLabel);
			this.moviePanel.Controls.Add(this.taglineTextBox);
			this.moviePanel.Controls.Add(this.taglineLabel);
			this.moviePanel.Controls.Add(this.seasonList);
			this.moviePanel.Controls.Add(this.seasonLabel);
			this.moviePanel.Controls.Add(this.imdbNumberLabel);
			this.moviePanel.Controls.Add(this.imdbNumber);
			this.moviePanel.Controls.Add(this.trailerList);
			this.moviePanel.Controls.Add(this.trailerLabel);
			this.moviePanel.Controls.Add(this.mpaaRatingLabel);
			this.moviePanel.Controls.Add(this.seriesLabel);
			this.moviePanel.Controls.Add(this.seriesList);
			this.moviePanel.Location = new System.Drawing.Point(585, 12);
			this.moviePanel.Name = "moviePanel";
			this.moviePanel.Size = new System.Drawing.Size(195, 541);
			this.moviePanel.TabIndex = 4;
			// 
			// yearTextBox
			// 
			this.yearTextBox.Location = new System.Drawing.Point(42, 52);
			this.yearTextBox.MaxLength = 4;
			this.yearTextBox.Name = "yearTextBox";
			this.yearTextBox.Size = new System.Drawing.Size(72, 20);
			this.yearTextBox.TabIndex = 22;
			// 
			// yearLabel
			// 
			this.yearLabel.AutoSize = true;
			this.yearLabel.Location = new System.Drawing.Point(4, 55);
			this.yearLabel.Name = "yearLabel";
			this.yearLabel.Size = new System.Drawing.Size(32, 13);
			this.yearLabel.TabIndex = 0;
			this.yearLabel.Text = "Year:";
			// 
			// imdbButton
			// 
			this.imdbButton.Location = new System.Drawing.Point(155, 20);
			this.imdbButton.Name = "imdbButton";
			this.imdbButton.Size = new System.Drawing.Size(35, 23);
			this.imdbButton.TabIndex = 21;
			this.imdbButton.Text = "?";
			this.imdbButton.UseVisualStyleBackColor = true;
			this.imdbButton.Click += new System.EventHandler(this.imdbButton_Click);
			// 
			// mpaaRatingsPanel
			// 
			this.mpaaRatingsPanel.Location = new System.Drawing.Point(6, 142);
			this.mpaaRatingsPanel.Name = "mpaaRatingsPanel";
			this.mpaaRatingsPanel.Size = new System.Drawing.Size(185, 47);
			this.mpaaRatingsPanel.TabIndex = 24;
			// 
			// summaryTextBox
			// 
			this.summaryTextBox.Location = new System.Drawing.Point(7, 387);
			this.summaryTextBox.Multiline = true;
			this.summaryTextBox.Name = "summaryTextBox";
			this.summaryTextBox.Size = new System.Drawing.Size(185, 151);
			this.summaryTextBox.TabIndex = 28;
			// 
			// summaryLabel
			// 
			this.summaryLabel.AutoSize = true;
			this.summaryLabel.Location = new System.Drawing.Point(4, 371);
			this.summaryLabel.Name = "summaryLabel";
			this.summaryLabel.Size = new System.Drawing.Size(53, 13);
			this.summaryLabel.TabIndex = 0;
			this.summaryLabel.Text = "Summary:";
			// 
			// taglineTextBox
			// 
			this.taglineTextBox.Location = new System.Drawing.Point(6, 305);
			this.taglineTextBox.Multiline = true;
			this.taglineTextBox.Name = "taglineTextBox";
			this.taglineTextBox.Size = new System.Drawing.Size(185, 57);
			this.taglineTextBox.TabIndex = 27;
			// 
			// taglineLabel
			// 
			this.taglineLabel.AutoSize = true;
			this.taglineLabel.Location = new System.Drawing.Point(3, 289);
			this.taglineLabel.Name = "taglineLabel";
			this.taglineLabel.Size = new System.Drawing.Size(45, 13);
			this.taglineLabel.TabIndex = 0;
			this.taglineLabel.Text = "Tagline:";
			// 
			// seasonList
			// 
			this.seasonList.FormattingEnabled = true;
			this.seasonList.Location = new System.Drawing.Point(6, 257);
			this.seasonList.Name = "seasonList";
			this.seasonList.Size = new System.Drawing.Size(50, 21);
			this.seasonList.TabIndex = 26;
			// 
			// seasonLabel
			// 
			this.seasonLabel.AutoSize = true;
			this.seasonLabel.Location = new System.Drawing.Point(3, 241);
			this.seasonLabel.Name = "seasonLabel";
			this.seasonLabel.Size = new System.Drawing.Size(46, 13);
			this.seasonLabel.TabIndex = 0;
			this.seasonLabel.Text = "Season:";
			// 
			// imdbNumberLabel
			// 
			this.imdbNumberLabel.AutoSize = true;
			this.imdbNumberLabel.Location = new System.Drawing.Point(3, 6);
			this.imdbNumberLabel.Name = "imdbNumberLabel";
			this.imdbNumberLabel.Size = new System.Drawing.Size(77, 13);
			this.imdbNumberLabel.TabIndex = 0;
			this.imdbNumberLabel.Text = "IMDB Number:";
			// 
			// imdbNumber
			// 
			this.imdbNumber.Location = new System.Drawing.Point(6, 22);
			this.imdbNumber.Name = "imdbNumber";
			this.imdbNumber.Size = new System.Drawing.Size(143, 20);
			this.imdbNumber.TabIndex = 20;
			this.imdbNumber.KeyUp += new System.Windows.Forms.KeyEventHandler(this.imdbNumber_KeyUp);
			// 
			// trailerList
			// 
			this.trailerList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.trailerList.FormattingEnabled = true;
			this.trailerList.Location = new System.Drawing.Point(6, 214);
			this.trailerList.Name = "trailerList";
			this.trailerList.Size = new System.Drawing.Size(186, 21);
			this.trailerList.TabIndex = 25;
			// 
			// trailerLabel
			// 
			this.trailerLabel.AutoSize = true;
			this.trailerLabel.Location = new System.Drawing.Point(3, 198);
			this.trailerLabel.Name = "trailerLabel";
			this.trailerLabel.Size = new System.Drawing.Size(39, 13);
			this.trailerLabel.TabIndex = 0;
			this.trailerLabel.Text = "Trailer:";
			// 
			// mpaaRatingLabel
			// 
			this.mpaaRatingLabel.AutoSize = true;
			this.mpaaRatingLabel.Location = new System.Drawing.Point(3, 125);
			this.mpaaRatingLabel.Name = "mpaaRatingLabel";
			this.mpaaRatingLabel.Size = new System.Drawing.Size(74, 13);
			this.mpaaRatingLabel.TabIndex = 0;
			this.mpaaRatingLabel.Text = "MPAA Rating:";
			// 
			// seriesLabel
			// 
			this.seriesLabel.AutoSize = true;
			this.seriesLabel.Location = new System.Drawing.Point(3, 79);
			this.seriesLabel.Name = "seriesLabel";
			this.seriesLabel.Size = new System.Drawing.Size(42, 13);
			this.seriesLabel.TabIndex = 0;
			this.seriesLabel.Text = "Series: ";
			// 
			// seriesList
			// 
			this.seriesList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.seriesList.FormattingEnabled = true;
			this.seriesList.Location = new System.Drawing.Point(6, 95);
			this.seriesList.Name = "seriesList";
			this.seriesList.Size = new System.Drawing.Size(186, 21);
			this.seriesList.TabIndex = 23;
			// 
			// videoPanel
			// 
			this.videoPanel.Controls.Add(this.imageFindButton);
			this.videoPanel.Controls.Add(this.fileAddButton);
			this.videoPanel.Controls.Add(this.filenameTextBox);
			this.videoPanel.Controls.Add(this.filesLabel);
			this.videoPanel.Controls.Add(this.filesListBox);
			this.videoPanel.Controls.Add(this.imageLabel);
			this.videoPanel.Controls.Add(this.coverBox);
			this.videoPanel.Controls.Add(this.castTextBox);
			this.videoPanel.Controls.Add(this.castLabel);
			this.videoPanel.Controls.Add(this.directorLabel);
			this.videoPanel.Controls.Add(this.directorTextBox);
			this.videoPanel.Controls.Add(this.verticalResolutionTextbox);
			this.videoPanel.Controls.Add(this.resolutionLabel2);
			this.videoPanel.Controls.Add(this.resolutionLabel);
			this.videoPanel.Controls.Add(this.horizontalResolutionTextbox);
			this.videoPanel.Controls.Add(this.durationLabel3);
			this.videoPanel.Controls.Add(this.durationLabel2);
			this.videoPanel.Controls.Add(this.minutesTextBox);
			this.videoPanel.Controls.Add(this.secondsTextBox);
			this.videoPanel.Controls.Add(this.durationLabel);
			this.videoPanel.Controls.Add(this.hoursTextBox);
			this.videoPanel.Controls.Add(this.searchButton);
			this.videoPanel.Controls.Add(this.originalTitleLabel);
			this.videoPanel.Controls.Add(this.originalTitleTextBox);
			this.videoPanel.Controls.Add(this.titleLabel);
			this.videoPanel.Controls.Add(this.titleTextBox);
			this.videoPanel.Location = new System.Drawing.Point(219, 12);
			this.videoPanel.Name = "videoPanel";
			this.videoPanel.Size = new System.Drawing.Size(360, 541);
			this.videoPanel.TabIndex = 3;
			// 
			// imageFindButton
			// 
			this.imageFindButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 6F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.imageFindButton.Location = new System.Drawing.Point(41, 125);
			this.imageFindButton.Name = "imageFindButton";
			this.imageFindButton.Size = new System.Drawing.Size(25, 17);
			this.imageFindButton.TabIndex = 14;
			this.imageFindButton.Text = "?";
			this.imageFindButton.UseVisualStyleBackColor = true;
			this.imageFindButton.Click += new System.EventHandler(this.imageFindButton_Click);
			// 
			// fileAddButton
			// 
			this.fileAddButton.Location = new System.Drawing.Point(324, 140);
			this.fileAddButton.Name = "fileAddButton";
			this.fileAddButton.Size = new System.Drawing.Size(32, 23);
			this.fileAddButton.TabIndex = 16;
			this.fileAddButton.Text = "v";
			this.fileAddButton.UseVisualStyleBackColor = true;
			this.fileAddButton.Click += new System.EventHandler(this.fileAddButton_Click);
			// 
			// filenameTextBox
			// 
			this.filenameTextBox.Location = new System.Drawing.Point(160, 142);
			this.filenameTextBox.Name = "filenameTextBox";
			this.filenameTextBox.Size = new System.Drawing.Size(158, 20);
			this.filenameTextBox.TabIndex = 15;
			// 
			// filesLabel
			// 
			this.filesLabel.AutoSize = true;
			this.filesLabel.Location = new System.Drawing.Point(157, 125);
			this.filesLabel.Name = "filesLabel";
			this.filesLabel.Size = new System.Drawing.Size(31, 13);
			this.filesLabel.TabIndex = 0;
			this.filesLabel.Text = "Files:";
			// 
			// filesListBox
			// 
			this.filesListBox.FormattingEnabled = true;
			this.filesListBox.Location = new System.Drawing.Point(160, 167);
			this.filesListBox.Name = "filesListBox";
			this.filesListBox.Size = new System.Drawing.Size(197, 134);
			this.filesListBox.TabIndex = 17;
			this.filesListBox.LostFocus += new System.EventHandler(this.filesListBox_LostFocus);
			this.filesListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filesListBox_KeyUp);
			// 
			// imageLabel
			// 
			this.imageLabel.AutoSize = true;
			this.imageLabel.Location = new System.Drawing.Point(3, 125);
			this.imageLabel.Name = "imageLabel";
			this.imageLabel.Size = new System.Drawing.Size(39, 13);
			this.imageLabel.TabIndex = 0;
			this.imageLabel.Text = "Image:";
			// 
			// coverBox
			// 
			this.coverBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.coverBox.Location = new System.Drawing.Point(6, 142);
			this.coverBox.Name = "coverBox";
			this.coverBox.Size = new System.Drawing.Size(145, 159);
			this.coverBox.TabIndex = 28;
			this.coverBox.TabStop = false;
			// 
			// castTextBox
			// 
			this.castTextBox.Location = new System.Drawing.Point(6, 361);
			this.castTextBox.Multiline = true;
			this.castTextBox.Name = "castTextBox";
			this.castTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.castTextBox.Size = new System.Drawing.Size(350, 177);
			this.castTextBox.TabIndex = 19;
			// 
			// castLabel
			// 
			this.castLabel.AutoSize = true;
			this.castLabel.Location = new System.Drawing.Point(3, 345);
			this.castLabel.Name = "castLabel";
			this.castLabel.Size = new System.Drawing.Size(31, 13);
			this.castLabel.TabIndex = 0;
			this.castLabel.Text = "Cast:";
			// 
			// directorLabel
			// 
			this.directorLabel.AutoSize = true;
			this.directorLabel.Location = new System.Drawing.Point(3, 319);
			this.directorLabel.Name = "directorLabel";
			this.directorLabel.Size = new System.Drawing.Size(47, 13);
			this.directorLabel.TabIndex = 0;
			this.directorLabel.Text = "Director:";
			// 
			// directorTextBox
			// 
			this.directorTextBox.Location = new System.Drawing.Point(75, 316);
			this.directorTextBox.Name = "directorTextBox";
			this.directorTextBox.Size = new System.Drawing.Size(158, 20);
			this.directorTextBox.TabIndex = 18;
			// 
			// verticalResolutionTextbox
			// 
			this.verticalResolutionTextbox.Location = new System.Drawing.Point(142, 95);
			this.verticalResolutionTextbox.Name = "verticalResolutionTextbox";
			this.verticalResolutionTextbox.Size = new System.Drawing.Size(43, 20);
			this.verticalResolutionTextbox.TabIndex = 13;
			this.verticalResolutionTextbox.Text = "Height";
			// 
			// resolutionLabel2
			// 
			this.resolutionLabel2.AutoSize = true;
			this.resolutionLabel2.Location = new System.Drawing.Point(124, 98);
			this.resolutionLabel2.Name = "resolutionLabel2";
			this.resolutionLabel2.Size = new System.Drawing.Size(12, 13);
			this.resolutionLabel2.TabIndex = 17;
			this.resolutionLabel2.Text = "x";
			// 
			// resolutionLabel
			// 
			this.resolutionLabel.AutoSize = true;
			this.resolutionLabel.Location = new System.Drawing.Point(3, 98);
			this.resolutionLabel.Name = "resolutionLabel";
			this.resolutionLabel.Size = new System.Drawing.Size(60, 13);
			this.resolutionLabel.TabIndex = 0;
			this.resolutionLabel.Text = "Resolution:";
			// 
			// horizontalResolutionTextbox
			// 
			this.horizontalResolutionTextbox.Location = new System.Drawing.Point(75, 95);
			this.horizontalResolutionTextbox.Name = "horizontalResolutionTextbox";
			this.horizontalResolutionTextbox.Size = new System.Drawing.Size(43, 20);
			this.horizontalResolutionTextbox.TabIndex = 12;
			this.horizontalResolutionTextbox.Text = "Width";
			// 
			// durationLabel3
			// 
			this.durationLabel3.AutoSize = true;
			this.durationLabel3.Location = new System.Drawing.Point(157, 68);
			this.durationLabel3.Name = "durationLabel3";
			this.durationLabel3.Size = new System.Drawing.Size(10, 13);
			this.durationLabel3.TabIndex = 11;
			this.durationLabel3.Text = ":";
			// 
			// durationLabel2
			// 
			this.durationLabel2.AutoSize = true;
			this.durationLabel2.Location = new System.Drawing.Point(108, 68);
			this.durationLabel2.Name = "durationLabel2";
			this.durationLabel2.Size = new System.Drawing.Size(10, 13);
			this.durationLabel2.TabIndex = 10;
			this.durationLabel2.Text = ":";
			// 
			// minutesTextBox
			// 
			this.minutesTextBox.Location = new System.Drawing.Point(124, 65);
			this.minutesTextBox.Name = "minutesTextBox";
			this.minutesTextBox.Size = new System.Drawing.Size(27, 20);
			this.minutesTextBox.TabIndex = 10;
			this.minutesTextBox.Text = "mm";
			// 
			// secondsTextBox
			// 
			this.secondsTextBox.Location = new System.Drawing.Point(173, 65);
			this.secondsTextBox.Name = "secondsTextBox";
			this.secondsTextBox.Size = new System.Drawing.Size(27, 20);
			this.secondsTextBox.TabIndex = 11;
			this.secondsTextBox.Text = "ss";
			// 
			// durationLabel
			// 
			this.durationLabel.AutoSize = true;
			this.durationLabel.Location = new System.Drawing.Point(3, 68);
			this.durationLabel.Name = "durationLabel";
			this.durationLabel.Size = new System.Drawing.Size(50, 13);
			this.durationLabel.TabIndex = 0;
			this.durationLabel.Text = "Duration:";
			// 
			// hoursTextBox
			// 
			this.hoursTextBox.Location = new System.Drawing.Point(75, 65);
			this.hoursTextBox.Name = "hoursTextBox";
			this.hoursTextBox.Size = new System.Drawing.Size(27, 20);
			this.hoursTextBox.TabIndex = 9;
			this.hoursTextBox.Text = "hh";
			// 
			// searchButton
			// 
			this.searchButton.Location = new System.Drawing.Point(265, 3);
			this.searchButton.Name = "searchButton";
			this.searchButton.Size = new System.Drawing.Size(53, 23);
			this.searchButton.TabIndex = 7;
			this.searchButton.Text = "Search";
			this.searchButton.UseVisualStyleBackColor = true;
			this.searchButton.Click += new System.EventHandler(this.searchButton_Click);
			// 
			// originalTitleLabel
			// 
			this.originalTitleLabel.AutoSize = true;
			this.originalTitleLabel.Location = new System.Drawing.Point(3, 35);
			this.originalTitleLabel.Name = "originalTitleLabel";
			this.originalTitleLabel.Size = new System.Drawing.Size(68, 13);
			this.originalTitleLabel.TabIndex = 0;
			this.originalTitleLabel.Text = "Original Title:";
			// 
			// originalTitleTextBox
			// 
			this.originalTitleTextBox.Location = new System.Drawing.Point(75, 32);
			this.originalTitleTextBox.Name = "originalTitleTextBox";
			this.originalTitleTextBox.Size = new System.Drawing.Size(184, 20);
			this.originalTitleTextBox.TabIndex = 8;
			// 
			// titleLabel
			// 
			this.titleLabel.AutoSize = true;
			this.titleLabel.Location = new System.Drawing.Point(3, 6);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(30, 13);
			this.titleLabel.TabIndex = 0;
			this.titleLabel.Text = "Title:";
			// 
			// titleTextBox
			// 
			this.titleTextBox.Location = new System.Drawing.Point(75, 3);
			this.titleTextBox.Name = "titleTextBox";
			this.titleTextBox.Size = new System.Drawing.Size(184, 20);
			this.titleTextBox.TabIndex = 6;
			this.titleTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.titleTextBox_KeyUp);
			// 
			// listsPanel
			// 
			this.listsPanel.Controls.Add(this.subtitlesLabel);
			this.listsPanel.Controls.Add(this.subtitlesCheckList);
			this.listsPanel.Controls.Add(this.languagesLabel);
			this.listsPanel.Controls.Add(this.languagesCheckList);
			this.listsPanel.Controls.Add(this.genresLabel);
			this.listsPanel.Controls.Add(this.genresCheckList);
			this.listsPanel.Controls.Add(this.audioFormatsLabel);
			this.listsPanel.Controls.Add(this.audioFormatsCheckList);
			this.listsPanel.Controls.Add(this.videoTypeList);
			this.listsPanel.Controls.Add(this.videoTypeLabel);
			this.listsPanel.Location = new System.Drawing.Point(12, 12);
			this.listsPanel.Name = "listsPanel";
			this.listsPanel.Size = new System.Drawing.Size(201, 541);
			this.listsPanel.TabIndex = 7;
			// 
			// subtitlesLabel
			// 
			this.subtitlesLabel.AutoSize = true;
			this.subtitlesLabel.Location = new System.Drawing.Point(3, 400);
			this.subtitlesLabel.Name = "subtitlesLabel";
			this.subtitlesLabel.Size = new System.Drawing.Size(50, 13);
			this.subtitlesLabel.TabIndex = 0;
			this.subtitlesLabel.Text = "Subtitles:";
			// 
			// subtitlesCheckList
			// 
			this.subtitlesCheckList.CheckOnClick = true;
			this.subtitlesCheckList.FormattingEnabled = true;
			this.subtitlesCheckList.Location = new System.Drawing.Point(6, 416);
			this.subtitlesCheckList.Name = "subtitlesCheckList";
			this.subtitlesCheckList.Size = new System.Drawing.Size(192, 94);
			this.subtitlesCheckList.Sorted = true;
			this.subtitlesCheckList.TabIndex = 5;
			// 
			// languagesLabel
			// 
			this.languagesLabel.AutoSize = true;
			this.languagesLabel.Location = new System.Drawing.Point(3, 275);
			this.languagesLabel.Name = "languagesLabel";
			this.languagesLabel.Size = new System.Drawing.Size(63, 13);
			this.languagesLabel.TabIndex = 0;
			this.languagesLabel.Text = "Languages:";
			// 
			// languagesCheckList
			// 
			this.languagesCheckList.CheckOnClick = true;
			this.languagesCheckList.FormattingEnabled = true;
			this.languagesCheckList.Location = new System.Drawing.Point(6, 291);
			this.languagesCheckList.Name = "languagesCheckList";
			this.languagesCheckList.Size = new System.Drawing.Size(192, 94);
			this.languagesCheckList.Sorted = true;
			this.languagesCheckList.TabIndex = 4;
			// 
			// genresLabel
			// 
			this.genresLabel.AutoSize = true;
			this.genresLabel.Location = new System.Drawing.Point(3, 152);
			this.genresLabel.Name = "genresLabel";
			this.genresLabel.Size = new System.Drawing.Size(44, 13);
			this.genresLabel.TabIndex = 0;
			this.genresLabel.Text = "Genres:";
			// 
			// genresCheckList
			// 
			this.genresCheckList.CheckOnClick = true;
			this.genresCheckList.FormattingEnabled = true;
			this.genresCheckList.Location = new System.Drawing.Point(6, 168);
			this.genresCheckList.Name = "genresCheckList";
			this.genresCheckList.Size = new System.Drawing.Size(192, 94);
			this.genresCheckList.Sorted = true;
			this.genresCheckList.TabIndex = 3;
			this.genresCheckList.SelectedValueChanged += new System.EventHandler(this.genresCheckList_SelectedValueChanged);
			// 
			// audioFormatsLabel
			// 
			this.audioFormatsLabel.AutoSize = true;
			this.audioFormatsLabel.Location = new System.Drawing.Point(3, 32);
			this.audioFormatsLabel.Name = "audioFormatsLabel";
			this.audioFormatsLabel.Size = new System.Drawing.Size(77, 13);
			this.audioFormatsLabel.TabIndex = 0;
			this.audioFormatsLabel.Text = "Audio Formats:";
			// 
			// audioFormatsCheckList
			// 
			this.audioFormatsCheckList.CheckOnClick = true;
			this.audioFormatsCheckList.FormattingEnabled = true;
			this.audioFormatsCheckList.Location = new System.Drawing.Point(6, 48);
			this.audioFormatsCheckList.Name = "audioFormatsCheckList";
			this.audioFormatsCheckList.Size = new System.Drawing.Size(192, 94);
			this.audioFormatsCheckList.TabIndex = 2;
			// 
			// saveButton
			// 
			this.saveButton.Location = new System.Drawing.Point(585, 563);
			this.saveButton.Name = "saveButton";
			this.saveButton.Size = new System.Drawing.Size(98, 23);
			this.saveButton.TabIndex = 29;
			this.saveButton.Text = "Save";
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// clearButton
			// 
			this.clearButton.Location = new System.Drawing.Point(689, 563);
			this.clearButton.Name = "clearButton";
			this.clearButton.Size = new System.Drawing.Size(91, 23);
			this.clearButton.TabIndex = 30;
			this.clearButton.Text = "Clear";
			this.clearButton.UseVisualStyleBackColor = true;
			this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
			// 
			// AddVideo
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(792, 593);
			this.Controls.Add(this.clearButton);
			this.Controls.Add(this.saveButton);
			this.Controls.Add(this.listsPanel);
			this.Controls.Add(this.moviePanel);
			this.Controls.Add(this.videoPanel);
			this.Name = "AddVideo";
			this.Text = "AddVideo";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddVideo_Closing);
			this.moviePanel.ResumeLayout(false);
			this.moviePanel.PerformLayout();
			this.videoPanel.ResumeLayout(false);
			this.videoPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.coverBox)).EndInit();
			this.listsPanel.ResumeLayout(false);
			this.listsPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
