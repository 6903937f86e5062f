// Stand-in for the framework's source of commands bound to an open connection and transaction.
namespace Solribex.Infrastructure.Database.DataAccess;

using System.Data.Common;

public interface DbCommandProvider
{
    DbCommand CreateCommand();
}
