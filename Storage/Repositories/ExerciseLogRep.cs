/*
 * Reads exercise log rows either by one exercise id or by several, using parameterised SQL through
 * the inherited connection and table name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Storage;
using Storage.DbEntities;
using Storage.Repositories.Base;

namespace Storage.Repositories
{
    public class ExerciseLogRep : BaseRep<ExerciseLogDbEntity>
    {
        public ExerciseLogRep(SQLiteAsyncConnection connection) : base(connection)
        {
        }

        public async Task<List<ExerciseLogDbEntity>> GetByExerciseId(Guid exerciseId)
        {
            var query = $"Select * From {TableName} where FK_ExerciseId = ?";
            var list = await _connection.QueryAsync<ExerciseLogDbEntity>(query, exerciseId);

            return list;
        }

        public async Task<List<ExerciseLogDbEntity>> GetByExerciseIds(IEnumerable<Guid> exerciseIds)
        {
            // Boxing each id to object lets the array be passed as the query's argument list, one
            // value per placeholder.
            var ids = exerciseIds.Select(x => (object)x).ToArray();

            // One ? per id, joined by commas, so three ids give in (?,?,?).
            var query = $"Select * From {TableName} where FK_ExerciseId in ({string.Join(",", ids.Select(x => "?"))})";

            var logs = await _connection.QueryAsync<ExerciseLogDbEntity>(query, ids);

            return logs;
        }
    }
}
