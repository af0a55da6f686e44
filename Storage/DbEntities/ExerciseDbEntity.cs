/*
 * Stored exercise row holding a display name plus the inherited key.
 */
using Storage.DbEntities.Base;

namespace Storage.DbEntities
{
	public class ExerciseDbEntity : BaseDbEntity
	{
		public string DisplayName { get; set; }
	}
}
