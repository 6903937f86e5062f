// Stand-in for the framework's factory of the command that sets a row's other columns where its key columns match.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class UpdateOneFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ObjectToDatabaseAdapter<T> adapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public RepositoryCommand<T> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        string[] keys = tableMappingProvider.TableMapping.Columns.Where(column => column.PrimaryKey).Select(column => column.Name).ToArray();
        return new SqlRepositoryCommand<T>(connectionManager, value =>
        {
            DbParameterDefinition[] parameters = adapter.ToDbParameters(value).ToArray();
            string assignments = builderTemplate.Equalities(parameters.Select(p => p.Name).Where(name => !keys.Contains(name)), ", ");
            // A row with no column besides its key sets its key to the value it already holds, so nothing changes.
            if (assignments.Length == 0)
                assignments = builderTemplate.Equalities(keys, ", ");
            return ($"UPDATE {table} SET {assignments} WHERE {builderTemplate.Equalities(keys, " AND ")}", parameters);
        });
    }
}
