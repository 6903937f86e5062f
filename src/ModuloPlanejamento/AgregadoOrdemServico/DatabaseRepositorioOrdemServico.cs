/*
 * Persists the service-order aggregate: each write opens a ScopedUnitOfWork over the caller's
 * WorkContext, runs the base class's insert, update or delete command for the order row, then
 * passes the order's responsible-person identities to DatabaseRepositorioResponsavel in the same
 * scope before committing. Reads go the other way: the find query yields an OrdemServicoSnapshot,
 * and its responsaveis are loaded separately and handed back to it. Salvar and Remover accept only
 * snapshots, so an order must come from Restaurar before it can be updated or removed. The name
 * and short-name checks run queries built once in the constructor.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoOrdemServico
{
    internal sealed class DatabaseRepositorioOrdemServico
        : BancoDadosRepositorioVersionadoComIdentidade<OrdemServico, OrdemServicoSnapshot, IdentidadeOrdemServico>,
            RepositorioOrdemServico,
            RepositorioLeituraOrdemServico
    {
        /// <summary>
        /// Holds the person identities linked to each order, keyed by the order's integer identity
        /// value; every write and the restore here call it after handling the order row.
        /// </summary>
        private readonly DatabaseRepositorioResponsavel<OrdemServico> repositorioResponsavel;
        /// <summary>
        /// Created once from its factory and reused on every NomeExiste call; it takes the raw name
        /// string.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;
        private readonly RepositoryQuery<string, bool> shortNameExistsQuery;
        
        public DatabaseRepositorioOrdemServico(Int32IdentityGenerator<ByTypeIdentityScope<OrdemServico>> identityGenerator, CreateTableFactory<OrdemServico> createTableFactory, ExistsFactory<OrdemServico, IdentidadeOrdemServico> existsFactory, NameExistsFactory<OrdemServico> nameExistsFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.ShortNameExistsFactory<OrdemServico> shortNameExistsFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<OrdemServico> insertOneFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<OrdemServicoSnapshot, IdentidadeOrdemServico> findOneFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<OrdemServicoSnapshot> updateOneFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<OrdemServicoSnapshot, IdentidadeOrdemServico> deleteOneFactory, DatabaseRepositorioResponsavel<OrdemServico> repositorioResponsavel, ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            nameExistsQuery = nameExistsFactory.Create();
            shortNameExistsQuery = shortNameExistsFactory.Create();
        }

        public override async Task Adicionar(OrdemServico ordemServico, WorkContext context = null)
        {
            Requires.NotNull(ordemServico, nameof(ordemServico));

            // Commit is reached only after both the row insert and the responsaveis insert
            // complete; an exception from either skips Commit, and the using block then disposes
            // the scope.
            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                // The order row is inserted before its responsaveis, and both run under
                // scope.Context.
                await InsertCommand.Execute(ordemServico, scope.Context).NoSync();
                await repositorioResponsavel.Adicionar(ordemServico.Identidade.Valor, ordemServico.Responsaveis, scope.Context).NoSync();
                scope.Commit();
            }
        }

        /// <summary>
        /// Draws the next Int32 from the generator scoped to the OrdemServico type and wraps it in
        /// the identity type.
        /// </summary>
        public async Task<IdentidadeOrdemServico> CriarNovaIdentidade(CancellationToken cancellationToken = default(CancellationToken))
        {
            var valor = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeOrdemServico(valor);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default(CancellationToken))
        {
            // Base initialization runs first, then the responsible store is initialized with the
            // same token.
            await base.Initialize(cancellationToken).NoSync();
            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default(CancellationToken))
        {
            // A null nome throws NullReferenceException here, because Valor is read without a
            // check.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public Task<bool> NomeCurtoExiste(NomeCurtoEntidade nomecurto, CancellationToken cancellationToken = default(CancellationToken))
        {
            return shortNameExistsQuery.Execute(nomecurto.Valor, cancellationToken);
        }



        public override async Task Remover(OrdemServico ordemServico, WorkContext context = null)
        {
            Requires.NotNull(ordemServico, nameof(ordemServico));
            
            // Only snapshots carry the responsaveis captured at load time; an OrdemServico built
            // in memory fails the check below with RemoverEntidadeNaoAdicionada.
            var ordemServicoSnapshot = ordemServico as OrdemServicoSnapshot;
            
            Verify.Operation(ordemServicoSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await DeleteCommand.Execute(ordemServicoSnapshot, scope.Context).NoSync();
                // Passes the links recorded at restore time (ResponsaveisOriginais), not the
                // current list, so responsaveis added in memory since loading are not included.
                await repositorioResponsavel.Remover(ordemServicoSnapshot.Identidade.Valor, ordemServicoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();
                scope.Commit();
            }
        }

        public override async Task<OrdemServico> Restaurar(IdentidadeOrdemServico identidade, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Loads the row outside any unit of work; an unknown identity returns null without
            // touching the responsible store.
            var ordemServico = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();
            if (ordemServico == null) return null;

            // Example: for an order with identity 7, the identities stored under 7 are fetched and
            // passed to RestaurarResponsaveis before the order is returned.
            ordemServico.RestaurarResponsaveis(await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync());
            return ordemServico;
        }

        public override async Task Salvar(OrdemServico ordemServico, WorkContext context = null)
        {
            Requires.NotNull(ordemServico, nameof(ordemServico));

            var ordemServicoSnapshot = ordemServico as OrdemServicoSnapshot;

            Verify.Operation(ordemServicoSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);


            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await UpdateCommand.Execute(ordemServicoSnapshot, scope.Context).NoSync();
                // Both the set captured at restore and the current Responsaveis are passed, giving
                // the responsible store the before and after lists for this order.
                await repositorioResponsavel.Salvar(ordemServicoSnapshot.Identidade.Valor, ordemServicoSnapshot.ResponsaveisOriginais, ordemServicoSnapshot.Responsaveis, scope.Context).NoSync();
                scope.Commit();
            }
        }

        /// <summary>
        /// Explicit implementation of the read interface's Existe; it forwards to the base class's
        /// existence query.
        /// </summary>
        Task<bool> RepositorioLeituraOrdemServico.Existe(IdentidadeOrdemServico identidade, CancellationToken cancellationToken)
        {
            return base.Existe(identidade, cancellationToken);
        }
    }
}
