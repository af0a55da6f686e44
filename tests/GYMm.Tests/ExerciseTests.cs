/*
 * Drives the exercise screen end to end through the app. Each test launches the app and seeds one
 * exercise named Bench with the given workouts. It then opens that exercise from the dashboard and
 * acts on the ExerciseViewModel through Tap. Checks cover the view model's properties, the printed
 * messages and what is stored. Sets reads back from storage rather than from the view model, so
 * the assertions prove that changes were persisted.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using GYMm.UI.ViewModels;
using Windows.UI.Popups;
using Xunit;

namespace GYMm.Tests
{
    public class ExerciseTests : AppTest
    {
        /// <summary>Launches, shows the dashboard and opens the one exercise (DashboardView.OnItemClicked).</summary>
        private static ExerciseViewModel Open(params ExerciseLog[] logs)
        {
            // The order matters: the app is launched and the exercise seeded before the dashboard
            // is shown, so its first item is the seeded exercise.
            Launch();
            Seed("Bench", logs);
            var dashboard = ShowDashboard();
            Tap(() => dashboard.NavigateToExerciseDetails(dashboard.Items[0]));
            return Shown<ExerciseViewModel>();
        }

        private static SetLog[] Sets()
        {
            // Single throws unless exactly one exercise is stored; the sets are ordered by end
            // time, so checks compare them in the order they were logged.
            return LoadAll().Single().GetAllSets().OrderBy(x => x.EndDateTime).ToArray();
        }

        [Fact]
        public void Shows_the_selected_workout_and_the_one_before()
        {
            var before = DateTime.Now.AddDays(-3);
            var last = DateTime.Now.AddDays(-1);
            var exercise = Open(Log(before, (100, 5), (90, 8)), Log(last, (80, 10), (85, 10), (70, 12)));

            // The selected workout gives volume 80×10 + 85×10 + 70×12 = 800 + 850 + 840 = 2490 and
            // max weight 85; the one before gives 100×5 + 90×8 = 1220 and 100.
            Assert.Equal((2490.0, 85.0, last), (exercise.Volume, exercise.Weight, exercise.PresentExerciseLogDateTime));
            Assert.Equal((1220, 100.0, before), (exercise.LastVolume, exercise.LastWeight, exercise.LastExerciseLogDateTime));
            // The 2490 volume record is the selected workout's own, but the 100 weight record
            // belongs to the older one, so only the volume flag is set.
            Assert.Equal((2490.0, 100.0, 2), (exercise.RecordVolume, exercise.RecordWeight, exercise.WorkoutsCount));
            Assert.Equal((true, false), (exercise.IsRecordVolumeWorkout, exercise.IsRecordWeightWorkout));
            Assert.Equal(new[] { 80.0, 85, 70 }, exercise.BarItems.FrontItems.Select(x => x.Value));
            Assert.Equal(new[] { 100.0, 90 }, exercise.BarItems.BackItems.Select(x => x.Value));
            // Each label puts the earlier workout's reps before the selected one's, so 5 and 10
            // give "5|10"; the third set has no earlier counterpart and shows only 12.
            Assert.Equal(new object[] { "5|10", "8|10", "12" }, exercise.AbscItems.Items);
            // One point per set, weight times reps, across both workouts oldest first: 100×5 = 500
            // up to 70×12 = 840.
            Assert.Equal(new[] { 500.0, 720, 800, 850, 840 }, exercise.VolumeHistory.Items);
            Assert.Equal(new[] { 80.0, 85, 70 }, exercise.WeightIntervals.Items.Values);
        }

        [Fact]
        public void Logged_sets_are_kept_in_the_current_workout()
        {
            var exercise = Open();
            Tap(exercise.ShowAddSetLogDialog);

            // Both saves land in one workout, 60×8 + 62.5×6 = 480 + 375 = 855, and saving closes
            // the dialog.
            Tap(() => exercise.SaveSetLog(60, 8));
            Tap(() => exercise.SaveSetLog(62.5, 6));

            Assert.False(exercise.IsSetLogMode);
            Assert.Equal((1, 855.0), (exercise.WorkoutsCount, exercise.Volume));
            Assert.Equal(new[] { 60, 62.5 }, Sets().Select(x => x.Weight));
        }

        [Fact]
        public void A_set_after_the_interval_starts_a_new_workout()
        {
            // The seeded workout lies one minute past the interval, so the new set opens a second
            // workout: 55×5 = 275 is current and 50×5 = 250 becomes the previous volume.
            var exercise = Open(Log(DateTime.Now.AddMinutes(-Common.Utils.DateTimeHelper.MAX_EXERCISE_INTERVAL_IN_MINUTES - 1), (50, 5)));

            Tap(() => exercise.SaveSetLog(55, 5));

            Assert.Equal((2, 275.0, 250), (exercise.WorkoutsCount, exercise.Volume, exercise.LastVolume));
        }

        /// <summary>
        /// Zero weight, zero reps and 300 × 20 are each refused: the message is printed, the dialog
        /// closes and nothing is stored.
        /// </summary>
        [Theory]
        [InlineData(0, 5)]
        [InlineData(50, 0)]
        [InlineData(300, 20)]
        public void Invalid_values_are_refused(double weight, int reps)
        {
            var exercise = Open();
            Tap(exercise.ShowAddSetLogDialog);

            Tap(() => exercise.SaveSetLog(weight, reps));

            Assert.Contains("Please provide valid values of weight and repetitions", Printed.ToString());
            Assert.False(exercise.IsSetLogMode);
            Assert.Empty(LoadAll().Single().ExerciseLogs);
        }

        [Fact]
        public void Sets_are_neither_logged_nor_removed_in_the_past()
        {
            var exercise = Open(Log(DateTime.Now.AddDays(-2), (50, 5)), Log(DateTime.Now.AddMinutes(-5), (60, 5)));
            Tap(exercise.GoToPrev);

            Tap(() => exercise.SaveSetLog(70, 5));
            Tap(exercise.RemoveSelectedSetLogAsync);

            // Splitting on the message and subtracting one counts its occurrences, so both refused
            // actions must have printed it.
            Assert.Equal(2, Printed.ToString().Split("You can't log sets in the past!").Length - 1);
            Assert.Equal(new[] { 50.0, 60 }, Sets().Select(x => x.Weight));
        }

        [Fact]
        public void A_tapped_set_is_edited()
        {
            var exercise = Open(Log(DateTime.Now.AddMinutes(-5), (50, 5), (55, 5)));
            var id = exercise.BarItems.FrontItems[0].Id;

            // Passing a set id opens the dialog prefilled with that set's values, and the next
            // save edits that set in place, keeping its id.
            Tap(() => exercise.ShowAddSetLogDialog(id));
            Assert.Equal((50.0, 5.0, true), (exercise.SelectedWeight, exercise.SelectedReps, exercise.IsSetLogMode));
            Tap(() => exercise.SaveSetLog(52.5, 6));

            Assert.Equal(new[] { "52.5x6", "55x5" }, Sets().Select(x => x.Weight + "x" + x.Repetitions));
            Assert.Equal(id, Sets()[0].Id);
        }

        [Fact]
        public void A_set_is_removed_on_confirmation_and_the_workout_goes_with_its_last_set()
        {
            var exercise = Open(Log(DateTime.Now.AddMinutes(-5), (50, 5), (55, 5)));
            Tap(() => exercise.ShowAddSetLogDialog(exercise.BarItems.FrontItems[0].Id));

            // The confirmation's answer is preset; with Cancel both sets must stay stored.
            MessageDialog.ChosenLabel = "Cancel";
            Tap(exercise.RemoveSelectedSetLogAsync);
            Assert.Contains("Do you really want to remove the exercise set log?", Printed.ToString());
            Assert.Equal(2, Sets().Length);

            MessageDialog.ChosenLabel = "Remove";
            Tap(exercise.RemoveSelectedSetLogAsync);
            Assert.Equal(new[] { 55.0 }, Sets().Select(x => x.Weight));

            // The remaining 55 set is now the first bar; removing it, with Remove still chosen,
            // also deletes its workout.
            Tap(() => exercise.ShowAddSetLogDialog(exercise.BarItems.FrontItems[0].Id));
            Tap(exercise.RemoveSelectedSetLogAsync);
            Assert.Equal(0, exercise.WorkoutsCount);
            Assert.Empty(LoadAll().Single().ExerciseLogs);
        }

        [Fact]
        public void Browsing_moves_between_workouts_within_bounds_and_not_while_the_set_dialog_is_open()
        {
            var dates = new[] { -3, -2, -1 }.Select(x => DateTime.Now.AddDays(x)).ToArray();
            var exercise = Open(dates.Select(x => Log(x, (50, 5))).ToArray());

            // Index 0 is the newest workout, selected on open. Stepping next from there stays at
            // 0, and three steps back stop at 2, the oldest.
            Tap(exercise.GoToNext);
            Assert.Equal(0, exercise.SelectedExerciseLogIndex);
            Tap(exercise.GoToPrev);
            Tap(exercise.GoToPrev);
            Tap(exercise.GoToPrev);
            Assert.Equal((2, dates[0]), (exercise.SelectedExerciseLogIndex, exercise.PresentExerciseLogDateTime));

            // While the set dialog is open, browsing is ignored; after hiding it, next moves from
            // the oldest workout to the middle one.
            Tap(exercise.ShowAddSetLogDialog);
            Tap(exercise.GoToNext);
            Assert.Equal(2, exercise.SelectedExerciseLogIndex);
            Tap(exercise.HideAddSetLogDialog);
            Tap(exercise.GoToNext);
            Assert.Equal((1, dates[1]), (exercise.SelectedExerciseLogIndex, exercise.PresentExerciseLogDateTime));
        }

        [Fact]
        public void Rest_timer_follows_the_time_since_the_last_set()
        {
            var exercise = Open(Log(DateTime.Now.AddMinutes(-10), (50, 5)));

            // After a short wait, the elapsed time, counted from the set ten minutes ago, must lie
            // between 10 and 11 minutes.
            Tap(() => Task.Delay(300));

            Assert.InRange(exercise.TimeElapsed.TotalMinutes, 10, 11);
        }
    }
}
