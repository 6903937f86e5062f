// Stand-in for the framework's client that runs SQL and reads the first column of the first row.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Communication;

using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class ScalarClient<TRequest, TResult>(ConnectionManager connectionManager, BuilderTemplate builderTemplate, string sql,
    Func<object, IEnumerable<DbParameterDefinition>> encoder) : RepositoryQuery<TRequest, TResult>
{
    public async Task<TResult> Execute(TRequest request, DbCommandProvider dbCommandProvider = null, CancellationToken cancellationToken = default)
    {
        object value = await connectionManager.ExecuteAsync(dbCommandProvider, sql, encoder(request),
            command => command.ExecuteScalarAsync(cancellationToken), cancellationToken).NoSync();
        return value is null or DBNull ? default : (TResult)Convert.ChangeType(value, Nullable.GetUnderlyingType(typeof(TResult)) ?? typeof(TResult));
    }
}
