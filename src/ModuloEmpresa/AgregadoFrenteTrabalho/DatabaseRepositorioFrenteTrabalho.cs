/*
 * Persists the FrenteTrabalho aggregate. The row is handled by the insert, find, update and delete
 * commands built by the base class, while the responsible people are kept in a
 * DatabaseRepositorioResponsavel keyed by the integer identity. Adicionar, Salvar and Remover each
 * put the row write and then the responsaveis write in one ScopedUnitOfWork and commit at the end.
 * Restaurar reads the row, then the responsaveis, and feeds them into the snapshot. The list the
 * snapshot records later drives Salvar and Remover.
 */
using System.Threading;
using System.Threading.Tasks;

using Solribex;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoFrenteTrabalho
{
    internal sealed class DatabaseRepositorioFrenteTrabalho : BancoDadosRepositorioVersionadoComIdentidade<FrenteTrabalho, FrenteTrabalhoSnapshot, IdentidadeFrenteTrabalho>, RepositorioFrenteTrabalho, RepositorioLeituraFrenteTrabalho
    {
        /// <summary>
        /// Holds the responsaveis rows. Every call identifies the work front by Identidade.Valor,
        /// and writes pass the current scope context.
        /// </summary>
        private readonly DatabaseRepositorioResponsavel<FrenteTrabalho> repositorioResponsavel;
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioFrenteTrabalho(Int32IdentityGenerator<ByTypeIdentityScope<FrenteTrabalho>> identityGenerator, CreateTableFactory<FrenteTrabalho> createTableFactory, ExistsFactory<FrenteTrabalho, IdentidadeFrenteTrabalho> existsFactory,
            NameExistsFactory<FrenteTrabalho> nameExistsFactory, InsertOneEntityFactory<FrenteTrabalho> insertOneFactory, FindOneEntityFactory<FrenteTrabalhoSnapshot, IdentidadeFrenteTrabalho> findOneFactory, UpdateOneEntityFactory<FrenteTrabalhoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<FrenteTrabalhoSnapshot, IdentidadeFrenteTrabalho> deleteOneFactory, DatabaseRepositorioResponsavel<FrenteTrabalho> repositorioResponsavel, ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            nameExistsQuery = nameExistsFactory.Create();
        }

        public override async Task Adicionar(FrenteTrabalho frenteTrabalho, WorkContext? context = null)
        {
            Requires.NotNull(frenteTrabalho, nameof(frenteTrabalho));

            // Both writes below use scope.Context, not the context argument, so they run in the
            // same unit of work even when the caller passes null.
            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            // The row is inserted before its responsaveis. A throw at either step leaves Commit
            // unreached.
            await InsertCommand.Execute(frenteTrabalho, scope.Context).NoSync();
            await repositorioResponsavel.Adicionar(frenteTrabalho.Identidade.Valor, frenteTrabalho.Responsaveis, scope.Context).NoSync();

            scope.Commit();
        }

        public async Task<IdentidadeFrenteTrabalho> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wraps the raw Int32 from the generator. Nothing is stored until a FrenteTrabalho
            // with this identity goes through Adicionar.
            return new IdentidadeFrenteTrabalho(value);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            await base.Initialize(cancellationToken).NoSync();
            // Runs after base.Initialize, so the responsavel storage is prepared only once the
            // work front's own setup has completed.
            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(FrenteTrabalho frenteTrabalho, WorkContext? context = null)
        {
            Requires.NotNull(frenteTrabalho, nameof(frenteTrabalho));

            // A FrenteTrabalho constructed directly is not a snapshot and fails Verify.Operation.
            // Only loaded instances carry the version and the original responsaveis needed here.
            var frenteTrabalhoSnapshot = frenteTrabalho as FrenteTrabalhoSnapshot;
            Verify.Operation(frenteTrabalhoSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await DeleteCommand.Execute(frenteTrabalhoSnapshot!, scope.Context).NoSync();
            // Uses ResponsaveisOriginais, the list set by RestaurarResponsaveis. That list is
            // empty if responsaveis were never restored.
            await repositorioResponsavel.Remover(frenteTrabalhoSnapshot!.Identidade.Valor, frenteTrabalhoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();

            scope.Commit();
        }

        public override async Task<FrenteTrabalho?> Restaurar(IdentidadeFrenteTrabalho identidade, CancellationToken cancellationToken = default)
        {
            var frenteTrabalho = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();
            // No row means null, and the responsavel repository is not queried.
            if (frenteTrabalho == null) return null;

            // The loaded array becomes the snapshot's original list, and each entry is also added
            // to the current responsaveis.
            frenteTrabalho.RestaurarResponsaveis(await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync());

            return frenteTrabalho;
        }

        public override async Task Salvar(FrenteTrabalho frenteTrabalho, WorkContext? context = null)
        {
            Requires.NotNull(frenteTrabalho, nameof(frenteTrabalho));

            var frenteTrabalhoSnapshot = frenteTrabalho as FrenteTrabalhoSnapshot;
            // Same rule as Remover: calling Salvar on a non-snapshot fails with
            // SalvarEntidadeNaoAdicionada.
            Verify.Operation(frenteTrabalhoSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await UpdateCommand.Execute(frenteTrabalhoSnapshot!, scope.Context).NoSync();
            // Sends the restored list and the current Responsaveis together, so the responsavel
            // repository receives both states within this scope.
            await repositorioResponsavel.Salvar(frenteTrabalhoSnapshot!.Identidade.Valor, frenteTrabalhoSnapshot.ResponsaveisOriginais, frenteTrabalhoSnapshot.Responsaveis, scope.Context).NoSync();

            scope.Commit();
        }

        Task<bool> RepositorioLeituraFrenteTrabalho.Existe(IdentidadeFrenteTrabalho identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
