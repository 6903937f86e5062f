// Stand-in for the framework's query over SQL: the statement comes from the request, the result from what the command reads.
namespace Solribex.Infrastructure.Database.RepositoryServicing;

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;

public sealed class SqlRepositoryQuery<TRequest, TResult>(ConnectionManager connectionManager,
    Func<TRequest, (string Sql, IEnumerable<DbParameterDefinition> Parameters)> statement,
    Func<DbCommand, CancellationToken, Task<TResult>> read) : RepositoryQuery<TRequest, TResult>
{
    public Task<TResult> Execute(TRequest request, DbCommandProvider dbCommandProvider = null, CancellationToken cancellationToken = default)
    {
        (string sql, IEnumerable<DbParameterDefinition> parameters) = statement(request);
        return connectionManager.ExecuteAsync(dbCommandProvider, sql, parameters, command => read(command, cancellationToken), cancellationToken);
    }
}

public static class SqlReaders
{
    public static async Task<bool> Any(DbCommand command, CancellationToken cancellationToken) =>
        await Count(command, cancellationToken).NoSync() > 0;

    public static async Task<long> Count(DbCommand command, CancellationToken cancellationToken) =>
        Convert.ToInt64(await command.ExecuteScalarAsync(cancellationToken).NoSync());

    public static async Task<T[]> All<T>(DbCommand command, DatabaseToObjectAdapter<T> adapter, CancellationToken cancellationToken)
    {
        var rows = new List<T>();
        using DbDataReader reader = await command.ExecuteReaderAsync(cancellationToken).NoSync();
        var mapped = new MappedDbDataReader(reader);
        while (await reader.ReadAsync(cancellationToken).NoSync())
            rows.Add(adapter.FromDataReader(mapped));
        return rows.ToArray();
    }
}
