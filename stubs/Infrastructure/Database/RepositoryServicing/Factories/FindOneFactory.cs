// Stand-in for the framework's factory of the query that reads one row by its key; null when there is none.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class FindOneFactory<T, TKey>(ModelTableMappingProvider<T> tableMappingProvider, ObjectToDatabaseAdapter<TKey> keyAdapter,
    DatabaseToObjectAdapter<T> adapter, ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public RepositoryQuery<TKey, T> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        return new SqlRepositoryQuery<TKey, T>(connectionManager, key =>
            {
                DbParameterDefinition[] parameters = keyAdapter.ToDbParameters(key).ToArray();
                return ($"SELECT * FROM {table} WHERE {builderTemplate.Equalities(parameters.Select(p => p.Name), " AND ")}", parameters);
            },
            async (command, cancellationToken) => (await SqlReaders.All(command, adapter, cancellationToken).NoSync()).FirstOrDefault());
    }
}
