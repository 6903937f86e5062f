/*
 * Stores the planning aggregate in the database, following the same pattern as the service-order
 * repository but without a short-name query. Adicionar, Salvar and Remover each run the row
 * command and then the matching DatabaseRepositorioResponsavel call inside one ScopedUnitOfWork,
 * committing only after both complete. Restaurar reads a PlanejamentoSnapshot through
 * PlanejamentoDatabaseAdapter and then fills its responsaveis, which also records them as the
 * originals that later saves and removals pass on.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;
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

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoPlanejamento
{
    internal sealed class DatabaseRepositorioPlanejamento
        : BancoDadosRepositorioVersionadoComIdentidade<Planejamento, PlanejamentoSnapshot, IdentidadePlanejamento>,
            RepositorioPlanejamento,
            RepositorioLeituraPlanejamento
    {
        /// <summary>
        /// Responsible-person links for each planning, keyed by the planning's integer identity
        /// value.
        /// </summary>
        private readonly DatabaseRepositorioResponsavel<Planejamento> repositorioResponsavel;
        private readonly RepositoryQuery<string, bool> nameExistsQuery;
        public DatabaseRepositorioPlanejamento(Int32IdentityGenerator<ByTypeIdentityScope<Planejamento>> identityGenerator, CreateTableFactory<Planejamento> createTableFactory, ExistsFactory<Planejamento, IdentidadePlanejamento> existsFactory, NameExistsFactory<Planejamento> nameExistsFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Planejamento> insertOneFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<PlanejamentoSnapshot, IdentidadePlanejamento> findOneFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<PlanejamentoSnapshot> updateOneFactory, Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<PlanejamentoSnapshot, IdentidadePlanejamento> deleteOneFactory, DatabaseRepositorioResponsavel<Planejamento> repositorioResponsavel, ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            // Built once here; each NomeExiste call reuses it.
            nameExistsQuery = nameExistsFactory.Create();
        }

        public override async Task Adicionar(Planejamento planejamento, WorkContext context = null)
        {
            Requires.NotNull(planejamento, nameof(planejamento));

            // An exception in either write skips Commit, and the using block disposes the scope.
            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await InsertCommand.Execute(planejamento, scope.Context).NoSync();
                // Runs after the row insert, under the same scope.Context, so both writes share
                // one unit of work.
                await repositorioResponsavel.Adicionar(planejamento.Identidade.Valor, planejamento.Responsaveis, scope.Context).NoSync();
                scope.Commit();
            }
        }

        public async Task<IdentidadePlanejamento> CriarNovaIdentidade(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The generator is scoped by the Planejamento type, so these values form a sequence
            // separate from other aggregate types.
            var valor = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadePlanejamento(valor);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The base repository is initialized before the responsible store.
            await base.Initialize(cancellationToken).NoSync();
            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Reads nome.Valor directly, so a null nome throws NullReferenceException.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(Planejamento planejamento, WorkContext context = null)
        {
            Requires.NotNull(planejamento, nameof(planejamento));
            
            // Only a PlanejamentoSnapshot, the type the find query produces, passes the check
            // below; any other Planejamento fails with RemoverEntidadeNaoAdicionada.
            var planejamentoSnapshot = planejamento as PlanejamentoSnapshot;
            
            Verify.Operation(planejamentoSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await DeleteCommand.Execute(planejamentoSnapshot, scope.Context).NoSync();
                // Uses the identities captured by RestaurarResponsaveis; when none were restored,
                // ResponsaveisOriginais falls back through OrEmptyIfNull.
                await repositorioResponsavel.Remover(planejamentoSnapshot.Identidade.Valor, planejamentoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();
                scope.Commit();
            }
        }

        public override async Task<Planejamento> Restaurar(IdentidadePlanejamento identidade, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Runs outside any unit of work; a missing row returns null before the responsible
            // store is queried.
            var planejamento = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();
            if (planejamento == null) return null;

            // Example: for identity 3, the fetched array is stored as the snapshot's originals and
            // each entry is added through AdicionarResponsavel.
            planejamento.RestaurarResponsaveis(await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync());
            return planejamento;
        }

        public override async Task Salvar(Planejamento planejamento, WorkContext context = null)
        {
            Requires.NotNull(planejamento, nameof(planejamento));

            var planejamentoSnapshot = planejamento as PlanejamentoSnapshot;

            // A Planejamento that did not come from Restaurar fails here with
            // SalvarEntidadeNaoAdicionada.
            Verify.Operation(planejamentoSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);


            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();
                await UpdateCommand.Execute(planejamentoSnapshot, scope.Context).NoSync();
                // Passes the restored originals and the current Responsaveis together, so the
                // responsible store receives both lists.
                await repositorioResponsavel.Salvar(planejamentoSnapshot.Identidade.Valor, planejamentoSnapshot.ResponsaveisOriginais, planejamentoSnapshot.Responsaveis, scope.Context).NoSync();
                scope.Commit();
            }
        }

        /// <summary>
        /// Explicit implementation of the read interface's Existe, forwarding to the base class's
        /// check.
        /// </summary>
        Task<bool> RepositorioLeituraPlanejamento.Existe(IdentidadePlanejamento identidade, CancellationToken cancellationToken)
        {
            return base.Existe(identidade, cancellationToken);
        }
    }
}
