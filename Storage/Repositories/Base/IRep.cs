using System;

namespace Storage.Repositories.Base
{
    /// <summary>
    /// Non-generic view of a repository, exposing the entity type it stores.
    /// </summary>
    public interface IRep
    {
        Type TableType { get; }
    }
}
