// Stand-in for the framework's work context: an open connection and its transaction, shared by the commands of one unit of work.
namespace Solribex.Domain.Model;

using System.Data.Common;
using Solribex.Infrastructure.Database.DataAccess;

public sealed class WorkContext(DbConnection connection, DbTransaction transaction) : DbCommandProvider
{
    public DbCommand CreateCommand()
    {
        DbCommand command = connection.CreateCommand();
        command.Transaction = transaction;
        return command;
    }
}
