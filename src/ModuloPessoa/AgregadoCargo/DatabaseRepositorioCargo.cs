/*
 * Provides database storage for job titles, keeping each job title row and its responsible-person
 * links together. Adicionar, Salvar and Remover each open a ScopedUnitOfWork on the optional
 * context and run the base command for the row. Each then makes the matching call on the
 * responsible-person repository and commits only after both awaits return. Restaurar loads the row
 * as a CargoSnapshot and then fills in its responsible persons. Salvar and Remover require that
 * snapshot, because they use its original list and version. Initialize prepares the base storage
 * before the responsible-person storage.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Validation;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoCargo
{
    sealed class DatabaseRepositorioCargo : BancoDadosRepositorioVersionadoComIdentidade<Cargo, CargoSnapshot, IdentidadeCargo>,
        RepositorioCargo, RepositorioLeituraCargo
    {
        /// <summary>
        /// Holds the links between a job title and its responsible persons, keyed by the job
        /// title's integer value.
        /// </summary>
        readonly DatabaseRepositorioResponsavel<Cargo> repositorioResponsavel;
        /// <summary>
        /// Created once in the constructor and reused by every NomeExiste call.
        /// </summary>
        readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioCargo(
            Int32IdentityGenerator<ByTypeIdentityScope<Cargo>> identityGenerator,
            CreateTableFactory<Cargo> createTableFactory,
            ExistsFactory<Cargo, IdentidadeCargo> existsFactory,
            NameExistsFactory<Cargo> nameExistsFactory,
            InsertOneEntityFactory<Cargo> insertOneFactory,
            FindOneEntityFactory<CargoSnapshot, IdentidadeCargo> findOneFactory,
            UpdateOneEntityFactory<CargoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<CargoSnapshot, IdentidadeCargo> deleteOneFactory,
            DatabaseRepositorioResponsavel<Cargo> repositorioResponsavel,
            ConnectionManager connectionManager
        ) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            nameExistsQuery = nameExistsFactory.Create();
        }

        public override async Task Adicionar(Cargo cargo, WorkContext? context = null)
        {
            Requires.NotNull(cargo, nameof(cargo));

            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();

                // The row is written first, then the links. If either await throws, Commit is
                // never reached and disposing the scope ends it without a commit.
                await InsertCommand.Execute(cargo, scope.Context).NoSync();
                await repositorioResponsavel.Adicionar(cargo.Identidade.Valor, cargo.Responsaveis, scope.Context).NoSync();

                scope.Commit();
            }
        }

        /// <summary>
        /// Draws the next integer from the per-type generator and writes nothing, so the identity
        /// exists only in memory until a Cargo using it is added.
        /// </summary>
        public async Task<IdentidadeCargo> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            var valor = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeCargo(valor);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            await base.Initialize(cancellationToken).NoSync();

            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(Cargo cargo, WorkContext? context = null)
        {
            Requires.NotNull(cargo, nameof(cargo));

            // Only a snapshot returned by Restaurar carries the version and original responsible
            // persons that deletion uses; a Cargo built in memory fails this check.
            var snapshot = cargo as CargoSnapshot;
            Verify.Operation(snapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();

                await DeleteCommand.Execute(snapshot, scope.Context).NoSync();
                // Links are removed using the list captured at restore time, not the current
                // in-memory list.
                await repositorioResponsavel.Remover(snapshot.Identidade.Valor, snapshot.ResponsaveisOriginais, scope.Context).NoSync();

                scope.Commit();
            }
        }

        public override async Task<Cargo?> Restaurar(IdentidadeCargo identidade, CancellationToken cancellationToken = default)
        {
            // When no row is found, null is returned before the link storage is queried.
            var cargo = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();

            if (cargo == null)
                return null;

            var responsaveis = await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();
            cargo.RestaurarResponsaveis(responsaveis);

            return cargo;
        }

        public override async Task Salvar(Cargo cargo, WorkContext? context = null)
        {
            Requires.NotNull(cargo, nameof(cargo));

            var snapshot = cargo as CargoSnapshot;
            // As with Remover, saving requires a snapshot, since the update uses its version and
            // its original responsible persons.
            Verify.Operation(snapshot != null, Strings.SalvarEntidadeNaoAdicionada);

            using (var scope = new ScopedUnitOfWork(context, ConnectionManager))
            {
                await scope.Begin().NoSync();

                await UpdateCommand.Execute(snapshot, scope.Context).NoSync();
                // The link repository receives both the list loaded at restore time and the
                // current list.
                await repositorioResponsavel.Salvar(snapshot.Identidade.Valor, snapshot.ResponsaveisOriginais, snapshot.Responsaveis, scope.Context).NoSync();

                scope.Commit();
            }
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited Existe.
        /// </summary>
        Task<bool> RepositorioLeituraCargo.Existe(IdentidadeCargo identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
