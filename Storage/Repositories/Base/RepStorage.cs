/*
 * Builds one SQLite connection and three repositories that share it, then creates their tables.
 * GetAllReps yields each repository in turn; CreateTables collects each one's TableType and
 * creates them all in one call, so it should be awaited before any repository queries run.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using SQLite;
using Storage.Repositories.Base;

namespace Storage.Repositories.Base
{
    public class RepStorage
    {
        private SQLiteAsyncConnection _gymConnection;
        public ExerciseLogRep ExerciseLogRepo { get; private set; }
        public ExerciseRep ExerciseRepo { get; private set; }
        public SetLogRep SetLogRepo { get; private set; }

        public RepStorage()
        {
            _gymConnection = new GymLogConnection();

            ExerciseLogRepo = new ExerciseLogRep(_gymConnection);
            ExerciseRepo = new ExerciseRep(_gymConnection);
            SetLogRepo = new SetLogRep(_gymConnection);
        }

        public async Task CreateTables()
        {
            var reps = GetAllReps();
            var repTableTypes = reps.Select(x => x.TableType).ToArray();
            // CreateFlags.None adds no implicit key or index options to the created tables.
            await _gymConnection.CreateTablesAsync(CreateFlags.None, repTableTypes);
        }

        public IEnumerable<IRep> GetAllReps()
        {
            yield return ExerciseLogRepo;
            yield return ExerciseRepo;
            yield return SetLogRepo;
        }
    }
}
