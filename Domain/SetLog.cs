/*
 * A single set with its reps, weight and end time; GetEmpty gives a zero-valued set.
 */
using System;
using Domain.Base;

namespace Domain
{
   public class SetLog : BaseEntity
   {
      public DateTime EndDateTime { get; set; }

      public int Repetitions { get; set; }

      public double Weight { get; set; }

      public static SetLog GetEmpty()
      {
         return new SetLog()
         {
            Repetitions = 0,
            Weight = 0
         };
      }

      public double GetTotal()
      {
         // For example, 8 reps at 50 gives 400.
         return this.Repetitions * this.Weight;
      }
   }
}
