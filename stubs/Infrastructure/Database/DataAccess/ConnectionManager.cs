// Stand-in for the framework's connection manager, over Microsoft.Data.Sqlite.
namespace Solribex.Infrastructure.Database.DataAccess;

using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;
using Solribex.Infrastructure.Database.DataTransfer;

/// <summary>
/// Opens connections from the caller's connection string and runs one command, on the caller's
/// command provider when one is given, else on a connection of its own. Foreign keys are declared,
/// not enforced, unless the connection string asks for them.
/// </summary>
public sealed class ConnectionManager(string connectionString)
{
    private readonly string connectionString = DeclaredForeignKeys(connectionString);

    public async Task<DbConnection> OpenConnectionAsync(CancellationToken cancellationToken = default)
    {
        var connection = new SqliteConnection(this.connectionString);
        await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
        return connection;
    }

    private static string DeclaredForeignKeys(string connectionString)
    {
        var builder = new SqliteConnectionStringBuilder(connectionString);
        builder.ForeignKeys ??= false;
        return builder.ToString();
    }

    public async Task<bool> CheckIfTableExistsAsync(string tableName, CancellationToken cancellationToken = default)
    {
        object count = await this.ExecuteAsync(null, "SELECT COUNT(*) FROM sqlite_master WHERE type = 'table' AND name = @name",
            [new DbParameterDefinition("name", tableName)], command => command.ExecuteScalarAsync(cancellationToken),
            cancellationToken).ConfigureAwait(false);
        return Convert.ToInt64(count) > 0;
    }

    public async Task<T> ExecuteAsync<T>(DbCommandProvider commandProvider, string sql, IEnumerable<DbParameterDefinition> parameters,
        Func<DbCommand, Task<T>> run, CancellationToken cancellationToken = default)
    {
        DbConnection ownConnection = commandProvider is null ? await this.OpenConnectionAsync(cancellationToken).ConfigureAwait(false) : null;
        try
        {
            using DbCommand command = commandProvider?.CreateCommand() ?? ownConnection.CreateCommand();
            command.CommandText = sql;
            foreach (DbParameterDefinition definition in parameters)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = definition.Name;
                parameter.Value = definition.Value ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }

            return await run(command).ConfigureAwait(false);
        }
        finally
        {
            if (ownConnection != null)
                await ownConnection.DisposeAsync().ConfigureAwait(false);
        }
    }
}
