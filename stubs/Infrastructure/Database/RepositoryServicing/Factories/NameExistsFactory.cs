// Stand-in for the framework's factory of the query that tells whether a name is stored, in the mapping's name column.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class NameExistsFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ConnectionManager connectionManager,
    BuilderTemplate builderTemplate)
{
    public RepositoryQuery<string, bool> Create() =>
        Create(tableMappingProvider.TableMapping, tableMappingProvider.TableMapping.ColumnGroups.NameColumn, connectionManager, builderTemplate);

    /// <summary>
    /// The query that tells whether a value is stored in the given column of the mapping's table.
    /// </summary>
    internal static RepositoryQuery<string, bool> Create(TableMapping mapping, string column, ConnectionManager connectionManager,
        BuilderTemplate builderTemplate)
    {
        string sql = $"SELECT COUNT(*) FROM {builderTemplate.QuoteIdentifier(mapping.TableName)} WHERE {builderTemplate.Equalities([column], "")}";
        return new SqlRepositoryQuery<string, bool>(connectionManager, nome => (sql, [new DbParameterDefinition(column, nome)]), SqlReaders.Any);
    }
}
