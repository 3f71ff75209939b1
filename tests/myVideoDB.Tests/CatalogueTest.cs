/*
 * Shared base for every test class. The static constructor switches the database name before any
 * connection is made. Each instance's constructor empties the catalogue tables and deletes lookup
 * rows above the built-in ids, so every test starts from the same rows. Dispose disposes every
 * open window. Tests run one at a time, because they share one database and one connection. The
 * helpers run raw SQL under DbSingleton.usageLock, seed data through the data classes, pump the
 * message loop and locate controls by name.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace myVideoDB.Tests
{
    /// <summary>
    /// Base of every test: points the program at the test database, empties the catalogue before
    /// the test and closes every window after it.
    /// </summary>
    public abstract class CatalogueTest : IDisposable
    {
        /// <summary>
        /// A static constructor runs once, before the first test instance is built, so every
        /// connection opened by the program points at the test database.
        /// </summary>
        static CatalogueTest()
        {
            Properties.Settings.Default.dbName = "myvideodb_test";
        }

        protected CatalogueTest()
        {
            // Lookup tables keep their built-in rows: four video types, six ratings, eight genres,
            // five languages and three audio formats. Tests count on these, for example six
            // languages after adding one.
            Execute("DELETE FROM videos; DELETE FROM movie_details; DELETE FROM television_details; DELETE FROM series; " +
                    "DELETE FROM genres_videos; DELETE FROM languages_videos; DELETE FROM audio_formats_videos; " +
                    "DELETE FROM subtitles_videos; DELETE FROM file_paths; DELETE FROM video_types WHERE id > 4; " +
                    "DELETE FROM mpaa_ratings WHERE id > 6; DELETE FROM genres WHERE id > 8; DELETE FROM languages WHERE id > 5; " +
                    "DELETE FROM audio_formats WHERE id > 3");
        }

        public void Dispose()
        {
            // ToArray copies the open forms first, since disposing a form removes it from
            // Application.OpenForms while it is being walked.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
        }

        protected static void Execute(string sql)
        {
            // Taking DbSingleton.usageLock keeps this command from running on the shared
            // connection while other code that takes the same lock is using it.
            lock (DbSingleton.usageLock)
            {
                new MySqlCommand(sql, DbSingleton.Instance.getConnection()).ExecuteNonQuery();
            }
        }

        protected static long Count(string sql, params MySqlParameter[] parameters)
        {
            lock (DbSingleton.usageLock)
            {
                MySqlCommand command = new MySqlCommand(sql, DbSingleton.Instance.getConnection());
                command.Parameters.AddRange(parameters);
                // ExecuteScalar returns the first column of the first row, so this also fetches a
                // single id. Convert.ToInt64 accepts whatever integer type the driver returns.
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        /// <summary>
        /// Stores a movie through the data classes, as the Add Video form does.
        /// </summary>
        protected static Movie SeedMovie(string title, string director, string cast, int minutes, int year, string tagline,
                                         int ratingId, int width, int[] genreIds, int audioFormatId, int languageId)
        {
            // Only the listed values vary. imdb_number is derived as 1000 plus the runtime (95
            // minutes gives 1095), so seeded movies with distinct runtimes get distinct numbers.
            Movie movie = new Movie();
            movie.title = title;
            movie.original_title = title;
            movie.director = director;
            movie.cast = cast;
            movie.duration = TimeSpan.FromMinutes(minutes);
            movie.horizontal_resolution = width;
            movie.vertical_resolution = 480;
            movie.imdb_number = 1000 + minutes;
            movie.year = year;
            movie.tagline = tagline;
            movie.summary = "The plot of " + title + ".";
            movie.mpaa_rating = new MpaaRating(ratingId);
            foreach (int genreId in genreIds)
            {
                // The genre dictionary is keyed by id, so a repeated id in genreIds would make Add
                // throw.
                movie.genres.Add(genreId, new Genre(genreId));
            }
            movie.audio_formats.Add(audioFormatId, new AudioFormat(audioFormatId));
            movie.languages.Add(languageId, new Language(languageId));
            // Asserting the save stops the test right here if seeding fails, rather than at some
            // later, less clear check.
            Assert.True(movie.Save());
            return movie;
        }

        /// <summary>
        /// Three movies and a television show.
        /// </summary>
        protected static void SeedCatalogue()
        {
            // Zebra Crossing's long tagline, 640 width and runtime of 95 are what MainFormTests'
            // details check reads back.
            SeedMovie("Zebra Crossing", "Ann Lee", "Bob Stone", 95, 1990, "A tagline that runs past twenty-five characters", 2, 640, new[] { 3, 2 }, 2, 1);
            SeedMovie("Apple Harvest", "Carl Moss", "Dana Zebrowski", 100, 1995, "Short tagline", 4, 1920, new[] { 3 }, 3, 2);
            SeedMovie("Midnight Train", "Eve Grant", "Frank Hill", 120, 2000, "All aboard", 3, 720, new[] { 1 }, 1, 3);

            // The series is saved first so the show refers to a stored row.
            Series series = new Series();
            series.title = "Harbour Lights";
            series.description = "A coastal drama.";
            Assert.True(series.Save());
            TelevisionShow show = new TelevisionShow();
            show.title = "Harbour Lights S1";
            show.director = "Gus Reed";
            show.cast = "Hana Ito";
            show.duration = TimeSpan.FromMinutes(45);
            show.series = series;
            show.season = 1;
            show.summary = "The first season.";
            Assert.True(show.Save());
        }

        /// <summary>
        /// Runs the window's message loop until the condition holds, so that the worker threads'
        /// Invoke calls are served.
        /// </summary>
        protected static void PumpUntil(Func<bool> condition)
        {
            // After 30 seconds the assertion fails the test with a message instead of letting it
            // hang.
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out waiting on the window");
                // DoEvents serves queued messages, including the worker threads' Invoke calls; the
                // short sleep keeps the loop from spinning.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static MainForm OpenMainForm()
        {
            MainForm mainForm = new MainForm();
            mainForm.Show();
            // One DoEvents after Show handles the messages already queued. Tests that wait on
            // later work use PumpUntil instead.
            Application.DoEvents();
            return mainForm;
        }

        protected static VideoPreview[] Tiles(MainForm mainForm)
        {
            // The cast assumes every control in the list panel is a VideoPreview tile.
            return mainForm.videoListPanel.Controls.Cast<VideoPreview>().ToArray();
        }

        protected static string[] VisibleTitles(MainForm mainForm)
        {
            return Tiles(mainForm).Where(tile => tile.Visible).Select(tile => tile.video.title).ToArray();
        }

        protected static string CountText(MainForm mainForm)
        {
            return Find<StatusStrip>(mainForm, "statusStrip").Items["videoCountLabel"].Text;
        }

        protected static T Find<T>(Control parent, string name) where T : Control
        {
            // Searching recursively finds nested controls; Single throws when the name is missing
            // or occurs more than once.
            return (T)parent.Controls.Find(name, true).Single();
        }

        protected static T OpenForm<T>() where T : Form
        {
            PumpUntil(() => Application.OpenForms.OfType<T>().Any());
            // If several windows of the type are open, the most recently opened one is returned.
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Raises a control's event the way user input does, through its protected On method.
        /// </summary>
        protected static void Raise(Control control, string onEvent, EventArgs e)
        {
            // GetMethod on Control finds protected handlers such as OnClick. Because they are
            // virtual, Invoke runs the control's own override and its event handlers.
            typeof(Control).GetMethod(onEvent, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        protected static void PressKey(Control control, Keys key)
        {
            // Only KeyUp is raised, not KeyDown or KeyPress.
            Raise(control, "OnKeyUp", new KeyEventArgs(key));
        }
    }
}
