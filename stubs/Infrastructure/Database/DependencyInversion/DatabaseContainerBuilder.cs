// Stand-in for the framework's own database builder: the connection manager over the caller's SQLite connection string, the SQL dialect, the generic factories and the identity generator.
namespace Solribex.Infrastructure.Database.DependencyInversion;

using Microsoft.Extensions.DependencyInjection;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Infrastructure.IdentityGeneration;

public sealed class DatabaseContainerBuilder(string connectionString) : ContainerBuilder
{
    public override void Register(IServiceCollection services)
    {
        services.AddSingleton(new ConnectionManager(connectionString));
        services.AddSingleton<BuilderTemplate>();
        services.AddSingleton(typeof(CreateTableFactory<>));
        services.AddSingleton(typeof(InsertOneFactory<>));
        services.AddSingleton(typeof(FindOneFactory<,>));
        services.AddSingleton(typeof(UpdateOneFactory<>));
        services.AddSingleton(typeof(DeleteOneFactory<,>));
        services.AddSingleton(typeof(ExistsFactory<,>));
        services.AddSingleton(typeof(NameExistsFactory<>));
        services.AddSingleton(typeof(ShortNameExistsFactory<>));
        services.AddSingleton(typeof(NonPagedFindAllWithDynamicCriteriaFactory<>));
        services.AddSingleton(typeof(CountAllByDynamicCriteriaFactory<>));
        services.AddSingleton(typeof(InsertOneEntityFactory<>));
        services.AddSingleton(typeof(FindOneEntityFactory<,>));
        services.AddSingleton(typeof(UpdateOneEntityFactory<>));
        services.AddSingleton(typeof(DeleteOneEntityFactory<,>));
        services.AddSingleton(typeof(Int32IdentityGenerator<>));
    }
}
