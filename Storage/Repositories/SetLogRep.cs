/*
 * Reads set-log rows from SQLite by their exercise-log foreign key, for one id or many at once. It
 * uses the connection and table name that the base repository holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Storage.DbEntities;
using Storage.Repositories.Base;
using SQLite;


namespace Storage.Repositories
{
    public class SetLogRep : BaseRep<SetLogDbEntity>
    {
        public SetLogRep(SQLiteAsyncConnection connection)
            : base(connection)
        {

        }

        public async Task<List<SetLogDbEntity>> GetByExerciseLogId(Guid exerciseLogId)
        {
            var query = string.Format("Select * From {0} where FK_ExerciseLogId = ?", TableName);

            // The id is bound to the ? placeholder rather than written into the SQL text.
            var result = await _connection.QueryAsync<SetLogDbEntity>(query, exerciseLogId);

            return result;
        }

        public async Task<List<SetLogDbEntity>> GetByExerciseLogIds(IEnumerable<Guid> exerciseLogIds)
        {
            // Each id is written into the SQL as a single-quoted string, so two ids give in
            // ('id1','id2'). That is why no parameters are passed to the query below.
            var query = string.Format("Select * From {0} where FK_ExerciseLogId in ({1})", TableName, string.Join(",", exerciseLogIds.Select(x => string.Format("'{0}'", x))));

            var result = await _connection.QueryAsync<SetLogDbEntity>(query);

            return result;
        }
    }
}
