// Stand-in for the framework's factory of the command that inserts a versioned entity's row at its first version.
namespace Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.Sql;

public sealed class InsertOneEntityFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ObjectToDatabaseAdapter<T> adapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public const int FirstVersion = 1;

    public RepositoryCommand<T> Create()
    {
        TableMapping mapping = tableMappingProvider.TableMapping;
        return new SqlRepositoryCommand<T>(connectionManager, entity =>
        {
            DbParameterDefinition[] parameters =
                [.. adapter.ToDbParameters(entity), new DbParameterDefinition(mapping.ColumnGroups.VersionColumn, FirstVersion)];
            return ($"INSERT INTO {builderTemplate.QuoteIdentifier(mapping.TableName)} " +
                $"({string.Join(", ", parameters.Select(p => builderTemplate.QuoteIdentifier(p.Name)))}) " +
                $"VALUES ({string.Join(", ", parameters.Select(p => builderTemplate.ParameterName(p.Name)))})", parameters);
        });
    }
}
