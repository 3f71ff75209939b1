/*
 * Drives the AddVideo form through its named controls against the test database set up by
 * CatalogueTest. The tests cover adding a movie, clearing the form, editing a stored movie,
 * filling the form from a title page by number, and searching by title. Controls are reached by
 * name through Find, so renaming a designer control breaks these tests. Stored state is checked
 * with COUNT queries, not by reloading objects. Background fetches are awaited with PumpUntil on a
 * condition that includes a panel being enabled again.
 */
using System.Linq;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace myVideoDB.Tests
{
    public class AddVideoTests : CatalogueTest
    {
        /// <summary>
        /// FindStringExact returns -1 for an item that is not in the list, and SetItemChecked then
        /// throws.
        /// </summary>
        private static void Tick(AddVideo form, string list, string item)
        {
            CheckedListBox checkList = Find<CheckedListBox>(form, list);
            checkList.SetItemChecked(checkList.FindStringExact(item), true);
        }

        /// <summary>
        /// Returns the text of the checked items in list order, which the array assertions below
        /// depend on.
        /// </summary>
        private static string[] Ticked(AddVideo form, string list)
        {
            return Find<CheckedListBox>(form, list).CheckedItems.Cast<object>().Select(item => item.ToString()).ToArray();
        }

        private static string Rating(AddVideo form)
        {
            // Single throws unless exactly one radio button is checked, so this also checks that
            // the group has exactly one selection.
            return Find<FlowLayoutPanel>(form, "mpaaRatingsPanel").Controls.Cast<RadioButton>().Single(button => button.Checked).Text;
        }

        /// <summary>
        /// Looks the control up as a plain Control, so it works for text boxes and combo boxes
        /// alike.
        /// </summary>
        private static string Text(AddVideo form, string name)
        {
            return Find<Control>(form, name).Text;
        }

        private static void SetText(AddVideo form, string name, string text)
        {
            Find<Control>(form, name).Text = text;
        }

        [Fact]
        public void AddingAMovieStoresItAndTheListShowsItWhenTheFormCloses()
        {
            MainForm mainForm = OpenMainForm();
            ((ToolStripButton)mainForm.controlToolStrip.Items["addVideoButton"]).PerformClick();
            AddVideo form = OpenForm<AddVideo>();
            // A new form starts as a Movie with rating Unrated and with none as both trailer and
            // series.
            Assert.Equal("Movie", Text(form, "videoTypeList"));
            Assert.Equal("Unrated", Rating(form));
            Assert.Equal("none", Find<ComboBox>(form, "trailerList").Items[0].ToString());
            Assert.Equal("none", Text(form, "seriesList"));
            // The list sizes come from the rows seeded in the test database.
            Assert.Equal(8, Find<CheckedListBox>(form, "genresCheckList").Items.Count);
            Assert.Equal(4, Find<CheckedListBox>(form, "subtitlesCheckList").Items.Count);

            SetText(form, "titleTextBox", "Paper Moons");
            SetText(form, "originalTitleTextBox", "Lunes de papier");
            // Hours 1, minutes 42 and seconds 30 are stored as the duration '01:42:30', which is
            // checked below.
            SetText(form, "hoursTextBox", "1");
            SetText(form, "minutesTextBox", "42");
            SetText(form, "secondsTextBox", "30");
            SetText(form, "horizontalResolutionTextbox", "720");
            SetText(form, "verticalResolutionTextbox", "576");
            SetText(form, "directorTextBox", "Ines Roy");
            SetText(form, "castTextBox", "Jo Park");
            form.imdbNumber.Text = "4242";
            SetText(form, "yearTextBox", "2003");
            SetText(form, "taglineTextBox", "Fold here.");
            SetText(form, "summaryTextBox", "A paper maker.");
            Tick(form, "genresCheckList", "Family");
            Tick(form, "languagesCheckList", "French");
            Tick(form, "audioFormatsCheckList", "DTS");
            Tick(form, "subtitlesCheckList", "English");
            Find<FlowLayoutPanel>(form, "mpaaRatingsPanel").Controls.Cast<RadioButton>().Single(button => button.Text == "G").Checked = true;
            SetText(form, "filenameTextBox", "/films/paper.mkv");
            Find<Button>(form, "fileAddButton").PerformClick();
            // Adding a file empties the filename box.
            Assert.Equal("", Text(form, "filenameTextBox"));

            Find<Button>(form, "saveButton").PerformClick();

            MySqlParameter title = new MySqlParameter("?title", "Paper Moons");
            // The ids in these queries are those of the seeded rows that were chosen above, and
            // each query expects exactly one match.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM videos WHERE title = ?title AND video_type_id = 1 AND duration = '01:42:30' AND horizontal_resolution = 720", title));
            // Choosing none for series and trailer stores NULL in those columns.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM movie_details INNER JOIN videos ON videos.id = video_id WHERE imdb_number = 4242 AND year = 2003 AND mpaa_rating_id = 1 AND series_id IS NULL AND trailer_id IS NULL"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM genres_videos WHERE genre_id = 4"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM languages_videos WHERE language_id = 2"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM audio_formats_videos WHERE audio_format_id = 2"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM subtitles_videos WHERE subtitle_id = 1"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM file_paths INNER JOIN videos ON videos.id = video_id WHERE file_path = '/films/paper.mkv'"));

            form.Close();
            // The list refreshes after the form closes, so the test waits for one tile and for the
            // toolbar to be enabled again.
            PumpUntil(() => mainForm.videoListPanel.Controls.Count == 1 && mainForm.controlToolStrip.Enabled);
            Assert.Equal("Paper Moons", ((VideoPreview)mainForm.videoListPanel.Controls[0]).video.title);
        }

        [Fact]
        public void ClearEmptiesTheFieldsAndDeleteRemovesAListedFile()
        {
            // "Harbour Lights" would sort before "none" in a sorted series list.
            Execute("INSERT INTO series (title, description) VALUES ('Harbour Lights', '')");
            // Created directly rather than through the main form, so nothing reloads the list.
            AddVideo form = new AddVideo();
            form.Show();
            SetText(form, "titleTextBox", "Anything");
            SetText(form, "hoursTextBox", "2");
            Tick(form, "genresCheckList", "Drama");
            Find<FlowLayoutPanel>(form, "mpaaRatingsPanel").Controls.Cast<RadioButton>().First().Checked = true;
            ListBox files = Find<ListBox>(form, "filesListBox");
            // Items are put in directly, without using fileAddButton.
            files.Items.AddRange(new object[] { "/a.mkv", "/b.mkv" });

            files.SelectedIndex = 0;
            // The Delete key removes the selected file, here the first one.
            PressKey(files, Keys.Delete);
            Assert.Equal(new object[] { "/b.mkv" }, files.Items.Cast<object>());

            Find<Button>(form, "clearButton").PerformClick();
            Assert.Equal("", Text(form, "titleTextBox"));
            // Clearing puts the hh placeholder back in the hours box.
            Assert.Equal("hh", Text(form, "hoursTextBox"));
            Assert.Empty(Ticked(form, "genresCheckList"));
            // Clearing sets the rating back to Unrated even though another button was checked.
            Assert.Equal("Unrated", Rating(form));
            // The series list goes back to none even though another series exists.
            Assert.Equal("none", Text(form, "seriesList"));
            Assert.Empty(files.Items);
        }

        [Fact]
        public void EditingAStoredMovieShowsItsValuesAndSavesTheSameRows()
        {
            Execute("INSERT INTO series (title, description) VALUES ('Harbour Lights', ''), ('Night Shift', '')");
            // The trailer-type video is saved first, so it has an id before the movie links to it.
            Video teaser = new Video();
            teaser.video_type = new VideoType(VideoType.TYPE_TRAILER);
            teaser.title = "Teaser";
            teaser.duration = System.TimeSpan.FromMinutes(2);
            Assert.True(teaser.Save());
            Movie movie = SeedMovie("Zebra Crossing", "Ann Lee", "Bob Stone", 95, 1990, "Stripes", 3, 640, new[] { 3, 2 }, 2, 1);
            // Single requires exactly one series with that title.
            movie.series = Series.findByCriteria("title = 'Night Shift'").Values.Single();
            movie.trailer = teaser;
            Assert.True(movie.Save());
            // Both file rows are stored directly through FilePath, so the form must load them.
            foreach (string path in new[] { "/keep.mkv", "/drop.mkv" })
            {
                FilePath filePath = new FilePath();
                filePath.video_id = movie.id;
                filePath.file_path = path;
                Assert.True(filePath.Save());
            }
            MainForm mainForm = OpenMainForm();

            // Raise calls the protected OnDoubleClick method of the cover picture box. The tile
            // passes the double-click on, and the main form opens the editor for that video.
            Raise(Find<PictureBox>(mainForm.videoListPanel.Controls[0], "coverPictureBox"), "OnDoubleClick", System.EventArgs.Empty);
            AddVideo form = OpenForm<AddVideo>();

            Assert.Equal("Zebra Crossing", Text(form, "titleTextBox"));
            // The seeded running time of 95 minutes shows as 1 hour and 35 minutes.
            Assert.Equal("1", Text(form, "hoursTextBox"));
            Assert.Equal("35", Text(form, "minutesTextBox"));
            Assert.Equal("640", Text(form, "horizontalResolutionTextbox"));
            Assert.Equal("Ann Lee", Text(form, "directorTextBox"));
            Assert.Equal("1095", form.imdbNumber.Text);
            Assert.Equal("1990", Text(form, "yearTextBox"));
            Assert.Equal("Stripes", Text(form, "taglineTextBox"));
            Assert.Equal("PG-13", Rating(form));
            Assert.Equal(new[] { "Comedy", "Drama" }, Ticked(form, "genresCheckList"));
            Assert.Equal(new[] { "English" }, Ticked(form, "languagesCheckList"));
            Assert.Equal(new[] { "DTS" }, Ticked(form, "audioFormatsCheckList"));
            Assert.Equal(new object[] { "/keep.mkv", "/drop.mkv" }, Find<ListBox>(form, "filesListBox").Items.Cast<object>());
            Assert.Equal("Night Shift", Text(form, "seriesList"));
            Assert.Equal("Teaser", Text(form, "trailerList"));

            SetText(form, "titleTextBox", "Zebra Crossing Redux");
            // Removing the path from the list should remove its row when the form saves.
            Find<ListBox>(form, "filesListBox").Items.Remove("/drop.mkv");
            Find<Button>(form, "saveButton").PerformClick();

            MySqlParameter id = new MySqlParameter("?id", movie.id);
            // Two videos means the teaser plus the edited movie, so saving updated the movie
            // instead of adding a new one.
            Assert.Equal(2, Count("SELECT COUNT(*) FROM videos"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM movie_details"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM videos WHERE title = 'Zebra Crossing Redux' AND id = ?id", id));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM movie_details INNER JOIN series ON series.id = series_id WHERE title = 'Night Shift' AND trailer_id = ?trailer",
                                  new MySqlParameter("?trailer", teaser.id)));
            // Only /keep.mkv is left, because the removed path's row was deleted.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM file_paths"));
            Assert.Equal(1, Count("SELECT COUNT(*) FROM file_paths WHERE file_path = '/keep.mkv'"));

            // Filled from IMDb, the same record is updated.
            form.imdbNumber.Text = "0000101";
            // Enter in the number box starts the fetch, the same as the IMDb button.
            PressKey(form.imdbNumber, Keys.Return);
            PumpUntil(() => Text(form, "titleTextBox") == "The Lighthouse Keeper's Daughter" && Find<Panel>(form, "listsPanel").Enabled);
            Find<Button>(form, "saveButton").PerformClick();
            Assert.Equal(2, Count("SELECT COUNT(*) FROM videos"));
            // The doubled quote is an apostrophe inside an SQL string literal.
            Assert.Equal(1, Count("SELECT COUNT(*) FROM videos WHERE title = 'The Lighthouse Keeper''s Daughter' AND id = ?id", id));
        }

        [Fact]
        public void EnterInTheImdbBoxFillsTheFormFromTheTitlePage()
        {
            AddVideo form = new AddVideo();
            form.Show();
            form.imdbNumber.Text = "0000101";

            PressKey(form.imdbNumber, Keys.Return);

            // Waits until the title is filled and the lists panel is enabled again, which marks
            // the end of the fetch.
            PumpUntil(() => Text(form, "titleTextBox") != "" && Find<Panel>(form, "listsPanel").Enabled);
            Assert.Equal("The Lighthouse Keeper's Daughter", Text(form, "titleTextBox"));
            Assert.Equal("1", Text(form, "hoursTextBox"));
            Assert.Equal("52", Text(form, "minutesTextBox"));
            Assert.Equal("0", Text(form, "secondsTextBox"));
            Assert.Equal("Marta Elling", Text(form, "directorTextBox"));
            Assert.NotNull(Find<PictureBox>(form, "coverBox").Image);
            Assert.Equal("Ilse Varga, Tom Aldous, Henrik Sol", Text(form, "castTextBox"));
            Assert.Equal("1987", Text(form, "yearTextBox"));
            Assert.Equal("Some lights are kept for those who never come home.", Text(form, "taglineTextBox"));
            Assert.StartsWith("A girl raised on a storm-bound island", Text(form, "summaryTextBox"));
            Assert.Equal(new[] { "Drama", "Family" }, Ticked(form, "genresCheckList"));
            Assert.Equal("PG", Rating(form));
            // The number keeps its leading zeros after the form is filled.
            Assert.Equal("0000101", form.imdbNumber.Text);
        }

        [Fact]
        public void AnUnknownImdbNumberShowsTheErrorAndGivesThePanelsBack()
        {
            AddVideo form = new AddVideo();
            form.Show();
            SetText(form, "titleTextBox", "Kept");
            form.imdbNumber.Text = "9999999";

            // The handler is called directly with a null sender.
            form.imdbButton_Click(null, System.EventArgs.Empty);

            // Right after the call the video panel is disabled, because the fetch is still
            // running.
            Assert.False(Find<Panel>(form, "videoPanel").Enabled);
            Form message = null;
            // The error box is found by its type name among the open forms, and then closed
            // through Invoke on the thread that owns it.
            PumpUntil(() => (message = Application.OpenForms.Cast<Form>().FirstOrDefault(open => open.GetType().Name == "MessageBoxForm")) != null);
            message.Invoke(new MethodInvoker(message.Close));
            PumpUntil(() => Find<Panel>(form, "listsPanel").Enabled && Find<Panel>(form, "videoPanel").Enabled && Find<Panel>(form, "moviePanel").Enabled);
            // A failed fetch leaves the text typed earlier in place.
            Assert.Equal("Kept", Text(form, "titleTextBox"));
        }

        [Fact]
        public void SearchingImdbByTitleListsTheMatchesAndTheChoiceFillsTheForm()
        {
            AddVideo form = new AddVideo();
            form.Show();
            SetText(form, "titleTextBox", "GLASS");

            // Enter in the title box opens the search form for that title.
            PressKey(Find<TextBox>(form, "titleTextBox"), Keys.Return);

            IMDbSearch search = OpenForm<IMDbSearch>();
            ListBox titles = Find<ListBox>(search, "titlesListBox");
            Assert.Equal(new object[] { "Orbit of Glass (tt0000202)", "The Glass Orchard (tt0000303)" }, titles.Items.Cast<object>());
            titles.SelectedIndex = 1;
            Find<Button>(search, "chooseButton").PerformClick();

            Assert.True(search.IsDisposed);
            // The number is passed without its tt prefix.
            Assert.Equal("0000303", form.imdbNumber.Text);
            PumpUntil(() => Text(form, "titleTextBox") == "The Glass Orchard" && Find<Panel>(form, "listsPanel").Enabled);
            Assert.Equal("R", Rating(form));
        }

        [Fact]
        public void SearchingImdbWithNoMatchSaysSo()
        {
            AddVideo form = new AddVideo();

            // The constructor downloads synchronously, so the list and label are final without the
            // form being shown or any events being pumped.
            IMDbSearch search = new IMDbSearch("nothing like it", form);

            Assert.Empty(Find<ListBox>(search, "titlesListBox").Items);
            Assert.Equal("No IMDb title matches \"nothing like it\".", Find<Label>(search, "resultLabel").Text);
        }
    }
}
