/*
 * Stored log row with a date, linked to an exercise by Guid.
 */
using Storage.DbEntities.Base;
using System;

namespace Storage.DbEntities
{
	public class ExerciseLogDbEntity : BaseDbEntity
	{
		public DateTime LogDate { get; set; }

		public Guid FK_ExerciseId { get; set; }
	}
}
