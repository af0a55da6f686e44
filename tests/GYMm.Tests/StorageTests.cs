/*
 * Exercises GymModel over a RepStorage database: refused sets, cascading removals and the lookup
 * summaries. xUnit builds a new instance per test, so each test gets its own storage and model.
 * SeedAsync creates the tables before saving the Bench exercise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Models;
using Storage.Repositories.Base;
using Xunit;

namespace GYMm.Tests
{
    /// <summary>The storage rules the app rests on, through GymModel over a real database file.</summary>
    public class StorageTests : AppTest
    {
        private readonly RepStorage _storage = new RepStorage();
        private readonly GymModel _model;

        public StorageTests()
        {
            _model = new GymModel(_storage);
        }

        private async Task<Exercise> SeedAsync(params ExerciseLog[] logs)
        {
            await _storage.CreateTables();
            var exercise = new Exercise { DisplayName = "Bench", ExerciseLogs = logs.ToList() };
            await _model.SaveExerciseAsync(exercise);
            return exercise;
        }

        [Theory]
        [InlineData(0, 5)]
        [InlineData(50, 0)]
        public async Task A_set_without_weight_or_repetitions_is_refused(double weight, int reps)
        {
            var exercise = await SeedAsync(Log(DateTime.Now, (50, 5)));

            // Zero weight or zero reps makes SaveSetLogAsync throw, and a reload shows the log
            // still holds only its one set.
            await Assert.ThrowsAsync<ArgumentOutOfRangeException>(() =>
                _model.SaveSetLogAsync(exercise.ExerciseLogs[0].Id, new SetLog { Weight = weight, Repetitions = reps }));

            Assert.Single((await _model.LoadExerciseByIdAsync(exercise.Id)).GetAllSets());
        }

        [Fact]
        public async Task Removing_the_last_set_of_a_workout_removes_the_workout()
        {
            var exercise = await SeedAsync(Log(DateTime.Now, (50, 5), (55, 5)));
            var sets = exercise.ExerciseLogs[0].Sets;

            // The first removal leaves one set and keeps the workout; removing the second empties
            // it, and the workout goes too.
            await _model.RemoveSetLogAsync(sets[0]);
            Assert.Single(await _model.GetExerciseLogsAsync(exercise.Id));

            await _model.RemoveSetLogAsync(sets[1]);
            Assert.Empty(await _model.GetExerciseLogsAsync(exercise.Id));
        }

        [Fact]
        public async Task Lookups_give_the_last_workouts_max_weight_and_the_record_weight()
        {
            var last = DateTime.Now.AddDays(-1);
            var exercise = await SeedAsync(Log(DateTime.Now.AddDays(-5), (100, 3)), Log(last, (80, 8), (90, 5)));

            // The list lookup and the by-id lookup must agree. MaxWeight 90 is the last workout's
            // heaviest set, RecordWeight 100 comes from the older workout, and Date is the last
            // workout's date.
            var lookups = new List<ExerciseLookup> { (await _model.LoadAllLookupsAsync()).Single(), await _model.LoadLookupAsync(exercise.Id) };

            Assert.All(lookups, lookup =>
            {
                Assert.Equal("Bench", lookup.DisplayName);
                Assert.Equal(90, lookup.MaxWeight);
                Assert.Equal(100, lookup.RecordWeight);
                Assert.Equal(last, lookup.Date);
            });
        }

        [Fact]
        public async Task Removing_an_exercise_removes_its_workouts_and_sets()
        {
            var exercise = await SeedAsync(Log(DateTime.Now.AddDays(-2), (60, 5)), Log(DateTime.Now, (70, 5), (75, 3)));

            await _model.RemoveExerciseAsync(exercise.Id);

            // The repositories are queried directly, so no workout or set row may outlive the
            // removed exercise.
            Assert.Empty(await _model.LoadAllAsync());
            Assert.Empty(await _storage.ExerciseLogRepo.GetAll());
            Assert.Empty(await _storage.SetLogRepo.GetAll());
        }
    }
}
