// Stand-in for the framework's command: a value in, rows written, in the caller's work context or in one of its own.
namespace Solribex.Infrastructure.Database.RepositoryServicing;

using System;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;

public interface RepositoryCommand<T>
{
    Task Execute(T value, WorkContext context = null);

    Task ExecuteAll(IEnumerable<T> values, WorkContext context = null);
}

/// <summary>
/// Runs one SQL statement per value: the statement and its parameters come from the value. A
/// locked command fails when no row matched, as for a stale version.
/// </summary>
public sealed class SqlRepositoryCommand<T>(ConnectionManager connectionManager,
    Func<T, (string Sql, IEnumerable<DbParameterDefinition> Parameters)> statement, bool locked = false) : RepositoryCommand<T>
{
    public async Task Execute(T value, WorkContext context = null)
    {
        (string sql, IEnumerable<DbParameterDefinition> parameters) = statement(value);
        int rows = await connectionManager.ExecuteAsync(context, sql, parameters, command => command.ExecuteNonQueryAsync()).NoSync();
        if (locked && rows == 0)
            throw new DBConcurrencyException("No row matched the key and the version read: it was changed or removed since.");
    }

    public async Task ExecuteAll(IEnumerable<T> values, WorkContext context = null)
    {
        foreach (T value in values)
            await this.Execute(value, context).ConfigureAwait(false);
    }
}

public static class RepositoryCommandExtensions
{
    public static Task Execute(this RepositoryCommand<Void> command, CancellationToken cancellationToken) =>
        cancellationToken.IsCancellationRequested ? Task.FromCanceled(cancellationToken) : command.Execute(default);
}
