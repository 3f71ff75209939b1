/*
 * Tests the main window: what it lists at start, how it starts without a database, reloading when
 * the video type changes, marking a clicked tile and filling the details panel, and quick search
 * driven by key-up events. Loading and searching finish on worker threads, so tests wait through
 * PumpUntil before asserting.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace myVideoDB.Tests
{
    public class MainFormTests : CatalogueTest
    {
        private static ToolStripItem Tool(MainForm mainForm, string name)
        {
            return mainForm.controlToolStrip.Items[name];
        }

        [Fact]
        public void StartListsTheMoviesInTitleOrderBehindTheSplashScreen()
        {
            SeedCatalogue();

            MainForm mainForm = OpenMainForm();

            // The splash screen has closed by the time OpenMainForm returns.
            Assert.Empty(Application.OpenForms.OfType<SplashScreen>());
            Assert.Equal("Movie", ((ToolStripComboBox)Tool(mainForm, "videoTypeComboBox")).Text);
            // Tiles follow title order rather than seeding order, in which Zebra Crossing came
            // first.
            Assert.Equal(new[] { "Apple Harvest", "Midnight Train", "Zebra Crossing" }, Tiles(mainForm).Select(tile => tile.video.title));
            Assert.All(Tiles(mainForm), tile => Assert.IsType<Movie>(tile.video));
            Assert.Equal("3 of 3", CountText(mainForm));
            Assert.True(mainForm.controlToolStrip.Enabled);
            Assert.Equal(new[] { "videoTypeComboBox", "quickSearchTextBox", "advancedSearchButton", "addVideoButton", "settingsButton" },
                         mainForm.controlToolStrip.Items.Cast<ToolStripItem>().Select(item => item.Name));
        }

        [Fact]
        public void StartWithoutTheDatabaseStillOpensTheWindowWithTheError()
        {
            // Closing the shared connection and renaming the database makes the window reconnect
            // to one that is absent. The finally block restores the name for later tests.
            DbSingleton.Instance.getConnection().Close();
            Properties.Settings.Default.dbName = "myvideodb_missing";
            try
            {
                MainForm mainForm = OpenMainForm();

                Assert.Empty(Tiles(mainForm));
                // With no database the count label shows an error naming it, and settings stay
                // reachable.
                Assert.Contains("myvideodb_missing", CountText(mainForm));
                Assert.True(Tool(mainForm, "settingsButton").Enabled);
            }
            finally
            {
                Properties.Settings.Default.dbName = "myvideodb_test";
            }
        }

        [Fact]
        public void ChoosingAnotherTypeReloadsTheList()
        {
            SeedCatalogue();
            MainForm mainForm = OpenMainForm();

            ((ToolStripComboBox)Tool(mainForm, "videoTypeComboBox")).SelectedIndex = 1;

            PumpUntil(() => Tiles(mainForm).Length == 1 && mainForm.controlToolStrip.Enabled);
            Assert.Equal("Harbour Lights S1", Tiles(mainForm)[0].video.title);
            Assert.Equal("Harbour Lights", ((TelevisionShow)Tiles(mainForm)[0].video).series.title);
            Assert.Equal("1 of 1", CountText(mainForm));
        }

        [Fact]
        public void ClickingATileMarksItAloneAndShowsItsDetails()
        {
            SeedCatalogue();
            MainForm mainForm = OpenMainForm();
            // In title order, index 2 is Zebra Crossing.
            VideoPreview zebra = Tiles(mainForm)[2];

            // The click is raised on the tile's title label, which is enough to mark the tile and
            // load its details.
            Raise(Find<Label>(zebra, "titleLabel"), "OnClick", System.EventArgs.Empty);

            PumpUntil(() => mainForm.detailedVideoPreviewPanel.Controls.Count == 1 && zebra.BackColor == SystemColors.Highlight);
            Assert.All(Tiles(mainForm).Take(2), tile => Assert.Equal(SystemColors.Control, tile.BackColor));
            DetailedVideoPreview details = (DetailedVideoPreview)mainForm.detailedVideoPreviewPanel.Controls[0];
            // The details control fills the panel's height less 20 pixels.
            Assert.Equal(mainForm.detailedVideoPreviewPanel.Height - 20, details.Height);
            Assert.Equal("Zebra Crossing (1990)", Find<Label>(details, "titleLabel").Text);
            Assert.Equal("Director: Ann Lee", Find<Label>(details, "directorLabel").Text);
            // The tagline is cut to 25 characters: the first 22 ("A tagline that runs pa") plus
            // "...".
            Assert.Equal("A tagline that runs pa...", Find<TextBox>(details, "taglineTextBox").Text);
            // 95 minutes is shown as 1 hour and 35 minutes.
            Assert.Equal("Runtime: 1 hr(s) 35 min(s)", Find<Label>(details, "runtimeLabel").Text);
            Assert.Single(Find<FlowLayoutPanel>(details, "audioLogoPanel").Controls);
            Assert.NotNull(Find<PictureBox>(details, "videoFormatPictureBox").Image);
            // Genre order in the label isn't fixed, so its words are split and sorted.
            Assert.Equal(new[] { "Comedy", "Drama", "Genre(s):" }, Find<Label>(details, "genresLabel").Text.Split(' ').OrderBy(word => word));
            Assert.Equal("Language(s): English", Find<Label>(details, "languagesLabel").Text);
            Assert.Equal("Bob Stone", Find<TextBox>(details, "castTextbox").Text);

            // A click on another tile moves the mark.
            Raise(Tiles(mainForm)[0], "OnClick", System.EventArgs.Empty);
            PumpUntil(() => Tiles(mainForm)[0].BackColor == SystemColors.Highlight && zebra.BackColor == SystemColors.Control);
        }

        [Fact]
        public void QuickSearchHidesTheTilesWhoseTitleCastAndDirectorMissTheText()
        {
            SeedCatalogue();
            MainForm mainForm = OpenMainForm();
            // The inner TextBox of the toolstrip box is used so key events can be raised on a
            // Control.
            TextBox box = mainForm.quickSearchTextBox.TextBox;

            // Matching ignores case: "ZEB" hits Zebra Crossing's title and Apple Harvest's cast
            // member Dana Zebrowski, and the search starts on key up.
            box.Text = "ZEB";
            PressKey(box, Keys.B);
            PumpUntil(() => CountText(mainForm) == "2 of 3");
            Assert.Equal(new[] { "Apple Harvest", "Zebra Crossing" }, VisibleTitles(mainForm));

            // "grant" matches only the director Eve Grant.
            box.Text = "grant";
            PressKey(box, Keys.T);
            PumpUntil(() => CountText(mainForm) == "1 of 3");
            Assert.Equal(new[] { "Midnight Train" }, VisibleTitles(mainForm));

            // Text set from code, as Advanced Search sets it, starts no search.
            box.Text = "";
            Application.DoEvents();
            Assert.Equal(new[] { "Midnight Train" }, VisibleTitles(mainForm));

            // A Backspace key-up with empty text shows all three tiles again.
            PressKey(box, Keys.Back);
            PumpUntil(() => CountText(mainForm) == "3 of 3");
            Assert.Equal(3, VisibleTitles(mainForm).Length);
        }
    }
}
