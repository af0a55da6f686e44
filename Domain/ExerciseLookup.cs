/*
 * Flat summary row pairing an exercise with a weight, its record and a date.
 */
using System;

namespace Domain
{
   public class ExerciseLookup
   {
      public Guid ExerciseId { get; set; }
      public string DisplayName { get; set; }
      public double MaxWeight { get; set; }
      public double RecordWeight { get; set; }
      public DateTime Date { get; set; }
   }
}
