// Stand-in for the framework's factory of the command that updates an entity's row where its key and the version read match, then moves the version on.
namespace Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.Sql;

public sealed class UpdateOneEntityFactory<TSnapshot>(ModelTableMappingProvider<TSnapshot> tableMappingProvider, ObjectToDatabaseAdapter<TSnapshot> adapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
    where TSnapshot : OptimisticallyLocked
{
    public RepositoryCommand<TSnapshot> Create()
    {
        TableMapping mapping = tableMappingProvider.TableMapping;
        string version = mapping.ColumnGroups.VersionColumn;
        string[] keys = mapping.Columns.Where(column => column.PrimaryKey).Select(column => column.Name).ToArray();
        return new SqlRepositoryCommand<TSnapshot>(connectionManager, snapshot =>
        {
            DbParameterDefinition[] parameters = [.. adapter.ToDbParameters(snapshot), new DbParameterDefinition(version, snapshot.Version.Value)];
            string assignments = builderTemplate.Equalities(parameters.Select(p => p.Name).Where(name => name != version && !keys.Contains(name)), ", ");
            // A row with no column besides its key and version only moves its version on.
            return ($"UPDATE {builderTemplate.QuoteIdentifier(mapping.TableName)} SET {(assignments.Length == 0 ? "" : assignments + ", ")}" +
                $"{builderTemplate.QuoteIdentifier(version)} = {builderTemplate.QuoteIdentifier(version)} + 1 " +
                $"WHERE {builderTemplate.Equalities([.. keys, version], " AND ")}", parameters);
        }, locked: true);
    }
}
