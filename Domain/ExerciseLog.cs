/*
 * Holds one dated session of an exercise and derives its heaviest set, its volume and whether it
 * has finished from its sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Extensions;
using Common.Utils;
using Domain.Base;

namespace Domain
{
   public class ExerciseLog : BaseEntity
   {
      public DateTime LogDate { get; set; }

      public List<SetLog> Sets { get; set; }

      public double MaxWeight()
      {
         if(Sets.IsNullOrEmpty())
            return 0.0;

         return Sets.Max(x => x.Weight);
      }

      public static ExerciseLog GetEmpty()
      {
         return new ExerciseLog()
         {
            Sets = new List<SetLog>()
         };
      }

      public int GetVolume()
      {
         if (Sets.IsNullOrEmpty())
            return 0;

         // The sum is truncated to int, e.g. one set of 3 reps at 33.3 gives 99.9, returned as 99.
         return (int) Sets.Sum(x => x.Weight*x.Repetitions);
      }

      public bool IsCompleted()
      {
         // Completed once the newest set ended longer ago than the interval; with no sets the
         // elapsed time is zero.
         return this.LastSetElapsedTime().TotalMinutes > DateTimeHelper.MAX_EXERCISE_INTERVAL_IN_MINUTES;
      }

      public TimeSpan LastSetElapsedTime()
      {
         if (Sets.IsNullOrEmpty())
            return TimeSpan.FromMinutes(0);

         var lastTime = Sets.Max(x => x.EndDateTime);
         return DateTimeHelper.Now - lastTime;
      }
   }
}
