// Stand-in for the framework's base repository of a stored model: its table is created at the start, and a key tells whether its row exists.
namespace Solribex.Dominio.Infraestrutura.BancoDados;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Dominio.Aplicacao.Versionamento;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;

public abstract class BancoDadosRepositorio<TModel, TId>(CreateTableFactory<TModel> createTableFactory, ExistsFactory<TModel, TId> existsFactory)
    : RepositorioInicializavel
{
    private readonly RepositoryCommand<Void> createTableCommand = createTableFactory.Create();
    private readonly RepositoryQuery<TId, bool> existsQuery = existsFactory.Create();

    public virtual Task Initialize(CancellationToken cancellationToken = default) => this.createTableCommand.Execute(cancellationToken);

    public Task<bool> Existe(TId identidade, CancellationToken cancellationToken = default) => this.existsQuery.Execute(identidade, cancellationToken);

    Task RepositorioInicializavel.CriarEstrutura(CancellationToken cancellationToken) => this.Initialize(cancellationToken);
}
