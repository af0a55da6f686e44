/*
 * Checks app launch against a database file under Folder: creation on a first launch, a failed
 * launch whose error the next launch shows and then clears, and the empty dashboard.
 */
using System.IO;
using Caliburn.Micro;
using GYMm.UI.ViewModels;
using LocalSettings;
using SQLite;
using Storage;
using Xunit;

namespace GYMm.Tests
{
    public class StartTests : AppTest
    {
        [Fact]
        public void Launch_creates_the_database_and_shows_the_start_screen()
        {
            Launch();

            Assert.True(File.Exists(Path.Combine(Folder, GymLogConnection.DB_FILE_NAME)));
            Assert.Equal("", Shown<StartViewModel>().Message);
        }

        [Fact]
        public void Error_of_a_launch_is_shown_by_the_next_launch_then_cleared()
        {
            Directory.CreateDirectory(Folder);
            var db = Path.Combine(Folder, GymLogConnection.DB_FILE_NAME);
            File.WriteAllText(db, "this is not a database, not even close to one");

            // The corrupt file makes the launch throw; ResetPool closes pooled connections so the
            // file can be deleted and the next launch starts fresh.
            Assert.ThrowsAny<SQLiteException>(() => Launch());

            SQLiteAsyncConnection.ResetPool();
            File.Delete(db);
            Launch();

            // The next start screen names the exception, and the saved stack trace is reset to
            // empty.
            Assert.Contains("SQLiteException", Shown<StartViewModel>().Message);
            Assert.Equal("", GYMSettingsStorage.LastErrorStackTrace);
        }

        [Fact]
        public void Start_shows_the_dashboard()
        {
            var dashboard = LaunchDashboard();

            Assert.Empty(dashboard.Items);
            Assert.True(dashboard.NoExercises);
        }
    }
}
