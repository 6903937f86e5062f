// Stand-in for the framework's identity generator: hands out the next number of a scope, kept in a table of the same database.
namespace Solribex.Infrastructure.IdentityGeneration;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.RepositoryServicing;

public sealed class Int32IdentityGenerator<TScope>(ConnectionManager connectionManager)
{
    public async Task<int> NextId(CancellationToken cancellationToken = default)
    {
        await connectionManager.ExecuteAsync(null,
            "CREATE TABLE IF NOT EXISTS \"identityscope\" (\"scope\" TEXT NOT NULL PRIMARY KEY, \"value\" INTEGER NOT NULL)",
            [], command => command.ExecuteNonQueryAsync(cancellationToken), cancellationToken).NoSync();
        object value = await connectionManager.ExecuteAsync(null,
            "INSERT INTO \"identityscope\" (\"scope\", \"value\") VALUES (@scope, 1) " +
            "ON CONFLICT (\"scope\") DO UPDATE SET \"value\" = \"value\" + 1 RETURNING \"value\"",
            [new DbParameterDefinition("scope", typeof(TScope).ToString())],
            command => command.ExecuteScalarAsync(cancellationToken), cancellationToken).NoSync();
        return System.Convert.ToInt32(value);
    }
}
