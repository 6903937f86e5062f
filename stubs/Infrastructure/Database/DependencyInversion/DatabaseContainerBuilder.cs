// Stand-in for the framework's own database builder: the connection manager over the caller's SQLite connection string, the SQL dialect and the generic factories.
namespace Solribex.Infrastructure.Database.DependencyInversion;

using Microsoft.Extensions.DependencyInjection;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;
using Solribex.Infrastructure.DependencyInversion;

public sealed class DatabaseContainerBuilder(string connectionString) : ContainerBuilder
{
    public override void Register(IServiceCollection services)
    {
        services.AddSingleton(new ConnectionManager(connectionString));
        services.AddSingleton<BuilderTemplate>();
        services.AddSingleton(typeof(CreateTableFactory<>));
        services.AddSingleton(typeof(InsertOneFactory<>));
    }
}
