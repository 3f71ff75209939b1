/*
 * Drives the Settings dialog as a user would and checks that Save stores its values for later
 * connections while Cancel stores nothing.
 */
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Xunit;

namespace myVideoDB.Tests
{
    public class SettingsTests : CatalogueTest
    {
        /// <summary>
        /// Reaches the dialog through the main form's toolbar button, then takes the form that
        /// click opened.
        /// </summary>
        private static Settings OpenSettings()
        {
            MainForm mainForm = OpenMainForm();
            ((ToolStripButton)mainForm.controlToolStrip.Items["settingsButton"]).PerformClick();
            return OpenForm<Settings>();
        }

        [Fact]
        public void SaveKeepsTheValuesAndTheNextConnectionUsesThem()
        {
            Settings settings = OpenSettings();
            Assert.Equal("127.0.0.1", Find<TextBox>(settings, "dbHost").Text);
            Assert.Equal("myvideodb", Find<TextBox>(settings, "dbUser").Text);
            Assert.Equal("myvideodb_test", Find<TextBox>(settings, "dbName").Text);
            try
            {
                Find<TextBox>(settings, "dbName").Text = "myvideodb_elsewhere";
                Find<Button>(settings, "saveButton").PerformClick();

                Assert.True(settings.IsDisposed);
                // Reload rereads the stored settings, so the fresh Settings below shows what was
                // saved.
                Properties.Settings.Default.Reload();
                Assert.Equal("myvideodb_elsewhere", Find<TextBox>(new Settings(), "dbName").Text);
                DbSingleton.Instance.getConnection().Close();
                // Once the old connection is closed, the test expects the next one to use the
                // saved name; no such database exists, so it fails, and the message naming it
                // shows the new value was used.
                MySqlException error = Assert.Throws<MySqlException>(() => DbSingleton.Instance.getConnection());
                Assert.Contains("myvideodb_elsewhere", error.Message);
            }
            finally
            {
                // Runs even when an assertion fails, restoring the test database name for later
                // tests.
                Settings restore = new Settings();
                restore.Show();
                Find<TextBox>(restore, "dbName").Text = "myvideodb_test";
                Find<Button>(restore, "saveButton").PerformClick();
            }
        }

        [Fact]
        public void CancelDropsTheEdits()
        {
            Settings settings = OpenSettings();
            Find<TextBox>(settings, "dbHost").Text = "db.elsewhere";

            Find<Button>(settings, "cancelButton").PerformClick();

            Assert.True(settings.IsDisposed);
            // A new dialog still shows the old host, so the cancelled edit was never stored.
            Assert.Equal("127.0.0.1", Find<TextBox>(new Settings(), "dbHost").Text);
        }
    }
}
