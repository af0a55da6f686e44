/*
 * Converts exercises, their logs and their sets between the domain objects and three repositories,
 * where a log points to its exercise by FK_ExerciseId and a set points to its log by
 * FK_ExerciseLogId. Reads either load whole tables and join them in memory, or query one exercise
 * and its children. Lookups reduce an exercise to its latest log date, its heaviest set ever and
 * its heaviest set in the latest session. Saves go top-down, copying each saved entity's Id back
 * onto the domain object so the children saved next carry it as their foreign key. Removals go
 * bottom-up.
 */
using Storage.DbEntities;
using System;
using System.Collections.Generic;
using Common.Extensions;
using System.Linq;
using System.Threading.Tasks;
using Domain;
using Storage.Repositories;

namespace Storage.Accessors
{
    public class ExerciseAccessor
    {
        private ExerciseRep _exerciseRep;
        private ExerciseLogRep _exerciseLogRep;
        private SetLogRep _setLogRep;

        public ExerciseAccessor(ExerciseRep exerciseRep, ExerciseLogRep exerciseLogRep, SetLogRep setLogRep)
        {
            _exerciseRep = exerciseRep;
            _exerciseLogRep = exerciseLogRep;
            _setLogRep = setLogRep;
        }

        /// <summary>
        /// Clears the repositories one after another; if one call throws, the repositories after it
        /// are left as they were.
        /// </summary>
        public async Task Clear()
        {
            await _exerciseRep.Clear();
            await _exerciseLogRep.Clear();
            await _setLogRep.Clear();
        }

        /// <summary>
        /// Builds the summary for one exercise with three queries: the exercise, its logs, and the
        /// sets of all those logs.
        /// </summary>
        public async Task<ExerciseLookup> GetExerciseLookup(Guid exerciseId)
        {
            var dbExercise = await _exerciseRep.GetByIdAsync(exerciseId);
            // Sorting ascending by LogDate makes the last entry the newest log; OrderBy is stable,
            // so logs sharing a date keep repository order.
            var dbExerciseLogs = (await _exerciseLogRep.GetByExerciseId(exerciseId)).OrderBy(x => x.LogDate).ToList();
            // Sorting ascending by Weight makes the last set the heaviest, which becomes
            // RecordWeight across all sessions.
            var dbSetLogs = (await _setLogRep.GetByExerciseLogIds(dbExerciseLogs.Select(x => x.Id))).OrderBy(x => x.Weight).ToList();
            // Return is given a blank ExerciseLogDbEntity as its fallback, so Date and the id
            // match below read from that blank entity in that case.
            var lastExerciseLog = dbExerciseLogs.Return(x => x.LastOrDefault(), new ExerciseLogDbEntity());
            // MaxWeight looks only at sets of the newest log, while RecordWeight looks at all
            // sets; with day 1 sets of 50 and 60 and day 2 a set of 55, Date is day 2,
            // RecordWeight 60 and MaxWeight 55.
            return new ExerciseLookup
            {
                Date = lastExerciseLog.LogDate,
                DisplayName = dbExercise.Return(x => x.DisplayName, null),
                ExerciseId = exerciseId,
                RecordWeight = dbSetLogs.With(x => x.LastOrDefault()).Return(x => x.Weight, 0),
                MaxWeight = dbSetLogs.With(x => x.Where(y => y.FK_ExerciseLogId == lastExerciseLog.Id)).With(x => x.OrderBy(y => y.Weight)).Return(x => x.Any() ? x.Last().Weight : 0, 0)
            };
        }

        /// <summary>
        /// Computes the same summary for every exercise from three full table loads, avoiding one
        /// query set per exercise.
        /// </summary>
        public async Task<List<ExerciseLookup>> GetExerciseLookups()
        {
            var dbExercises = await _exerciseRep.GetAll();
            var dbExerciseLogs = await _exerciseLogRep.GetAll();
            var dbSetLogs = await _setLogRep.GetAll();

            // Both joins are inner joins, so a log with no sets produces no rows and an exercise
            // whose logs have no sets is absent from the lookup.
            var joined = (from dbExercise in dbExercises
                          join dbExerciseLog in dbExerciseLogs
                          on dbExercise.Id equals dbExerciseLog.FK_ExerciseId
                          select new
                          {
                              ExerciseId = dbExercise.Id,
                              ExerciseDisplayName = dbExercise.DisplayName,
                              ExerciseLogId = dbExerciseLog.Id,
                              ExerciseLogDate = dbExerciseLog.LogDate
                          } into x
                          join dbSetLog in dbSetLogs
                          on x.ExerciseLogId equals dbSetLog.FK_ExerciseLogId 
                          select new
                          {
                              x.ExerciseId,
                              x.ExerciseDisplayName,
                              x.ExerciseLogDate,
                              dbSetLog.Repetitions,
                              dbSetLog.Weight,
                              dbSetLog.EndDateTime
                          }).ToLookup(x => x.ExerciseId);

            return dbExercises.Select(
                dbExercise =>
                {
                    // Exercises with no sets in any log get only id and name; Date and both
                    // weights keep their defaults.
                    if (!joined.Contains(dbExercise.Id))
                    {
                        return new ExerciseLookup
                        {
                            ExerciseId = dbExercise.Id,
                            DisplayName = dbExercise.DisplayName
                        };
                    }
                    // The newest date is taken only among logs that have sets, so a newer empty
                    // log is ignored here, unlike in GetExerciseLookup; rows from several logs
                    // with that same date are pooled for maxWeight.
                    var lastLogDate = joined[dbExercise.Id].Max(x => x.ExerciseLogDate);
                    var maxWeight = joined[dbExercise.Id].Where(x => x.ExerciseLogDate == lastLogDate)
                        .Max(x => x.Weight);
                    var result = new ExerciseLookup
                    {
                        DisplayName = dbExercise.DisplayName,
                        ExerciseId = dbExercise.Id,
                        Date = lastLogDate,
                        RecordWeight = joined[dbExercise.Id].Max(x => x.Weight),
                        MaxWeight = maxWeight
                    };
					return result;
                }
            ).ToList();
        }

        /// <summary>
        /// Loads every table once and builds the full exercise, log and set tree in memory.
        /// </summary>
        public async Task<List<Exercise>> GetAll()
        {
            var dbExercises = await _exerciseRep.GetAll();
            var dbExerciseLogs = await _exerciseLogRep.GetAll();
            var dbSetLogs = await _setLogRep.GetAll();

            return FromDb(dbExercises, dbExerciseLogs, dbSetLogs);
        }

        static List<Exercise> FromDb(List<ExerciseDbEntity> dbExercises, List<ExerciseLogDbEntity> dbExerciseLogs, List<SetLogDbEntity> dbSetLogs)
        {
            // Grouping by foreign key lets each exercise and log find its children without
            // repeated scans; an ILookup returns an empty sequence for a missing key, so childless
            // exercises and logs get empty lists.
            ILookup<Guid, ExerciseLogDbEntity> groupedDbExerciseLogs = dbExerciseLogs.ToLookup(x => x.FK_ExerciseId);
            ILookup<Guid, SetLogDbEntity> groupedDbSetLogs = dbSetLogs.ToLookup(x => x.FK_ExerciseLogId);

            // Only logs whose FK_ExerciseId matches a loaded exercise, and sets whose
            // FK_ExerciseLogId matches a loaded log, end up in the result.
            var exercises = dbExercises.Select(
                    dbExercise => new Exercise()
                {
                    Id = dbExercise.Id,
                    DisplayName = dbExercise.DisplayName,
                    ExerciseLogs = groupedDbExerciseLogs[dbExercise.Id].Select(dbExerciseLog => ExerciseLogFromDbEntity(dbExerciseLog, groupedDbSetLogs[dbExerciseLog.Id]))
                        .ToList()
                }
            ).ToList();
            return exercises;
        }

        /// <summary>
        /// Does not filter the given sets by log id; callers must pass only the sets belonging to
        /// this log.
        /// </summary>
        static ExerciseLog ExerciseLogFromDbEntity(ExerciseLogDbEntity dbExerciseLog, IEnumerable<SetLogDbEntity> dbSetLogs)
        {
            return new ExerciseLog
            {
                Id = dbExerciseLog.Id,
                LogDate = dbExerciseLog.LogDate,
                Sets = dbSetLogs.Return(x => x.Select(y => SetLogFromDbEntity(y)).ToList(), new List<SetLog>())
            };
        }

        static SetLog SetLogFromDbEntity(SetLogDbEntity dbSetLog)
        {
            return new SetLog
            {
                Id = dbSetLog.Id,
                EndDateTime = dbSetLog.EndDateTime,
                Repetitions = dbSetLog.Repetitions,
                Weight = dbSetLog.Weight
            };
        }

        /// <summary>
        /// Saves exercises one at a time in order; a null collection does nothing, and an exception
        /// stops the exercises after it from being saved.
        /// </summary>
        public async Task SaveAll(IEnumerable<Exercise> exercises)
        {
            if (exercises != null)
            {
                foreach (Exercise exercise in exercises)
                {
                    await SaveExerciseAsync(exercise);
                }
            }
        }

        public async Task SaveExerciseAsync(Exercise exercise)
        {
            if (exercise != null)
            {
                exercise.GetLastLog();
                var dbExercise = new ExerciseDbEntity { Id = exercise.Id, DisplayName = exercise.DisplayName };
                await _exerciseRep.SaveAsync(dbExercise);
                // Copying the Id back after the save makes the logs saved next reference the
                // stored exercise.
                exercise.Id = dbExercise.Id;
                await SaveExerciseLogsAsync(exercise);
            }
        }

        public async Task SaveExerciseLogsAsync(Exercise exercise)
        {
            if (exercise != null && exercise.ExerciseLogs != null)
            {
                foreach (ExerciseLog exerciseLog in exercise.ExerciseLogs)
                {
                    // The exercise was saved just before this runs, which satisfies the existence
                    // check in SaveExerciseLogAsync.
                    await SaveExerciseLogAsync(exercise.Id, exerciseLog);
                }
            }
        }

        public async Task SaveExerciseLogAsync(Guid exerciseId, ExerciseLog exerciseLog)
        {
            if (exerciseLog != null)
            {
                var exists = await _exerciseRep.Exists(exerciseId);
                // An empty id or an exercise not yet stored is rejected before anything is
                // written, so an exercise must be saved before its logs.
                if (exerciseId == Guid.Empty || !exists)
                {
                    throw new ArgumentNullException("Exercise with selected id doesn't exists");
                }
                var dbExerciseLog = new ExerciseLogDbEntity
                {
                    Id = exerciseLog.Id,
                    LogDate = exerciseLog.LogDate,
                    FK_ExerciseId = exerciseId
                };
                await _exerciseLogRep.SaveAsync(dbExerciseLog);
                // The log's stored Id is copied back so its sets are saved against it.
                exerciseLog.Id = dbExerciseLog.Id;
                await SaveSetLogsAsync(exerciseLog);
            }
        }

        public async Task SaveSetLogsAsync(ExerciseLog exerciseLog)
        {
            if (exerciseLog != null && exerciseLog.Sets != null)
            {
                foreach (SetLog setLog in exerciseLog.Sets)
                {
			             await	SaveSetLogAsync(exerciseLog.Id, setLog);
                }
            }
        }

        public async Task SaveSetLogAsync(Guid exerciseLogId, SetLog setLog)
        {
            if(setLog != null)
            {
                // A set with weight below 0.01 or with zero repetitions is rejected before any
                // storage call; a weight of 0.005 throws here.
                if(setLog.Weight < 0.01 || setLog.Repetitions == 0)
                {
                    throw new ArgumentOutOfRangeException("setLog is empty");
                }
                // The parent log must already be stored, so logs are saved before their sets.
                var exerciseLog = await _exerciseLogRep.GetByIdAsync(exerciseLogId);
                if (exerciseLog == null)
                {
                    throw new ArgumentNullException("ExerciseLog with selected id doesn't exists");
                }
                var dbSetLog = new SetLogDbEntity
                {
                    Id = setLog.Id,
                    FK_ExerciseLogId = exerciseLogId,
                    Repetitions = setLog.Repetitions,
                    EndDateTime = setLog.EndDateTime,
                    Weight = setLog.Weight
                };
                await _setLogRep.SaveAsync(dbSetLog);
                setLog.Id = dbSetLog.Id;
            }
        }

        /// <summary>
        /// Deletes one set and, when that leaves its log with no sets, deletes the log as well; an
        /// unknown set id does nothing.
        /// </summary>
        public async Task RemoveSetLogAsync(Guid setLogId)
        {
            var dbSetLog = await _setLogRep.GetByIdAsync(setLogId);
            if (dbSetLog != null)
            {
                await _setLogRep.DeleteById(setLogId);
                // The parent log is read through the deleted set's FK_ExerciseLogId, which is why
                // the set is fetched before deletion.
                var dbExerciseLog = await _exerciseLogRep.GetByIdAsync(dbSetLog.FK_ExerciseLogId);
                var dbSetLogs = await _setLogRep.GetByExerciseLogId(dbExerciseLog.Id);
                if (dbSetLogs == null || dbSetLogs.Count == 0)
                {
                    await _exerciseLogRep.Remove(dbExerciseLog);
                }
            }
        }

        public async Task<bool> ExerciseExists(string exerciseDisplayName)
        {
            return await _exerciseRep.Exists(exerciseDisplayName);
        }

        public async Task<bool> ExerciseExists(Guid exerciseId)
        {
            return await _exerciseRep.Exists(exerciseId);
        }

        /// <summary>
        /// Throws ArgumentException for an exercise that is not stored, then runs one set query per
        /// log.
        /// </summary>
        public async Task<List<ExerciseLog>> GetExerciseLogsAsync(Guid exerciseId)
        {
            var exists = await _exerciseRep.Exists(exerciseId);

            if (!exists)
            {
                throw new ArgumentException();
            }

            var exerciseLogs = new List<ExerciseLog>();

            var dbExerciseLogs = await _exerciseLogRep.GetByExerciseId(exerciseId);

            foreach (var dbExerciseLog in dbExerciseLogs)
            {
                var dbSetLogs = await _setLogRep.GetByExerciseLogId(dbExerciseLog.Id);
                var exerciseLog = ExerciseLogFromDbEntity(dbExerciseLog,dbSetLogs);
                exerciseLogs.Add(exerciseLog);
            }

            return exerciseLogs;
        }

		public async Task<Exercise> GetExerciseByIdAsync(Guid exerciseId)
		{
            var dbExercise = await _exerciseRep.GetByIdAsync(exerciseId);
            var dbExerciseLogs = await _exerciseLogRep.GetByExerciseId(exerciseId);
            // One query fetches the sets of all logs; they are split per log in memory below.
            var dbSetLogs = await _setLogRep.GetByExerciseLogIds(dbExerciseLogs.Select(x => x.Id));

            var exercise = new Exercise
            {
                DisplayName = dbExercise.DisplayName,
                Id = dbExercise.Id,
                ExerciseLogs = new List<ExerciseLog>()
            };
            foreach (ExerciseLogDbEntity dbExerciseLog in dbExerciseLogs)
            {
                // Filtering by FK_ExerciseLogId is needed because ExerciseLogFromDbEntity keeps
                // every set it is given.
                var exerciseLog = ExerciseLogFromDbEntity(dbExerciseLog, dbSetLogs.With(x => x.Where(y => y.FK_ExerciseLogId == dbExerciseLog.Id)));
                exercise.ExerciseLogs.Add(exerciseLog);
            }

            return exercise;
        }

		/// <summary>
		/// Removes the sets of each log first, then the logs, then the exercise itself, so no log
		/// or set is left pointing at a removed parent.
		/// </summary>
		public async Task RemoveExerciseAsync(Guid exerciseId)
		{
            var dbExerciseLogs = await _exerciseLogRep.GetByExerciseId(exerciseId);
            foreach (ExerciseLogDbEntity dbExerciseLog in dbExerciseLogs)
            {
                var dbSetLogs = await _setLogRep.GetByExerciseLogId(dbExerciseLog.Id);

                await _setLogRep.RemoveAll(dbSetLogs);
            }

            await _exerciseLogRep.RemoveAll(dbExerciseLogs);

            await _exerciseRep.DeleteById(exerciseId);
        }

		public async Task UpdateExerciseDisplayNameAsync(Guid exerciseId, string displayName)
		{
            await _exerciseRep.UpdateDisplayNameAsync(exerciseId, displayName);
		}

        /// <summary>
        /// Finds the stored set to learn its log id, then reuses SaveSetLogAsync, so updates pass
        /// the same weight, repetition and log checks; an unknown set id does nothing.
        /// </summary>
        public async Task UpdateSetLogAsync(SetLog setLog)
        {
            var dbSetLog = await _setLogRep.GetByIdAsync(setLog.Id);
            if (dbSetLog != null)
            {
                await SaveSetLogAsync(dbSetLog.FK_ExerciseLogId, setLog);
            }
        }
    }
}
