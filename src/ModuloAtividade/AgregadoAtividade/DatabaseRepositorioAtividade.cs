/*
 * Stores Atividade aggregates together with their responsible links, which live in a separate
 * repository reached through DatabaseRepositorioResponsavel<Atividade>. Add, save and remove each
 * open a ScopedUnitOfWork, run the main command on the activity row, then make the matching call
 * on the links with the same context, and commit only after both. Restaurar loads the activity
 * first and then attaches its responsible identities. Save and remove accept only an
 * AtividadeSnapshot, the type the find query returns, because they pass its ResponsaveisOriginais
 * to the link repository.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAtividade
{
    internal sealed class DatabaseRepositorioAtividade : BancoDadosRepositorioVersionadoComIdentidade<Atividade, AtividadeSnapshot, IdentidadeAtividade>, RepositorioAtividade, RepositorioLeituraAtividade
    {
        private readonly DatabaseRepositorioResponsavel<Atividade> repositorioResponsavel;
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioAtividade(
            Int32IdentityGenerator<ByTypeIdentityScope<Atividade>> identityGenerator,
            CreateTableFactory<Atividade> createTableFactory,
            ExistsFactory<Atividade, IdentidadeAtividade> existsFactory,
            NameExistsFactory<Atividade> nameExistsFactory,
            InsertOneEntityFactory<Atividade> insertOneFactory,
            FindOneEntityFactory<AtividadeSnapshot, IdentidadeAtividade> findOneFactory,
            UpdateOneEntityFactory<AtividadeSnapshot> updateOneFactory,
            DeleteOneEntityFactory<AtividadeSnapshot, IdentidadeAtividade> deleteOneFactory,
            DatabaseRepositorioResponsavel<Atividade> repositorioResponsavel,
            ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            nameExistsQuery = nameExistsFactory.Create();
        }

        public override async Task Adicionar(Atividade atividade, WorkContext context = null)
        {
            Requires.NotNull(atividade, nameof(atividade));

            // If either awaited step throws, Commit is skipped and the using declaration disposes
            // the scope without it.
            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            // The activity row is inserted before its links, which are keyed by its integer
            // identity value.
            await InsertCommand.Execute(atividade, scope.Context).NoSync();

            await repositorioResponsavel.Adicionar(atividade.Identidade.Valor, atividade.Responsaveis, scope.Context).NoSync();

            scope.Commit();
        }

        public async Task<IdentidadeAtividade> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();

            return new IdentidadeAtividade(value);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            // The base prepares its own storage before the link storage is initialized.
            await base.Initialize(cancellationToken).NoSync();

            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) =>
            nameExistsQuery.Execute(nome.Valor, cancellationToken);

        /// <summary>
        /// Follows the same unit-of-work pattern as Adicionar, but the activity row is deleted
        /// before its links.
        /// </summary>
        public override async Task Remover(Atividade atividade, WorkContext context = null)
        {
            Requires.NotNull(atividade, nameof(atividade));

            var atividadeSnapshot = atividade as AtividadeSnapshot;

            // An Atividade that was never loaded through this repository is not a snapshot, so
            // Verify.Operation rejects it with the RemoverEntidadeNaoAdicionada message.
            Verify.Operation(atividadeSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await DeleteCommand.Execute(atividadeSnapshot, scope.Context).NoSync();

            // Links are removed using ResponsaveisOriginais, the list as loaded, rather than the
            // current Responsaveis, so unsaved edits to the list do not change which links are
            // deleted.
            await repositorioResponsavel.Remover(atividadeSnapshot.Identidade.Valor, atividadeSnapshot.ResponsaveisOriginais, scope.Context).NoSync();

            scope.Commit();
        }

        public override async Task<Atividade> Restaurar(IdentidadeAtividade identidade, CancellationToken cancellationToken = default)
        {
            var atividade = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();

            // A missing activity returns null without querying the links.
            if (atividade == null) return null;

            var identidadeResponsaveis = await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();

            // Links are read outside any unit of work, with only the cancellation token, and
            // attached before the aggregate is returned.
            atividade.RestaurarResponsaveis(identidadeResponsaveis);

            return atividade;
        }

        public override async Task Salvar(Atividade atividade, WorkContext context = null)
        {
            Requires.NotNull(atividade, nameof(atividade));

            var atividadeSnapshot = atividade as AtividadeSnapshot;

            Verify.Operation(atividadeSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await UpdateCommand.Execute(atividadeSnapshot, scope.Context).NoSync();

            // Both the original and the current responsible lists go to the link repository in one
            // call, within the same scope as the row update.
            await repositorioResponsavel.Salvar(atividadeSnapshot.Identidade.Valor, atividadeSnapshot.ResponsaveisOriginais, atividadeSnapshot.Responsaveis, scope.Context).NoSync();

            scope.Commit();
        }
    }
}
