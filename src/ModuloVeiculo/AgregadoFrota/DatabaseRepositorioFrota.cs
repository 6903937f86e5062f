/*
 * Persists fleets together with their responsible persons, who are kept in a separate
 * DatabaseRepositorioResponsavel store. Each write (Adicionar, Salvar, Remover) opens a
 * ScopedUnitOfWork over the caller's context. It then runs the base fleet command and the matching
 * responsible-person call in that same context, and commits only after both have run. Restaurar
 * loads the fleet row first and then attaches its responsible persons. Initialize prepares the
 * base table before the responsible-person store. Salvar and Remover accept only fleets that were
 * loaded from the database as FrotaSnapshot.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoFrota
{
    internal sealed class DatabaseRepositorioFrota : BancoDadosRepositorioVersionadoComIdentidade<Frota, FrotaSnapshot, IdentidadeFrota>, RepositorioFrota, RepositorioLeituraFrota
    {
        private readonly DatabaseRepositorioResponsavel<Frota> repositorioResponsavel;
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioFrota(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<Frota>> identityGenerator, CreateTableFactory<Frota> createTableFactory, ExistsFactory<Frota, IdentidadeFrota> existsFactory, NameExistsFactory<Frota> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Frota> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<FrotaSnapshot, IdentidadeFrota> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<FrotaSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<FrotaSnapshot, IdentidadeFrota> deleteOneFactory, DatabaseRepositorioResponsavel<Frota> repositorioResponsavel, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            this.repositorioResponsavel = repositorioResponsavel;
            nameExistsQuery = nameExistsFactory.Create();
        }

        public override async Task Adicionar(Frota frota, Domain.Model.WorkContext context = null)
        {
            Requires.NotNull(frota, nameof(frota));
            // The fleet row and its responsible persons are both written in scope.Context, and
            // Commit is reached only after both awaits succeed. If either throws, the using
            // declaration disposes the scope without Commit having run.
            using var scope = new ScopedUnitOfWork(context, ConnectionManager);
            await scope.Begin().NoSync();
            await InsertCommand.Execute(frota, scope.Context).NoSync();
            // The responsible persons are keyed by frota.Identidade.Valor, so the fleet's identity
            // has to be set before Adicionar is called.
            await repositorioResponsavel.Adicionar(frota.Identidade.Valor, frota.Responsaveis, scope.Context).NoSync();
            scope.Commit();
        }

        public async Task<IdentidadeFrota> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeFrota(value);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            // Base initialization runs first and the responsible-person store second; a failure in
            // the first means the second never runs.
            await base.Initialize(cancellationToken).NoSync();
            await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        Task<bool> RepositorioLeituraFrota.Existe(IdentidadeFrota identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);

        public override async Task Remover(Frota frota, Domain.Model.WorkContext context = null)
        {
            Requires.NotNull(frota, nameof(frota));
            // A plain Frota that was never loaded has no version and no original responsible list,
            // so it is rejected here, before any scope is opened.
            Verify.Operation(frota is FrotaSnapshot, Strings.RemoverEntidadeNaoAdicionada);
            var frotaSnapshot = (FrotaSnapshot)frota;
            using var scope = new ScopedUnitOfWork(context, ConnectionManager);
            await scope.Begin().NoSync();
            await DeleteCommand.Execute(frotaSnapshot, scope.Context).NoSync();
            // The responsible persons removed are those recorded at load time, not the current
            // Responsaveis, so entries added in memory after loading are not passed to this call.
            await repositorioResponsavel.Remover(frotaSnapshot.Identidade.Valor, frotaSnapshot.ResponsaveisOriginais, scope.Context).NoSync();
            scope.Commit();
        }

        public override async Task<Frota> Restaurar(IdentidadeFrota identidade, CancellationToken cancellationToken = default)
        {
            // FindOneQuery yields a FrotaSnapshot, so a null result means there is no row for this
            // identity, and in that case the responsible-person store is never queried.
            var frota = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();
            if (frota == null)
                return null;
            // Attaching the responsible persons also records them as the originals that Salvar and
            // Remover later pass to the responsible-person store.
            frota.RestaurarResponsaveis(await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync());
            return frota;
        }

        public override async Task Salvar(Frota frota, Domain.Model.WorkContext context = null)
        {
            Requires.NotNull(frota, nameof(frota));
            Verify.Operation(frota is FrotaSnapshot, Strings.SalvarEntidadeNaoAdicionada);
            var frotaSnapshot = (FrotaSnapshot)frota;
            using var scope = new ScopedUnitOfWork(context, ConnectionManager);
            await scope.Begin().NoSync();
            await UpdateCommand.Execute(frotaSnapshot, scope.Context).NoSync();
            // Both the list as loaded by Restaurar and the list as it is now are handed to the
            // store; the update command has already run within the same scope.
            await repositorioResponsavel.Salvar(frotaSnapshot.Identidade.Valor, frotaSnapshot.ResponsaveisOriginais, frotaSnapshot.Responsaveis, scope.Context).NoSync();
            scope.Commit();
        }
    }
}
