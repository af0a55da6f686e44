/*
 * Base for stored rows: a Guid primary key, empty until saved.
 */
using SQLite;
using System;

namespace Storage.DbEntities.Base
{
	public class BaseDbEntity
	{
		public BaseDbEntity()
		{
			Id = Guid.Empty;
		}

		[PrimaryKey]
		public Guid Id { get; set; }
	}
}
