/*
 * Persists the Empresa aggregate to a database. The entity row goes through the insert, find,
 * update and delete commands that the base class builds from the injected factories. Its
 * responsible people are stored through a separate responsavel repository keyed by the integer
 * identity. Each write opens one ScopedUnitOfWork, writes the row first and the responsaveis
 * second, and commits at the end. Salvar and Remover need a loaded EmpresaSnapshot, which carries
 * the responsaveis captured by Restaurar.
 */
using System.Threading;
using System.Threading.Tasks;

using Solribex;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;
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

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoEmpresa
{
    internal sealed class DatabaseRepositorioEmpresa : BancoDadosRepositorioVersionadoComIdentidade<Empresa, EmpresaSnapshot, IdentidadeEmpresa>, RepositorioEmpresa, RepositorioLeituraEmpresa
    {
        private readonly DatabaseRepositorioResponsavel<Empresa> repositorioResponsavel;
        /// <summary>
        /// Built once in the constructor and reused by NomeExiste: it takes the raw name string and
        /// yields whether that name exists.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioEmpresa(Int32IdentityGenerator<ByTypeIdentityScope<Empresa>> identityGenerator, CreateTableFactory<Empresa> createTableFactory, ExistsFactory<Empresa, IdentidadeEmpresa> existsFactory,
            NameExistsFactory<Empresa> nameExistsFactory, InsertOneEntityFactory<Empresa> insertOneFactory, FindOneEntityFactory<EmpresaSnapshot, IdentidadeEmpresa> findOneFactory, UpdateOneEntityFactory<EmpresaSnapshot> updateOneFactory,
            DeleteOneEntityFactory<EmpresaSnapshot, IdentidadeEmpresa> deleteOneFactory, DatabaseRepositorioResponsavel<Empresa> repositorioResponsavel, ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            nameExistsQuery = nameExistsFactory.Create();
        }

        public override async Task Adicionar(Empresa empresa, WorkContext? context = null)
        {
            Requires.NotNull(empresa, nameof(empresa));

            // The caller's context, possibly null, is handed to the scope. Both writes below use
            // scope.Context rather than the argument, so they share one unit of work.
            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await InsertCommand.Execute(empresa, scope.Context).NoSync();
            await repositorioResponsavel.Adicionar(empresa.Identidade.Valor, empresa.Responsaveis, scope.Context).NoSync();

            // Reached only if both writes finished without throwing; otherwise the using disposes
            // the scope and Commit is never called.
            scope.Commit();
        }

        public async Task<IdentidadeEmpresa> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // No row is written here; the value is stored only when an Empresa carrying it is
            // passed to Adicionar.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeEmpresa(value);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            // Base initialization completes before the responsavel repository is initialized.
            await base.Initialize(cancellationToken).NoSync();
            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(Empresa empresa, WorkContext? context = null)
        {
            Requires.NotNull(empresa, nameof(empresa));

            // Only instances materialized as EmpresaSnapshot, such as those returned by Restaurar,
            // pass. An Empresa built directly fails Verify.Operation with
            // RemoverEntidadeNaoAdicionada.
            var empresaSnapshot = empresa as EmpresaSnapshot;
            Verify.Operation(empresaSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await DeleteCommand.Execute(empresaSnapshot!, scope.Context).NoSync();
            // Removes the responsaveis recorded at restore, not the current list, so edits made
            // after loading do not change which rows are targeted.
            await repositorioResponsavel.Remover(empresaSnapshot!.Identidade.Valor, empresaSnapshot.ResponsaveisOriginais, scope.Context).NoSync();

            scope.Commit();
        }

        public override async Task<Empresa?> Restaurar(IdentidadeEmpresa identidade, CancellationToken cancellationToken = default)
        {
            // When no row matches, null is returned and the responsavel repository is never
            // queried.
            var empresa = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();
            if (empresa == null) return null;

            // The stored responsaveis become the snapshot's original list, and each one is also
            // added to the entity.
            empresa.RestaurarResponsaveis(await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync());

            return empresa;
        }

        public override async Task Salvar(Empresa empresa, WorkContext? context = null)
        {
            Requires.NotNull(empresa, nameof(empresa));

            var empresaSnapshot = empresa as EmpresaSnapshot;
            Verify.Operation(empresaSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, ConnectionManager);

            await scope.Begin().NoSync();

            await UpdateCommand.Execute(empresaSnapshot!, scope.Context).NoSync();
            // Runs after the row update and passes both the list captured at restore and the
            // current Responsaveis.
            await repositorioResponsavel.Salvar(empresaSnapshot!.Identidade.Valor, empresaSnapshot.ResponsaveisOriginais, empresaSnapshot.Responsaveis, scope.Context).NoSync();

            scope.Commit();
        }

        Task<bool> RepositorioLeituraEmpresa.Existe(IdentidadeEmpresa identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
