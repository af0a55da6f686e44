/*
 * Finds exercises by display name and renames them by id, through the inherited connection.
 */
using System;
using System.Threading.Tasks;
using SQLite;
using Storage;
using Storage.Repositories.Base;
using Storage.DbEntities;

namespace Storage.Repositories
{
    public class ExerciseRep : BaseRep<ExerciseDbEntity>
    {
        public ExerciseRep(SQLiteAsyncConnection connection) : base(connection)
        {
        }

        public async Task<bool> Exists(string exerciseDisplayName)
        {
            var e = await GetByDisplayNameAsync(exerciseDisplayName);
            return e != null;
        }

        public virtual async Task<ExerciseDbEntity> GetByDisplayNameAsync(string displayName)
        {
            // A null or empty name skips the query and returns null, so Exists reports false for
            // it.
            if (string.IsNullOrEmpty(displayName))
                return null;

            // FindAsync gives the first matching row, or null when none match.
            var e = await _connection.FindAsync<ExerciseDbEntity>(x => x.DisplayName == displayName);
            return e;
        }

        public async Task UpdateDisplayNameAsync(Guid exerciseId, string displayName)
        {
            var query = $"Update {TableName} Set DisplayName = ? where Id = ?";

            // A null name is stored as an empty string; an id with no row updates nothing and
            // raises no error.
            await _connection.ExecuteAsync(query, displayName ?? string.Empty, exerciseId);
        }
    }
}
