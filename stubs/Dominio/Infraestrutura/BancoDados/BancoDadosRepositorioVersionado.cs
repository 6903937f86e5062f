// Stand-in for the framework's base repository of a versioned entity: add, restore, save and remove.
namespace Solribex.Dominio.Infraestrutura.BancoDados;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Validation;

public abstract class BancoDadosRepositorioVersionado<TEntity, TSnapshot, TId> : BancoDadosRepositorio<TEntity, TId>
    where TEntity : class
    where TSnapshot : class, TEntity, OptimisticallyLocked
{
    protected BancoDadosRepositorioVersionado(CreateTableFactory<TEntity> createTableFactory, ExistsFactory<TEntity, TId> existsFactory, InsertOneEntityFactory<TEntity> insertOneFactory,
        FindOneEntityFactory<TSnapshot, TId> findOneFactory, UpdateOneEntityFactory<TSnapshot> updateOneFactory,
        DeleteOneEntityFactory<TSnapshot, TId> deleteOneFactory, ConnectionManager connectionManager)
        : base(createTableFactory, existsFactory)
    {
        this.InsertCommand = insertOneFactory.Create();
        this.FindOneQuery = findOneFactory.Create();
        this.UpdateCommand = updateOneFactory.Create();
        this.DeleteCommand = deleteOneFactory.Create();
        this.ConnectionManager = connectionManager;
    }

    protected ConnectionManager ConnectionManager { get; }

    protected RepositoryCommand<TEntity> InsertCommand { get; }

    protected RepositoryQuery<TId, TSnapshot> FindOneQuery { get; }

    protected RepositoryCommand<TSnapshot> UpdateCommand { get; }

    protected RepositoryCommand<TSnapshot> DeleteCommand { get; }

    public virtual Task Adicionar(TEntity entidade, WorkContext context = null) =>
        this.InsertCommand.Execute(Requires.NotNull(entidade, nameof(entidade)), context);

    public virtual async Task<TEntity> Restaurar(TId identidade, CancellationToken cancellationToken = default) =>
        await this.FindOneQuery.Execute(identidade, cancellationToken).NoSync();

    public virtual Task Salvar(TEntity entidade, WorkContext context = null)
    {
        Verify.Operation(Requires.NotNull(entidade, nameof(entidade)) is TSnapshot, "Only an entity that was added and restored can be saved.");
        return this.UpdateCommand.Execute((TSnapshot)entidade, context);
    }

    public virtual Task Remover(TEntity entidade, WorkContext context = null)
    {
        Verify.Operation(Requires.NotNull(entidade, nameof(entidade)) is TSnapshot, "Only an entity that was added and restored can be removed.");
        return this.DeleteCommand.Execute((TSnapshot)entidade, context);
    }
}
