// Stand-in for the framework's factory of the query that tells whether a row with an identity exists.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class ExistsFactory<TModel, TId>(ModelTableMappingProvider<TModel> tableMappingProvider, ObjectToDatabaseAdapter<TId> identityAdapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public RepositoryQuery<TId, bool> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        return new SqlRepositoryQuery<TId, bool>(connectionManager, identidade =>
        {
            DbParameterDefinition[] parameters = identityAdapter.ToDbParameters(identidade).ToArray();
            return ($"SELECT COUNT(*) FROM {table} WHERE {builderTemplate.Equalities(parameters.Select(p => p.Name), " AND ")}", parameters);
        }, SqlReaders.Any);
    }
}
