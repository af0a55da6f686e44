/*
 * Models one exercise as a list of dated logs, each holding the sets performed. Record methods
 * take the maximum of per-log values from ExerciseLog. Lookups return ExerciseLog.GetEmpty()
 * instead of null when nothing matches. Removing a set first finds its owning log by set Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Extensions;
using Domain.Base;

namespace Domain
{
   public class Exercise : BaseEntity
   {
      public string DisplayName { get; set; }

      public List<ExerciseLog> ExerciseLogs { get; set; }

      public double GetRecordWeight()
      {
         if(ExerciseLogs.IsNullOrEmpty())
            return 0.0;

         // The record is the heaviest single set across all logs, and a log with no sets
         // contributes 0.
         return ExerciseLogs.Max(x => x.MaxWeight());
      }

      public ExerciseLog GetLastLog()
      {
         if(ExerciseLogs.IsNullOrEmpty())
            return ExerciseLog.GetEmpty();

         // Sorting by ascending date and taking the last item gives the most recent log.
         return ExerciseLogs.OrderBy(x => x.LogDate)
                            .LastOrDefault() ?? ExerciseLog.GetEmpty();
      }

      public ExerciseLog GetBeforeDate(DateTime date)
      {
         if(ExerciseLogs.IsNullOrEmpty())
            return ExerciseLog.GetEmpty();

         // The comparison is strict, so a log dated exactly at date is skipped.
         return ExerciseLogs.OrderByDescending(x => x.LogDate)
                            .FirstOrDefault(x => x.LogDate < date) ?? ExerciseLog.GetEmpty();
      }

      public ExerciseLog FindExerciseLogBySetLogId(Guid setLogId)
      {
         if(ExerciseLogs.IsNullOrEmpty())
            throw new ArgumentNullException("ExerciseLogs are empty");

         foreach (var exerciseLog in ExerciseLogs)
         {
            SetLog setLog = exerciseLog.Sets.FirstOrDefault(x => x.Id == setLogId);
            if(setLog != null)
               return exerciseLog;
         }
         // Reached when no log holds the Id, so Remove throws for a set that is not in any log.
         throw new ArgumentOutOfRangeException();
      }

      public void Remove(SetLog setLog)
      {
         ExerciseLog exerciseLog = FindExerciseLogBySetLogId(setLog.Id);
         // SetLog does not override Equals, so only the stored instance itself is removed.
         exerciseLog.Sets.Remove(setLog);
      }

      public double GetRecordVolume()
      {
         if (ExerciseLogs.IsNullOrEmpty())
            return 0;

         return ExerciseLogs.Max(x => x.GetVolume());
      }

      public List<SetLog> GetAllSets()
      {
         var sets = new List<SetLog>();
         if (!ExerciseLogs.IsNullOrEmpty())
         {
            foreach (ExerciseLog exerciseLog in ExerciseLogs)
            {
               if(!exerciseLog.Sets.IsNullOrEmpty())
                  sets.AddRange(exerciseLog.Sets);
            }
         }
         return sets;
      }
   }
}
