/*
 * Stored set row with end time, repetitions and weight, linked by Guid to an exercise log.
 */
using Storage.DbEntities.Base;
using System;

namespace Storage.DbEntities
{
	public class SetLogDbEntity : BaseDbEntity
	{
		public DateTime EndDateTime { get; set; }

		public int Repetitions { get; set; }

		public double Weight { get; set; }

		public Guid FK_ExerciseLogId { get; set; }
	}
}
