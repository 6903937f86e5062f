/*
 * Persists farm aggregates as two parts: the farm row, through the commands and queries built by
 * the base repository, and the list of responsible people, through a separate responsible
 * repository. Add, remove and save each open a ScopedUnitOfWork from the caller's context, write
 * the farm row first and the responsible list second, and commit only after both writes have
 * finished. Remove and save accept only a FazendaSnapshot, which Restaurar returns, because they
 * need its version and the responsible list as it was loaded. Initialize prepares the base tables
 * before the responsible storage.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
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

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoFazenda
{
    internal sealed class DatabaseRepositorioFazenda
        : BancoDadosRepositorioVersionadoComIdentidade<Fazenda, FazendaSnapshot, IdentidadeFazenda>,
          RepositorioFazenda,
          RepositorioLeituraFazenda
    {
        #region Campos

        /// <summary>
        /// Stores the people linked to each farm, keyed by the farm's integer identity value.
        /// </summary>
        private readonly DatabaseRepositorioResponsavel<Fazenda> repositorioResponsavel;

        /// <summary>
        /// Built once in the constructor from the factory and reused for every NomeExiste call.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        #endregion Campos

        #region Construtores

        public DatabaseRepositorioFazenda(
            Int32IdentityGenerator<ByTypeIdentityScope<Fazenda>> identityGenerator,
            CreateTableFactory<Fazenda> createTableFactory,
            ExistsFactory<Fazenda, IdentidadeFazenda> existsFactory,
            NameExistsFactory<Fazenda> nameExistsFactory,
            InsertOneEntityFactory<Fazenda> insertOneFactory,
            FindOneEntityFactory<FazendaSnapshot, IdentidadeFazenda> findOneFactory,
            UpdateOneEntityFactory<FazendaSnapshot> updateOneFactory,
            DeleteOneEntityFactory<FazendaSnapshot, IdentidadeFazenda> deleteOneFactory,
            DatabaseRepositorioResponsavel<Fazenda> repositorioResponsavel,
            ConnectionManager connectionManager)
            : base(
                  identityGenerator,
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
        }

        #endregion Construtores

        #region Métodos Públicos

        public override async Task Adicionar(Fazenda fazenda, WorkContext context = null)
        {
            _ = Requires.NotNull(fazenda, nameof(fazenda));

            using ScopedUnitOfWork scope = new ScopedUnitOfWork(context, this.ConnectionManager);

            await scope.Begin().NoSync();

            // The farm row is inserted before its responsible people are linked to its identity.
            await this.InsertCommand.Execute(fazenda, scope.Context).NoSync();

            await this.repositorioResponsavel.Adicionar(fazenda.Identidade.Valor, fazenda.Responsaveis, scope.Context).NoSync();

            // Commit is reached only when both writes succeed; if either throws, the using scope
            // is disposed without a commit.
            scope.Commit();
        }

        public async Task<IdentidadeFazenda> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // The integer comes from a generator scoped to the Fazenda type, and it is wrapped in
            // the farm identity type.
            int value = await this.IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeFazenda(value);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            await base.Initialize(cancellationToken).NoSync();

            // Runs after base.Initialize has finished, so the farm's own storage is set up before
            // the responsible storage.
            await this.repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Only the raw string of the name is passed to the query.
            return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(Fazenda fazenda, WorkContext context = null)
        {
            _ = Requires.NotNull(fazenda, nameof(fazenda));

            // A Fazenda that is not a snapshot has never been loaded through this repository, so
            // it has no version and no original list, and Verify.Operation rejects it.
            FazendaSnapshot fazendaSnapshot = fazenda as FazendaSnapshot;

            _ = Verify.Operation(
                    fazendaSnapshot != null,
                    Strings.RemoverEntidadeNaoAdicionada);

            using ScopedUnitOfWork scope = new ScopedUnitOfWork(context, this.ConnectionManager);

            await scope.Begin().NoSync();

            await this.DeleteCommand.Execute(fazendaSnapshot, scope.Context).NoSync();

            // Uses ResponsaveisOriginais, the list as loaded, not the current list, so the links
            // removed are the ones read from storage even if the entity changed in memory.
            await this.repositorioResponsavel.Remover(fazendaSnapshot.Identidade.Valor, fazendaSnapshot.ResponsaveisOriginais, scope.Context).NoSync();

            scope.Commit();
        }

        public override async Task<Fazenda> Restaurar(IdentidadeFazenda identidade, CancellationToken cancellationToken = default)
        {
            FazendaSnapshot fazenda = await this.FindOneQuery.Execute(identidade, cancellationToken).NoSync();

            // With no farm row, the responsible lookup is skipped and the caller gets null.
            if (fazenda == null)
                return null;

            // The responsible list is loaded separately and seeded into the snapshot, which fills
            // both its original list and its current list.
            IdentidadePessoa[] responsaveis = await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();

            fazenda.RestaurarResponsaveis(responsaveis);

            return fazenda;
        }

        public override async Task Salvar(Fazenda fazenda, WorkContext context = null)
        {
            _ = Requires.NotNull(fazenda, nameof(fazenda));

            FazendaSnapshot fazendaSnapshot = fazenda as FazendaSnapshot;

            _ = Verify.Operation(
                    fazendaSnapshot != null,
                    Strings.SalvarEntidadeNaoAdicionada);

            using ScopedUnitOfWork scope = new ScopedUnitOfWork(context, this.ConnectionManager);

            await scope.Begin().NoSync();

            // UpdateCommand receives the snapshot, which carries the version read at load time.
            await this.UpdateCommand.Execute(fazendaSnapshot, scope.Context).NoSync();

            // Receives both the list as loaded and the current list, so the responsible repository
            // can tell which people were added or dropped.
            await this.repositorioResponsavel.Salvar(fazendaSnapshot.Identidade.Valor, fazendaSnapshot.ResponsaveisOriginais, fazendaSnapshot.Responsaveis, scope.Context).NoSync();

            scope.Commit();
        }

        #endregion Métodos Públicos

        #region Métodos Privados

        /// <summary>
        /// Explicit implementation for the read-only interface, which forwards to the Existe
        /// inherited from the base repository.
        /// </summary>
        Task<bool> RepositorioLeituraFazenda.Existe(IdentidadeFazenda identidade, CancellationToken cancellationToken)
            => this.Existe(identidade, cancellationToken);

        #endregion Métodos Privados
    }}
