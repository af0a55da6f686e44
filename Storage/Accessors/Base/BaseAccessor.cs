/*
 * Converts between domain entities and storage records on top of a generic repository. Subclasses
 * supply both conversions and a lookup, and the base class runs reads and inserts through the
 * repository, converting each record on the way in or out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Domain.Base;
using Storage.Repositories.Base;
using Storage.DbEntities.Base;

namespace Storage.Accessors.Base
{
    public abstract class BaseAccessor<TEntity, TDbEntity> where TEntity : BaseEntity where TDbEntity : BaseDbEntity, new()
    {
        BaseRep<TDbEntity> _rep;
        public abstract TEntity FromDbEntity(TDbEntity dbEntity);
        public abstract TDbEntity ToDbEntity(TEntity entity);
        public abstract Task<TDbEntity> Find(TEntity entity);

        public BaseAccessor(BaseRep<TDbEntity> rep)
        {
            _rep = rep;
        }

        public async Task<IEnumerable<TEntity>> GetAllAsync()
        {            
            var dbEntityList = await _rep.GetAll();
            // The query is deferred, so FromDbEntity runs for each record only when the caller
            // enumerates the result, not before this method returns.
            return (from dbEntity in dbEntityList select FromDbEntity(dbEntity));
        }

        public async Task InsertAllAsync(IEnumerable<TEntity> entities)
        {
            foreach (var entity in entities)
            {
                // Inserts run one at a time, each awaited before the next. If one throws, the
                // remaining entities are not attempted.
                await InsertAsync(entity);
            }
        }
        public async Task InsertAsync(TEntity entity)
        {
            var db = ToDbEntity(entity);
            await _rep.InsertAsync(db);
        }

        public virtual async Task<TEntity> GetByIdAsync(Guid id)
        {
            var dbEntity = await _rep.GetByIdAsync(id);
            // The repository result goes straight to FromDbEntity, so a missing id is handled by
            // the subclass conversion.
            return FromDbEntity(dbEntity);
        }
    }
}
