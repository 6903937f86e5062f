// Stand-in for the framework's factory of the command that deletes the row a key's parameters name.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class DeleteOneFactory<T, TKey>(ModelTableMappingProvider<T> tableMappingProvider, ObjectToDatabaseAdapter<TKey> keyAdapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public RepositoryCommand<TKey> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        return new SqlRepositoryCommand<TKey>(connectionManager, key =>
        {
            DbParameterDefinition[] parameters = keyAdapter.ToDbParameters(key).ToArray();
            return ($"DELETE FROM {table} WHERE {builderTemplate.Equalities(parameters.Select(p => p.Name), " AND ")}", parameters);
        });
    }
}
