// Stand-in for the framework's factory of the query that reads one entity, as its snapshot, by its identity; null when there is none.
namespace Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;

using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;

public sealed class FindOneEntityFactory<TSnapshot, TId>(ModelTableMappingProvider<TSnapshot> tableMappingProvider,
    ObjectToDatabaseAdapter<TId> identityAdapter, DatabaseToObjectAdapter<TSnapshot> adapter, ConnectionManager connectionManager,
    BuilderTemplate builderTemplate)
{
    public RepositoryQuery<TId, TSnapshot> Create() =>
        new FindOneFactory<TSnapshot, TId>(tableMappingProvider, identityAdapter, adapter, connectionManager, builderTemplate).Create();
}
