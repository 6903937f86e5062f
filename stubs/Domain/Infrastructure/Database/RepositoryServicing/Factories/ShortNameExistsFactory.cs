// Stand-in for the framework's factory of the query that tells whether a short name is stored, in the mapping's short-name column.
namespace Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;

using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;

public sealed class ShortNameExistsFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ConnectionManager connectionManager,
    BuilderTemplate builderTemplate)
{
    public RepositoryQuery<string, bool> Create() =>
        NameExistsFactory<T>.Create(tableMappingProvider.TableMapping, tableMappingProvider.TableMapping.ColumnGroups.ShortNameColumn,
            connectionManager, builderTemplate);
}
