// Stand-in for the framework's base repository of a versioned entity with a generated identity: create table, exists, add, restore, save and remove.
namespace Solribex.Dominio.Infraestrutura.BancoDados;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Dominio.Aplicacao.Versionamento;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;

public abstract class BancoDadosRepositorioVersionadoComIdentidade<TEntity, TSnapshot, TId> : RepositorioInicializavel
    where TEntity : class
    where TSnapshot : class, TEntity, OptimisticallyLocked
{
    private readonly RepositoryCommand<Void> createTableCommand;
    private readonly RepositoryQuery<TId, bool> existsQuery;

    protected BancoDadosRepositorioVersionadoComIdentidade(Int32IdentityGenerator<ByTypeIdentityScope<TEntity>> identityGenerator,
        CreateTableFactory<TEntity> createTableFactory, ExistsFactory<TEntity, TId> existsFactory, InsertOneEntityFactory<TEntity> insertOneFactory,
        FindOneEntityFactory<TSnapshot, TId> findOneFactory, UpdateOneEntityFactory<TSnapshot> updateOneFactory,
        DeleteOneEntityFactory<TSnapshot, TId> deleteOneFactory, ConnectionManager connectionManager)
    {
        this.IdentityGenerator = identityGenerator;
        this.createTableCommand = createTableFactory.Create();
        this.existsQuery = existsFactory.Create();
        this.InsertCommand = insertOneFactory.Create();
        this.FindOneQuery = findOneFactory.Create();
        this.UpdateCommand = updateOneFactory.Create();
        this.DeleteCommand = deleteOneFactory.Create();
        this.ConnectionManager = connectionManager;
    }

    protected Int32IdentityGenerator<ByTypeIdentityScope<TEntity>> IdentityGenerator { get; }

    protected ConnectionManager ConnectionManager { get; }

    protected RepositoryCommand<TEntity> InsertCommand { get; }

    protected RepositoryQuery<TId, TSnapshot> FindOneQuery { get; }

    protected RepositoryCommand<TSnapshot> UpdateCommand { get; }

    protected RepositoryCommand<TSnapshot> DeleteCommand { get; }

    public virtual Task Initialize(CancellationToken cancellationToken = default) => this.createTableCommand.Execute(cancellationToken);

    public Task<bool> Existe(TId identidade, CancellationToken cancellationToken = default) => this.existsQuery.Execute(identidade, cancellationToken);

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

    Task RepositorioInicializavel.CriarEstrutura(CancellationToken cancellationToken) => this.Initialize(cancellationToken);
}
