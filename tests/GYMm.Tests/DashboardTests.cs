/*
 * End-to-end tests of the dashboard: each seeds exercises through the model, opens the dashboard,
 * then checks its items, the stored data and settings, the printed dialogs and the mailed backup.
 * Launch builds a new App and container over the same folder, so items read after a relaunch come
 * from storage.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Caliburn.Micro;
using GYMm.UI.ViewModels;
using LocalSettings;
using Storage.Repositories.Base;
using Windows.UI.Popups;
using Xunit;

namespace GYMm.Tests
{
    public class DashboardTests : AppTest
    {
        [Fact]
        public void Lists_the_exercises_in_the_saved_order_with_their_lookups()
        {
            Launch();
            var last = DateTime.Now.AddDays(-3);
            // Squat's older workout holds the best weight, 100; its latest workout, three days
            // ago, has 80 and 90.
            var squat = Seed("Squat", Log(DateTime.Now.AddDays(-9), (100, 5)), Log(last, (80, 5), (90, 5)));
            var row = Seed("Row");
            // The saved order puts Row first although it was seeded second.
            GYMSettingsStorage.SaveOrder(new[] { row.Id, squat.Id });

            var dashboard = ShowDashboard();

            Assert.Equal(new[] { "Row", "Squat" }, dashboard.Items.Select(x => x.ExerciseDisplayName));
            var item = dashboard.Items[1];
            // Weight is expected from the latest workout (90), MaxWeight from all workouts (100)
            // and Date from the latest one; with 90 below 100 the record shows but the cup
            // doesn't.
            Assert.Equal((90.0, 100.0, last), (item.Weight, item.MaxWeight, item.Date));
            Assert.Equal((true, false, false), (item.IsRecordDisplayed, item.IsCupDisplayed, item.IsEmpty));
            // Row has no workouts, so its item is empty.
            Assert.True(dashboard.Items[0].IsEmpty);
            Assert.False(dashboard.NoExercises);
        }

        [Fact]
        public void Without_a_saved_order_or_missing_from_it_all_are_listed_and_a_saved_id_that_is_gone_is_skipped()
        {
            Launch();
            var squat = Seed("Squat");
            var row = Seed("Row");
            Assert.Equal(2, ShowDashboard().Items.Count);

            // With only Row in the saved order, Row comes first and the unlisted Squat is
            // appended.
            GYMSettingsStorage.SaveOrder(new[] { row.Id });
            Launch();
            Assert.Equal(new[] { "Row", "Squat" }, ShowDashboard().Items.Select(x => x.ExerciseDisplayName));

            // An id with no exercise is skipped, and the rest keep their order.
            GYMSettingsStorage.SaveOrder(new[] { row.Id, Guid.NewGuid(), squat.Id });
            Launch();
            Assert.Equal(new[] { "Row", "Squat" }, ShowDashboard().Items.Select(x => x.ExerciseDisplayName));
        }

        [Fact]
        public void The_cup_shows_for_a_record_of_the_last_two_days_only()
        {
            Launch();
            // Both items reach a new best of 60 over 50; only Fresh's, five hours old, falls
            // within two days.
            Seed("Fresh", Log(DateTime.Now.AddDays(-20), (50, 5)), Log(DateTime.Now.AddHours(-5), (60, 5)));
            Seed("Old", Log(DateTime.Now.AddDays(-20), (50, 5)), Log(DateTime.Now.AddDays(-3), (60, 5)));

            var items = ShowDashboard().Items;

            // When the latest weight equals the best, neither item shows the record.
            Assert.Equal((true, false), (items[0].IsCupDisplayed, items[0].IsRecordDisplayed));
            Assert.Equal((false, false), (items[1].IsCupDisplayed, items[1].IsRecordDisplayed));
        }

        [Fact]
        public void The_saved_order_reads_back_and_an_empty_one_reads_as_none()
        {
            // Settings are written before any launch, so the folder must exist first; after Reset
            // the order reads back empty, not null.
            Directory.CreateDirectory(Folder);
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid() };

            GYMSettingsStorage.SaveOrder(ids);
            Assert.Equal(ids, GYMSettingsStorage.LoadOrder());

            GYMSettingsStorage.Reset();
            Assert.Empty(GYMSettingsStorage.LoadOrder());
        }

        [Fact]
        public void New_exercise_is_added_selected_and_kept()
        {
            var dashboard = LaunchDashboard();

            // Returns after the new exercise is saved; the relaunch below finds the same id.
            Tap(dashboard.CreateNewExercise);

            var item = Assert.Single(dashboard.Items);
            Assert.Same(item, dashboard.SelectedExercise);
            Assert.True(item.IsEmpty);
            Assert.False(dashboard.NoExercises);
            Launch();
            Assert.Equal(item.ExerciseId, Assert.Single(ShowDashboard().Items).ExerciseId);
        }

        [Fact]
        public void Rename_is_kept()
        {
            var dashboard = LaunchDashboard();
            Tap(dashboard.CreateNewExercise);
            var item = dashboard.Items[0];

            // The new name is set on the item itself; UpdateExerciseDisplayNameAsync saves it,
            // leaves edit mode and clears the selection.
            Tap(() => dashboard.ShowExerciseEditDialog(item));
            Assert.True(dashboard.EditExerciseMode);
            item.ExerciseDisplayName = "Deadlift";
            Tap(dashboard.UpdateExerciseDisplayNameAsync);

            Assert.False(dashboard.EditExerciseMode);
            Assert.Null(dashboard.SelectedExercise);
            Launch();
            Assert.Equal("Deadlift", ShowDashboard().Items[0].ExerciseDisplayName);
        }

        [Fact]
        public void An_empty_exercise_is_removed_at_once()
        {
            var dashboard = LaunchDashboard();
            Tap(dashboard.CreateNewExercise);

            Tap(() => dashboard.ShowExerciseEditDialog(dashboard.Items[0]));
            // With no workouts, removal skips confirmation: no dialog line is printed and storage
            // ends empty.
            Tap(dashboard.RemoveExerciseAsync);

            Assert.Empty(dashboard.Items);
            Assert.True(dashboard.NoExercises);
            Assert.DoesNotContain("dialog:", Printed.ToString());
            Assert.Empty(LoadAll());
        }

        [Fact]
        public void An_exercise_with_workouts_is_removed_only_on_confirmation()
        {
            Launch();
            Seed("Squat", Log(DateTime.Now.AddDays(-1), (100, 5), (110, 3)));
            var dashboard = ShowDashboard();
            Tap(() => dashboard.ShowExerciseEditDialog(dashboard.Items[0]));

            // ChosenLabel picks the command the dialog invokes; Cancel has no handler, so the
            // exercise stays on screen and in storage.
            MessageDialog.ChosenLabel = "Cancel";
            Tap(dashboard.RemoveExerciseAsync);
            Assert.Contains("Do you really want to remove the exercise?", Printed.ToString());
            Assert.Single(dashboard.Items);
            Assert.Single(LoadAll());

            MessageDialog.ChosenLabel = "Remove";
            // Remove deletes the exercise, its item and every stored set log.
            Tap(dashboard.RemoveExerciseAsync);
            Assert.Empty(LoadAll());
            Assert.Empty(dashboard.Items);
            Tap(async () => Assert.Empty(await IoC.Get<RepStorage>().SetLogRepo.GetAll()));
        }

        [Fact]
        public void Reorder_is_kept_across_launches()
        {
            Launch();
            Seed("Squat");
            Seed("Row");
            var dashboard = ShowDashboard();
            var names = dashboard.Items.Select(x => x.ExerciseDisplayName).Reverse().ToList();

            // A move inside the items collection is enough to save the order; with two items it
            // swaps them, which matches the reversed names.
            Tap(() => dashboard.Items.Move(0, 1));

            Launch();
            Assert.Equal(names, ShowDashboard().Items.Select(x => x.ExerciseDisplayName));
        }

        [Fact]
        public void Open_shows_the_exercise_and_coming_back_refreshes_its_item()
        {
            Launch();
            Seed("Squat");
            var dashboard = ShowDashboard();
            var item = dashboard.Items[0];

            // Saving a set of 50 on the details screen and going back must return to the same
            // dashboard instance.
            Tap(() => dashboard.NavigateToExerciseDetails(item));
            var exercise = Shown<ExerciseViewModel>();
            Assert.Equal("Squat", exercise.ExerciseDisplayName);
            Tap(() => exercise.SaveSetLog(50, 10));
            Tap(exercise.GoToDashboard);

            Assert.Same(dashboard, Shown<DashboardViewModel>());
            // The same item object is refreshed: weight and best become 50, it is no longer empty,
            // and today's new best shows the cup.
            Assert.Equal((50.0, 50.0, false, true), (item.Weight, item.MaxWeight, item.IsEmpty, item.IsCupDisplayed));
        }

        [Fact]
        public void Backup_mails_every_exercise_workout_and_set_as_DB_xml()
        {
            Launch();
            Seed("Squat", Log(DateTime.Now.AddDays(-1), (100, 5)), Log(DateTime.Now, (105, 3)));
            Seed("Row");
            var dashboard = ShowDashboard();

            Tap(dashboard.SendDbToEmail);

            // The backup lands as a single folder under outbox, holding message.txt, which starts
            // with the recipient, and DB.xml.
            var mail = Assert.Single(Directory.GetDirectories(Path.Combine(Folder, "outbox")));
            Assert.StartsWith("To: support@mail.example", File.ReadAllText(Path.Combine(mail, "message.txt")));
            var root = XDocument.Load(Path.Combine(mail, "DB.xml")).Root;
            // Exercises keep their seeding order in the XML; set values are sorted because the
            // order of workouts is not asserted.
            Assert.Equal(new[] { "Squat", "Row" }, root.Elements("exercise").Select(x => (string)x.Attribute("name")));
            var sets = root.Descendants("exLog").Select(x => (string)x.Element("exSet").Attribute("weight") + "x" + (string)x.Element("exSet").Attribute("reps"));
            Assert.Equal(new[] { "100x5", "105x3" }, sets.OrderBy(x => x));
        }

        [Fact]
        public void Rate_prompt_asks_at_the_set_count_again_after_later_and_never_after_rating()
        {
            Directory.CreateDirectory(Folder);
            // The count is preset so that the first dashboard showing doesn't ask and the second
            // one does.
            GYMSettingsStorage.LaunchCountForRate = 2;
            LaunchDashboard();
            Assert.DoesNotContain("Rate GYM Guru", Printed.ToString());

            MessageDialog.ChosenLabel = "Later";
            ShowDashboard();
            Assert.Contains("Rate GYM Guru", Printed.ToString());
            // Choosing Later is expected to store 42 as the count.
            Assert.Equal(42, GYMSettingsStorage.LaunchCountForRate);

            GYMSettingsStorage.LaunchCountForRate = 3;
            MessageDialog.ChosenLabel = "Rate Now";
            ShowDashboard();
            // Rate Now launches the store review address and marks the dialog as shown.
            Assert.Contains("address launched: ms-windows-store:reviewapp", Printed.ToString());
            Assert.True(GYMSettingsStorage.RateDialogIsShown);

            GYMSettingsStorage.LaunchCountForRate = 4;
            ShowDashboard();
            // After rating the prompt stays away, so its title is printed only twice in all.
            Assert.Equal(2, Regex.Matches(Printed.ToString(), "Rate GYM Guru").Count);
        }
    }
}
