// Stand-in for the framework's factory of the query that reads every row matching the request's criteria.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class NonPagedFindAllWithDynamicCriteriaFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, DatabaseToObjectAdapter<T> adapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public RepositoryQuery<NonPagedFindAllWithCriteriaRequest, T[]> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        return new SqlRepositoryQuery<NonPagedFindAllWithCriteriaRequest, T[]>(connectionManager,
            request => ($"SELECT * FROM {table} WHERE {builderTemplate.Equalities(request.Criteria.Criteria.Select(c => c.Name), " AND ")}", request.Criteria.Criteria),
            (command, cancellationToken) => SqlReaders.All(command, adapter, cancellationToken));
    }
}
