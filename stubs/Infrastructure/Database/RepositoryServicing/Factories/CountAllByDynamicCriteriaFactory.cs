// Stand-in for the framework's factory of the query that counts the rows matching the request's criteria.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class CountAllByDynamicCriteriaFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ConnectionManager connectionManager,
    BuilderTemplate builderTemplate)
{
    public RepositoryQuery<CountAllByCriteriaRequest, long> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        return new SqlRepositoryQuery<CountAllByCriteriaRequest, long>(connectionManager,
            request => ($"SELECT COUNT(*) FROM {table} WHERE {builderTemplate.Equalities(request.Criteria.Criteria.Select(c => c.Name), " AND ")}", request.Criteria.Criteria),
            SqlReaders.Count);
    }
}
