namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoTalhao {
    using System;
    using System.Threading;
    using System.Threading.Tasks;
    using Solribex;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;
    using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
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
    using IRepositorioLeituraTalhao = Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao.RepositorioLeituraTalhao;
    using IRepositorioTalhao = Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao.RepositorioTalhao;

    internal sealed class DatabaseRepositorioTalhao: BancoDadosRepositorioVersionadoComIdentidade<Talhao, TalhaoSnapshot, IdentidadeTalhao>, IRepositorioTalhao, IRepositorioLeituraTalhao {
        private readonly DatabaseRepositorioResponsavel<Talhao> repositorioResponsavel;

        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTalhao(Int32IdentityGenerator<ByTypeIdentityScope<Talhao>> identityGenerator, CreateTableFactory<Talhao> createTableFactory, ExistsFactory<Talhao, IdentidadeTalhao> existsFactory, NameExistsFactory<Talhao> nameExistsFactory, InsertOneEntityFactory<Talhao> insertOneFactory, FindOneEntityFactory<TalhaoSnapshot, IdentidadeTalhao> findOneFactory, UpdateOneEntityFactory<TalhaoSnapshot> updateOneFactory, DeleteOneEntityFactory<TalhaoSnapshot, IdentidadeTalhao> deleteOneFactory, DatabaseRepositorioResponsavel<Talhao> repositorioResponsavel, Solribex.Infrastructure.Database.DataAccess.ConnectionManager connectionManager)
            : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager) {
            this.repositorioResponsavel = repositorioResponsavel;
            this.nameExistsQuery        = nameExistsFactory.Create();
        }

        public override async Task Adicionar(Talhao talhao, WorkContext context = null) {
            Requires.NotNull(talhao, "talhao");

            using var scope = new ScopedUnitOfWork(context, this.ConnectionManager);
            await scope.Begin().NoSync();

            await this.InsertCommand.Execute(talhao, scope.Context).NoSync();
            await this.repositorioResponsavel.Adicionar(talhao.Identidade.Valor, talhao.Responsaveis, scope.Context).NoSync();
            scope.Commit();
        }

        public async Task<IdentidadeTalhao> CriarNovaIdentidade(CancellationToken cancellationToken = default(CancellationToken)) {
            var newId = await this.IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeTalhao(newId);
        }

        public override async Task Initialize(CancellationToken cancellationToken = default(CancellationToken)) {
            await base.Initialize(cancellationToken).NoSync();
            await this.repositorioResponsavel.Inicializar(cancellationToken).NoSync();
        }

        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default(CancellationToken)) {
            return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        public override async Task Remover(Talhao talhao, WorkContext context = null) {
            Requires.NotNull(talhao, "talhao");
            var talhaoSnapshot = talhao as TalhaoSnapshot;
            Verify.Operation(talhaoSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, this.ConnectionManager);
            await scope.Begin().NoSync();

            await this.DeleteCommand.Execute(talhaoSnapshot, scope.Context).NoSync();
            await this.repositorioResponsavel.Remover(talhaoSnapshot.Identidade.Valor, talhaoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();
            scope.Commit();
        }

        public override async Task<Talhao> Restaurar(IdentidadeTalhao identidade, CancellationToken cancellationToken = default(CancellationToken)) {
            var talhao = await this.FindOneQuery.Execute(identidade, cancellationToken).NoSync();

            if (talhao == null)
                return null;

            var identidadeResponsaveis = await this.repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();
            talhao.RestaurarResponsaveis(identidadeResponsaveis);
            return talhao;
        }

        public override async Task Salvar(Talhao talhao, WorkContext context = null) {
            Requires.NotNull(talhao, "talhao");
            var talhaoSnapshot = talhao as TalhaoSnapshot;
            Verify.Operation(talhaoSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, this.ConnectionManager);
            await scope.Begin().NoSync();

            await this.UpdateCommand.Execute(talhaoSnapshot, scope.Context).NoSync();
            await this.repositorioResponsavel.Salvar(talhaoSnapshot.Identidade.Valor, talhaoSnapshot.ResponsaveisOriginais, talhaoSnapshot.Responsaveis, scope.Context).NoSync();
            scope.Commit();
        }

        Task<Boolean> IRepositorioLeituraTalhao.Existe(IdentidadeTalhao identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
