/*
 * Generic repository for one entity type over a shared SQLite async connection, using the type's
 * class name as the table name. SaveAsync inserts or updates depending on whether Id is still
 * Guid.Empty, while InsertAsync always assigns a new Guid. Exists goes through GetByIdAsync, so an
 * empty Guid reports false without querying.
 */
using Common;
using Storage.DbEntities.Base;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Storage.Repositories.Base
{
	public abstract class BaseRep<TDbEntity> : IRep
		where TDbEntity : BaseDbEntity, new()
	{
		protected SQLiteAsyncConnection _connection;

		public BaseRep(SQLiteAsyncConnection connection)
		{
			_connection = connection;
		}

		public string TableName
		{
			get { return typeof(TDbEntity).Name; }
		}

		public async Task Remove(TDbEntity dbEntity)
		{
			await _connection.DeleteAsync(dbEntity);
		}

		public async Task RemoveAll(IEnumerable<TDbEntity> dbEntities)
		{
			foreach (var dbEntity in dbEntities) await _connection.DeleteAsync(dbEntity);
		}

		public Type TableType
		{
			get { return typeof(TDbEntity); }
		}

		public virtual async Task UpdateAsync(TDbEntity dbEntity)
		{
			await _connection.UpdateAsync(dbEntity);
		}

		public virtual async Task SaveAsync(TDbEntity dbEntity)
		{
			// An empty Id marks a row that was never saved; any other Id goes to UpdateAsync, even
			// when no row with that Id exists yet.
			if (dbEntity.Id == Guid.Empty)
			{
				dbEntity.Id = Guid.NewGuid();
				await _connection.InsertAsync(dbEntity);
			}
			else
			{
				await _connection.UpdateAsync(dbEntity);
			}
		}

		public virtual async Task<bool> Exists(Guid id)
		{
			TDbEntity retrieved = await GetByIdAsync(id);

			return retrieved != null;
		}

		public virtual async Task InsertAsync(TDbEntity dbEntity)
		{
			// Replaces any Id already set, so calling this on a saved entity adds a second row.
			dbEntity.Id = Guid.NewGuid();

			await _connection.InsertAsync(dbEntity);
		}

		public virtual async Task<TDbEntity> GetByIdAsync(Guid id)
		{
			if (id == Guid.Empty)
				return null;

			return await _connection.FindAsync<TDbEntity>(id);
		}

		public virtual async Task<List<TDbEntity>> GetAll()
		{
			return await this.Table().ToListAsync();
		}

		protected AsyncTableQuery<TDbEntity> Table()
		{
			return _connection.Table<TDbEntity>();
		}

		public async Task DeleteById(Guid id)
		{
			// The table name is taken from the entity type name, as in TableName, and the id is
			// bound as a parameter.
			var deleteQuery = $"Delete From {typeof(TDbEntity).Name} where Id = ?";

			await _connection.ExecuteAsync(deleteQuery, id);
		}

		public async Task Clear()
		{
			var deleteQuery = $"Delete From {typeof(TDbEntity).Name}";

			await _connection.ExecuteAsync(deleteQuery);
		}
	}
}
