// Stand-in for the framework's factory of the command that deletes an entity's row where its key and the version read match.
namespace Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.Sql;

public sealed class DeleteOneEntityFactory<TSnapshot, TId>(ModelTableMappingProvider<TSnapshot> tableMappingProvider, ObjectToDatabaseAdapter<TSnapshot> adapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
    where TSnapshot : OptimisticallyLocked
{
    public RepositoryCommand<TSnapshot> Create()
    {
        TableMapping mapping = tableMappingProvider.TableMapping;
        string version = mapping.ColumnGroups.VersionColumn;
        string[] keys = mapping.Columns.Where(column => column.PrimaryKey).Select(column => column.Name).ToArray();
        string sql = $"DELETE FROM {builderTemplate.QuoteIdentifier(mapping.TableName)} WHERE {builderTemplate.Equalities([.. keys, version], " AND ")}";
        return new SqlRepositoryCommand<TSnapshot>(connectionManager, snapshot =>
            (sql, [.. adapter.ToDbParameters(snapshot).Where(p => keys.Contains(p.Name)), new DbParameterDefinition(version, snapshot.Version.Value)]),
            locked: true);
    }
}
