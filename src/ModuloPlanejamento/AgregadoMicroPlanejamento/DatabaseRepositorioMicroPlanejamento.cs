/*
 * Stores micro plannings in their own table and keeps their responsible people in step through a
 * separate responsavel repository. Adicionar, Salvar and Remover each open a ScopedUnitOfWork over
 * the caller's context, run the main command and then the responsible-people write on the same
 * scope.Context, and commit only after both finish. Restaurar reads the row, then loads the
 * responsible list and records it on the snapshot, which Salvar and Remover later pass on as the
 * original list. The name and short-name checks run queries built once in the constructor.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;
using System.Threading;
using System.Threading.Tasks;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMicroPlanejamento
{
    internal sealed class DatabaseRepositorioMicroPlanejamento : BancoDadosRepositorioVersionadoComIdentidade<MicroPlanejamento, MicroPlanejamentoSnapshot, IdentidadeMicroPlanejamento>,
                                                                 RepositorioMicroPlanejamento,
                                                                 RepositorioLeituraMicroPlanejamento
    {
        /// <summary>
        /// Writes and reads the people linked to each micro planning, keyed by the micro planning's
        /// integer value.
        /// </summary>
        private readonly DatabaseRepositorioResponsavel<MicroPlanejamento> repositorioResponsavel;
        /// <summary>
        /// Built once from its factory and reused for every NomeExiste call; the next field does
        /// the same for NomeCurtoExiste.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;
        private readonly RepositoryQuery<string, bool> shortNameExistsQuery;

        public DatabaseRepositorioMicroPlanejamento(Int32IdentityGenerator<ByTypeIdentityScope<MicroPlanejamento>> identityGenerator,
                                                    CreateTableFactory<MicroPlanejamento> createTableFactory,
                                                    ExistsFactory<MicroPlanejamento, IdentidadeMicroPlanejamento> existsFactory,
                                                    NameExistsFactory<MicroPlanejamento> nameExistsFactory,
                                                    ShortNameExistsFactory<MicroPlanejamento> shortNameExistsFactory,
                                                    InsertOneEntityFactory<MicroPlanejamento> insertOneFactory,
                                                    FindOneEntityFactory<MicroPlanejamentoSnapshot, IdentidadeMicroPlanejamento> findOneFactory,
                                                    UpdateOneEntityFactory<MicroPlanejamentoSnapshot> updateOneFactory,
                                                    DeleteOneEntityFactory<MicroPlanejamentoSnapshot, IdentidadeMicroPlanejamento> deleteOneFactory,
                                                    DatabaseRepositorioResponsavel<MicroPlanejamento> repositorioResponsavel,
                                                    ConnectionManager connectionManager)
            : base(identityGenerator,
                   createTableFactory,
                   existsFactory,
                   insertOneFactory,
                   findOneFactory,
                   updateOneFactory,
                   deleteOneFactory,
                   connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            this.nameExistsQuery = nameExistsFactory.Create();
            this.shortNameExistsQuery = shortNameExistsFactory.Create();
        }

        /// <summary>
        /// Accepts a plain, never-stored MicroPlanejamento, unlike Salvar and Remover. The context
        /// may be left null and is handed to the scope as is.
        /// </summary>
        public override async Task Adicionar(MicroPlanejamento microPlanejamento,
                                       WorkContext context = null)
        {
            Requires.NotNull(microPlanejamento, nameof(microPlanejamento));

            var scope = new ScopedUnitOfWork(context, ConnectionManager);
            using (scope)
            {
                // The scope must be begun before either command runs, because both commands use
                // its Context.
                await scope.Begin().NoSync();

                await InsertCommand.Execute(microPlanejamento, scope.Context).NoSync();
                // Runs after the insert on the same context, so the micro planning row is written
                // before its responsible people.
                await repositorioResponsavel.Adicionar(microPlanejamento.Identidade.Valor, microPlanejamento.Responsaveis, scope.Context).NoSync();

                // Reached only when both awaits succeed; if either one throws, the using block
                // disposes the scope without this commit.
                scope.Commit();
            }
        }

        /// <summary>
        /// Draws the next integer from the generator scoped to the MicroPlanejamento type and wraps
        /// it, so a caller can obtain the identity before calling Adicionar.
        /// </summary>
        public async Task<IdentidadeMicroPlanejamento> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeMicroPlanejamento(value);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            // The base setup runs first and the responsible-people storage second; each is awaited
            // in turn, not in parallel.
            await base.Initialize(cancellationToken).NoSync();
            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome,
                                     CancellationToken cancellationToken = default)
        {
            // Compares only nome.Valor; a null nome throws NullReferenceException here, before any
            // query runs.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public Task<bool> NomeCurtoExiste(NomeCurtoEntidade nome,
                                          CancellationToken cancellationToken = default)
        {
            return shortNameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(MicroPlanejamento microPlanejamento,
                                           WorkContext context = null)
        {
            Requires.NotNull(microPlanejamento, nameof(microPlanejamento));

            // Only an object returned by Restaurar is a snapshot. A new or foreign instance makes
            // Verify.Operation fail with the not-added message.
            var microPlanejamentoSnapshot = microPlanejamento as MicroPlanejamentoSnapshot;
            Verify.Operation(microPlanejamentoSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            var scope = new ScopedUnitOfWork(context, ConnectionManager);
            using (scope)
            {
                await scope.Begin().NoSync();

                await DeleteCommand.Execute(microPlanejamentoSnapshot, scope.Context).NoSync();
                // Removes the responsible people recorded at restore time, not the current list,
                // so people added since then are not passed in.
                await repositorioResponsavel.Remover(microPlanejamentoSnapshot.Identidade.Valor, microPlanejamentoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();

                scope.Commit();
            }
        }

        public override async Task<MicroPlanejamento> Restaurar(IdentidadeMicroPlanejamento identidade,
                                                                CancellationToken cancellationToken = default)
        {
            var microPlanejamento = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();

            // A missing row returns null without touching the responsible-people storage.
            if (microPlanejamento == null) return null;

            var responsaveis = await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();

            // Records the loaded list as the original set and also adds each person to the
            // entity's current list.
            microPlanejamento.RestaurarResponsaveis(responsaveis);

            return microPlanejamento;
        }

        public override async Task Salvar(MicroPlanejamento microPlanejamento,
                                          WorkContext context = null)
        {
            Requires.NotNull(microPlanejamento, nameof(microPlanejamento));

            // As in Remover, a MicroPlanejamento that was never restored is rejected before any
            // database work.
            var microPlanejamentoSnapshot = microPlanejamento as MicroPlanejamentoSnapshot;
            Verify.Operation(microPlanejamentoSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);

            var scope = new ScopedUnitOfWork(context, ConnectionManager);
            using (scope)
            {
                await scope.Begin().NoSync();

                await UpdateCommand.Execute(microPlanejamentoSnapshot, scope.Context).NoSync();
                // Passes both the list recorded at restore and the current list, so the
                // responsavel repository receives both sides of the change, for example originals
                // {1, 2} and current {2, 3}.
                await repositorioResponsavel.Salvar(microPlanejamentoSnapshot.Identidade.Valor,
                                              microPlanejamentoSnapshot.ResponsaveisOriginais,
                                              microPlanejamentoSnapshot.Responsaveis,
                                              scope.Context).NoSync();

                scope.Commit();
            }
        }

        /// <summary>
        /// Explicit read-contract Existe with a required token, forwarding to the base existence
        /// check by identity.
        /// </summary>
        Task<bool> RepositorioLeituraMicroPlanejamento.Existe(IdentidadeMicroPlanejamento identidade,
                                                              CancellationToken cancellationToken)
        {
            return base.Existe(identidade, cancellationToken);
        }
    }
}
