/*
 * Checks the rules below the exercise screen without launching the app. It covers Exercise and
 * ExerciseLog calculations on hand-built logs, the bar and date chart item sources, and the
 * private reps label formatter reached by reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Common.UI.Controls.Utils;
using Domain;
using GYMm.UI.ViewModels;
using Xunit;

namespace GYMm.Tests
{
    /// <summary>The rules the exercise screen rests on: domain, chart item sources, reps labels.</summary>
    public class RuleTests
    {
        /// <summary>
        /// Each set ends minutesAgo minutes before now and gets a fresh id; LogDate is set apart
        /// from those end times.
        /// </summary>
        private static ExerciseLog Log(DateTime date, params (double weight, int reps, int minutesAgo)[] sets)
        {
            return new ExerciseLog
            {
                Id = Guid.NewGuid(),
                LogDate = date,
                Sets = sets.Select(x => new SetLog { Id = Guid.NewGuid(), Weight = x.weight, Repetitions = x.reps, EndDateTime = DateTime.Now.AddMinutes(-x.minutesAgo) }).ToList()
            };
        }

        [Fact]
        public void Exercise_records_volume_last_log_and_log_before_a_date()
        {
            var old = Log(DateTime.Now.AddDays(-9), (100, 2, 0));
            var last = Log(DateTime.Now.AddDays(-1), (90, 5, 0), (2.5, 3, 0));
            var middle = Log(DateTime.Now.AddDays(-5), (80, 5, 0));
            var exercise = new Exercise { ExerciseLogs = new List<ExerciseLog> { old, last, middle } };

            // Record weight 100 comes from the oldest log. The last log's volume, 90×5 + 2.5×3 =
            // 457.5, comes out whole as 457, which is also the record over 200 and 400.
            Assert.Equal((100.0, 457), (exercise.GetRecordWeight(), last.GetVolume()));
            Assert.Equal(457, exercise.GetRecordVolume());
            // The logs are listed out of date order, so the picks go by LogDate, not by position.
            // Before the last log comes middle; before old there is only an empty log with
            // Guid.Empty.
            Assert.Same(last, exercise.GetLastLog());
            Assert.Same(middle, exercise.GetBeforeDate(last.LogDate));
            Assert.Equal(Guid.Empty, exercise.GetBeforeDate(old.LogDate).Id);
            Assert.Equal(4, exercise.GetAllSets().Count);

            var empty = new Exercise();
            // An exercise without logs yields zeros and empty logs rather than null.
            Assert.Equal((0.0, 0.0), (empty.GetRecordWeight(), empty.GetRecordVolume()));
            Assert.Equal((Guid.Empty, 0), (empty.GetLastLog().Id, empty.GetLastLog().Sets.Count));
            Assert.Empty(empty.GetBeforeDate(DateTime.Now).Sets);
            Assert.Empty(empty.GetAllSets());
        }

        [Fact]
        public void A_sets_log_is_found_removed_from_or_refused()
        {
            var first = Log(DateTime.Now.AddDays(-1), (50, 5, 0));
            var second = Log(DateTime.Now, (60, 5, 0), (65, 5, 0));
            var exercise = new Exercise { ExerciseLogs = new List<ExerciseLog> { first, second } };
            var set = second.Sets[1];

            Assert.Same(second, exercise.FindExerciseLogBySetLogId(set.Id));
            exercise.Remove(set);
            Assert.Single(second.Sets);

            // Once the set is gone, looking it up throws ArgumentOutOfRangeException; an exercise
            // with no logs throws ArgumentNullException instead.
            Assert.Throws<ArgumentOutOfRangeException>(() => exercise.FindExerciseLogBySetLogId(set.Id));
            Assert.Throws<ArgumentNullException>(() => new Exercise().FindExerciseLogBySetLogId(set.Id));
        }

        [Fact]
        public void A_workout_is_completed_once_its_last_set_is_older_than_the_interval()
        {
            var interval = Common.Utils.DateTimeHelper.MAX_EXERCISE_INTERVAL_IN_MINUTES;

            // Completion is judged by the newest set: one ended interval + 1 minutes ago completes
            // the workout. One ended interval − 1 minutes ago keeps it open, however old the first
            // set is, and a log without sets is not completed.
            Assert.True(Log(DateTime.Now, (50, 5, interval + 20), (50, 5, interval + 1)).IsCompleted());
            Assert.False(Log(DateTime.Now, (50, 5, interval + 20), (50, 5, interval - 1)).IsCompleted());
            Assert.False(Log(DateTime.Now).IsCompleted());
            Assert.InRange(Log(DateTime.Now, (50, 5, 12)).LastSetElapsedTime().TotalMinutes, 12, 12.1);
            Assert.Equal((0.0, 0), (ExerciseLog.GetEmpty().MaxWeight(), ExerciseLog.GetEmpty().GetVolume()));
        }

        [Fact]
        public void Bar_chart_sources_give_max_and_count_and_pad_the_shorter_list()
        {
            var ids = new[] { Guid.NewGuid(), Guid.NewGuid(), Guid.NewGuid() };
            var source = new DoubleBarChartItemsSource(
                new List<BarItem<double>> { new BarItem<double>(ids[0], 40), new BarItem<double>(ids[1], 45), new BarItem<double>(ids[2], 42.5) },
                new List<BarItem<double>> { new BarItem<double>(Guid.NewGuid(), 50) });

            // Max spans both lists (50 is in the back list), while Count is the longer list's
            // three.
            Assert.Equal((50.0, 3), (source.Max, source.Count));
            // ForEach walks by index and pads the shorter back list with items of value 0 and
            // Guid.Empty id; isLast is true only at the final index.
            var bars = source.ForEach<string>((res, front, back, i, isLast) => res.Add($"{front.Id == ids[i]} {front.Value}/{back.Value} {isLast}"));
            Assert.Equal(new[] { "True 40/50 False", "True 45/0 False", "True 42.5/0 True" }, bars);
            Assert.Equal(Guid.Empty, source.ForEach<Guid>((res, front, back, i, isLast) => res.Add(back.Id))[2]);

            // A null list counts as empty: the reps source takes its max and count from the back
            // list alone, and two nulls give zeros.
            var reps = new IntBarChartItemsSource(null, new List<BarItem<int>> { new BarItem<int>(Guid.Empty, 8), new BarItem<int>(Guid.Empty, 12) });
            Assert.Equal((12, 2), (reps.Max, reps.Count));
            var none = new DoubleBarChartItemsSource(null, null);
            Assert.Equal((0.0, 0), (none.Max, none.Count));
        }

        [Fact]
        public void Date_chart_source_gives_proportions_of_value_and_date()
        {
            var start = DateTime.Now.AddDays(-1);
            var source = new DateTimeChartItemsSource(new Dictionary<DateTime, double> { [start.AddHours(2)] = 80, [start] = 40 });

            Assert.Equal((80.0, start, start.AddHours(2)), (source.MaxValue, source.MinDate, source.MaxDate));
            // ValueProportion divides by the max value, 40 / 80 = 0.5; DateProportion places a
            // date between min and max, so one hour of two gives 0.5.
            Assert.Equal(0.5, source.ValueProportion(40, 1));
            Assert.Equal(new[] { 0.0, 0.5, 1.0 }, new[] { 0, 1, 2 }.Select(x => source.DateProportion(start.AddHours(x))));

            var single = new DateTimeChartItemsSource(new Dictionary<DateTime, double> { [start] = 40 });
            // With one date or none there is no span to divide by, and the second argument is
            // returned as it stands.
            Assert.Equal(-1, single.DateProportion(start, -1));
            var empty = new DateTimeChartItemsSource(new Dictionary<DateTime, double>());
            Assert.Equal((7.0, 9.0), (empty.DateProportion(start, 7), empty.ValueProportion(40, 9)));
        }

        [Theory]
        [InlineData(10, 8, false, "8|10")]
        [InlineData(10, 0, false, "10")]
        [InlineData(0, 8, false, "8")]
        [InlineData(0, 0, false, "--")]
        [InlineData(10, 8, true, "10")]
        public void Reps_labels_show_the_workout_before_and_the_selected_one(double value, double backValue, bool light, string label)
        {
            // RepsToString is private static, so it is found by reflection. The label puts the
            // earlier workout's reps first, drops a zero side, shows "--" when both are zero and
            // shows only the selected value in light mode.
            var repsToString = typeof(ExerciseViewModel).GetMethod("RepsToString", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal(label, repsToString.Invoke(null, new object[] { value, backValue, light }));
        }
    }
}
