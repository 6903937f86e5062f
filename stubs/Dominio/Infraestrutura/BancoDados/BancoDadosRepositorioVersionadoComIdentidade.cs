// Stand-in for the framework's base repository of a versioned entity with a generated identity.
namespace Solribex.Dominio.Infraestrutura.BancoDados;

using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

public abstract class BancoDadosRepositorioVersionadoComIdentidade<TEntity, TSnapshot, TId>(Int32IdentityGenerator<ByTypeIdentityScope<TEntity>> identityGenerator,
    CreateTableFactory<TEntity> createTableFactory, ExistsFactory<TEntity, TId> existsFactory, InsertOneEntityFactory<TEntity> insertOneFactory,
    FindOneEntityFactory<TSnapshot, TId> findOneFactory, UpdateOneEntityFactory<TSnapshot> updateOneFactory,
    DeleteOneEntityFactory<TSnapshot, TId> deleteOneFactory, ConnectionManager connectionManager)
    : BancoDadosRepositorioVersionado<TEntity, TSnapshot, TId>(createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
    where TEntity : class
    where TSnapshot : class, TEntity, OptimisticallyLocked
{
    protected Int32IdentityGenerator<ByTypeIdentityScope<TEntity>> IdentityGenerator { get; } = identityGenerator;
}
