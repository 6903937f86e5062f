// Stand-in for the framework's unit of work: joins the caller's work context, or opens a connection and a transaction of its own, committed only by Commit.
namespace Solribex.Domain.Infrastructure.Database.RepositoryServicing;

using System;
using System.Data.Common;
using System.Threading.Tasks;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;

public sealed class ScopedUnitOfWork(WorkContext context, ConnectionManager connectionManager) : IDisposable
{
    private DbConnection connection;
    private DbTransaction transaction;

    public WorkContext Context { get; private set; } = context;

    public async Task Begin()
    {
        if (this.Context != null)
            return;
        this.connection = await connectionManager.OpenConnectionAsync().NoSync();
        this.transaction = await this.connection.BeginTransactionAsync().ConfigureAwait(false);
        this.Context = new WorkContext(this.connection, this.transaction);
    }

    public void Commit() => this.transaction?.Commit();

    /// <summary>
    /// A transaction of its own that was not committed is rolled back here.
    /// </summary>
    public void Dispose()
    {
        this.transaction?.Dispose();
        this.connection?.Dispose();
    }
}
