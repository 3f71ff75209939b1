/*
 * Tests the Advanced Search window that opens from the main window's toolstrip. Each test ticks or
 * unticks entries in its checked lists, or types into its bound boxes, then presses its search
 * button. It then reads which catalogue tiles stay visible and what the status count says. The
 * count reads "visible of loaded". Filters are checked one at a time: each step ticks its list's
 * Any entry again before the next filter is tried.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace myVideoDB.Tests
{
    public class AdvancedSearchTests : CatalogueTest
    {
        /// <summary>
        /// Clicks the toolstrip button, then pumps messages until an AdvancedSearch window is open,
        /// so the form is shown and ready before the test touches its lists.
        /// </summary>
        private static AdvancedSearch OpenAdvancedSearch(MainForm mainForm)
        {
            ((ToolStripButton)mainForm.controlToolStrip.Items["advancedSearchButton"]).PerformClick();
            return OpenForm<AdvancedSearch>();
        }

        /// <summary>
        /// Reads the check state of every entry, index 0 (the Any entry) first, so a test can
        /// compare a whole list against one expected array.
        /// </summary>
        private static bool[] Ticks(CheckedListBox list)
        {
            return Enumerable.Range(0, list.Items.Count).Select(list.GetItemChecked).ToArray();
        }

        [Fact]
        public void SearchHidesTheMoviesThatFailTheChosenGenresAndSetsTheCount()
        {
            SeedCatalogue();
            MainForm mainForm = OpenMainForm();
            AdvancedSearch search = OpenAdvancedSearch(mainForm);
            // The genre list holds Any at index 0, followed by the genres in the order asserted
            // here, and each other list also starts with Any.
            Assert.Equal(new object[] { "Any", "Action", "Comedy", "Documentary", "Drama", "Family", "Horror", "Sci-Fi", "Thriller" },
                         search.genresCheckList.Items.Cast<object>().Select(item => item.ToString()));
            Assert.Equal("Any", search.mpaaRatingsCheckedList.Items[0]);
            Assert.Equal("Any", search.audioFormatsCheckList.Items[0]);
            Assert.Equal("Any", search.languagesCheckList.Items[0]);
            // Quick search text is set before the search so the test can show that running an
            // advanced search empties it.
            mainForm.quickSearchTextBox.Text = "zebra";

            // Unticking Any clears every genre, as TheAnyEntryTicksAndClearsItsList shows, so
            // afterwards only Comedy is ticked.
            search.genresCheckList.SetItemChecked(0, false);
            search.genresCheckList.SetItemChecked(search.genresCheckList.FindStringExact("Comedy"), true);
            Find<Button>(search, "searchButton").PerformClick();

            // Only Zebra Crossing carries the ticked genre, so one of the three loaded movies
            // stays visible and the count reads "1 of 3".
            Assert.Equal(new[] { "Zebra Crossing" }, VisibleTitles(mainForm));
            Assert.Equal("1 of 3", CountText(mainForm));
            Assert.Equal("", mainForm.quickSearchTextBox.Text);
            Assert.True(mainForm.controlToolStrip.Enabled);
        }

        [Fact]
        public void RatingLanguageAudioDurationAndYearEachFilter()
        {
            SeedCatalogue();
            MainForm mainForm = OpenMainForm();
            AdvancedSearch search = OpenAdvancedSearch(mainForm);
            Button searchButton = Find<Button>(search, "searchButton");

            // Unticking G and R hides the movie holding either rating, and the other two stay.
            search.mpaaRatingsCheckedList.SetItemChecked(search.mpaaRatingsCheckedList.FindStringExact("G"), false);
            search.mpaaRatingsCheckedList.SetItemChecked(search.mpaaRatingsCheckedList.FindStringExact("R"), false);
            searchButton.PerformClick();
            Assert.Equal(new[] { "Midnight Train", "Zebra Crossing" }, VisibleTitles(mainForm));

            // Ticking Any again restores every rating, so the language filter below is tested
            // alone.
            search.mpaaRatingsCheckedList.SetItemChecked(0, true);
            search.languagesCheckList.SetItemChecked(search.languagesCheckList.FindStringExact("German"), false);
            searchButton.PerformClick();
            Assert.Equal(new[] { "Apple Harvest", "Zebra Crossing" }, VisibleTitles(mainForm));

            search.languagesCheckList.SetItemChecked(0, true);
            search.audioFormatsCheckList.SetItemChecked(search.audioFormatsCheckList.FindStringExact("Stereo"), false);
            searchButton.PerformClick();
            Assert.Equal(new[] { "Midnight Train", "Zebra Crossing" }, VisibleTitles(mainForm));

            // Both bounds are exclusive: 95 and 120 minutes fall outside 95 to 120.
            search.audioFormatsCheckList.SetItemChecked(0, true);
            search.durationMinutesLowerTextBox.Text = "95";
            search.durationMinutesUpperTextBox.Text = "120";
            searchButton.PerformClick();
            // Of the seeded runtimes 95, 100 and 120, only Apple Harvest at 100 lies strictly
            // inside the bounds.
            Assert.Equal(new[] { "Apple Harvest" }, VisibleTitles(mainForm));

            search.durationMinutesLowerTextBox.Text = "";
            // The seeded years are 1990, 1995 and 2000, so Zebra Crossing at 1990 sits on the
            // exclusive lower bound and is hidden.
            search.yearLowerTextBox.Text = "1990";
            search.yearUpperTextBox.Text = "2001";
            searchButton.PerformClick();
            Assert.Equal(new[] { "Apple Harvest", "Midnight Train" }, VisibleTitles(mainForm));

            // A bound that is no number filters nothing, in the form and in the filterer alike.
            search.durationMinutesLowerTextBox.Text = "abc";
            search.durationMinutesUpperTextBox.Text = "121";
            search.yearLowerTextBox.Text = "19x0";
            searchButton.PerformClick();
            // "121" is a valid number, yet with the lower bounds unreadable all three movies stay
            // visible.
            Assert.Equal(3, VisibleTitles(mainForm).Length);
            Assert.Equal("3 of 3", CountText(mainForm));
            Assert.True(mainForm.controlToolStrip.Enabled);
            search.genresCheckList.SetItemChecked(0, false);
            search.genresCheckList.SetItemChecked(search.genresCheckList.FindStringExact("Action"), true);
            // The filterer is built and run directly, without the button. It still applies the
            // Action tick while ignoring the unreadable bounds, and it leaves the toolstrip
            // enabled.
            new AdvancedSearchFilterer(mainForm, search).Filter();
            Assert.Equal(new[] { "Midnight Train" }, VisibleTitles(mainForm));
            Assert.True(mainForm.controlToolStrip.Enabled);
        }

        [Fact]
        public void TheAnyEntryTicksAndClearsItsList()
        {
            MainForm mainForm = OpenMainForm();
            AdvancedSearch search = OpenAdvancedSearch(mainForm);
            CheckedListBox languages = search.languagesCheckList;
            // A freshly opened window has every entry ticked.
            Assert.All(Ticks(languages), Assert.True);

            // Unticking one ordinary entry also unticks Any at index 0, and every other entry
            // keeps its tick.
            languages.SetItemChecked(2, false);
            Assert.Equal(new[] { false, true, false, true, true, true }, Ticks(languages));

            languages.SetItemChecked(0, true);
            Assert.All(Ticks(languages), Assert.True);

            // Unticking Any unticks every entry in the list.
            languages.SetItemChecked(0, false);
            Assert.All(Ticks(languages), Assert.False);

            // Cancel closes the window, and closing disposes it.
            Find<Button>(search, "cancelButton").PerformClick();
            Assert.True(search.IsDisposed);
        }

        [Fact]
        public void RatingsAndYearsAreOffForOtherTypes()
        {
            SeedCatalogue();
            MainForm mainForm = OpenMainForm();
            ((ToolStripComboBox)mainForm.controlToolStrip.Items["videoTypeComboBox"]).SelectedIndex = 1;
            PumpUntil(() => VisibleTitles(mainForm).SequenceEqual(new[] { "Harbour Lights S1" }) && mainForm.controlToolStrip.Enabled);

            AdvancedSearch search = OpenAdvancedSearch(mainForm);

            // For this type the rating list is disabled and empty, and both year boxes are
            // disabled. Years typed into them anyway do not hide the show.
            Assert.False(search.mpaaRatingsCheckedList.Enabled);
            Assert.Empty(search.mpaaRatingsCheckedList.Items);
            Assert.False(search.yearLowerTextBox.Enabled);
            Assert.False(search.yearUpperTextBox.Enabled);
            search.yearLowerTextBox.Text = "2000";
            search.yearUpperTextBox.Text = "2001";
            Find<Button>(search, "searchButton").PerformClick();
            Assert.Equal(new[] { "Harbour Lights S1" }, VisibleTitles(mainForm));
        }
    }
}
