/*
 * Stores the workshift aggregate in two parts. Its own row goes through the insert, find, update
 * and delete commands inherited from the versioned base repository. Its list of responsible people
 * goes through a separate responsible repository, keyed by the workshift's integer id. Adicionar,
 * Salvar and Remover each open a ScopedUnitOfWork on the given context and call Commit only after
 * both parts are written, so a thrown exception skips Commit. Salvar and Remover accept only a
 * TurnoSnapshot, the type Restaurar returns, because they need the responsible list as it was when
 * it was loaded.
 */
using System;
using System.Data.Common;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoTurno;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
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

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoTurno
{
    internal sealed class DatabaseRepositorioTurno 
        : BancoDadosRepositorioVersionadoComIdentidade<
            Turno,
            TurnoSnapshot,
            IdentidadeTurno>,
        RepositorioTurno,
        RepositorioLeituraTurno
    {
        /// <summary>
        /// Handles the rows that link a workshift to its responsible people. Every call passes the
        /// workshift's integer id instead of the aggregate.
        /// </summary>
        private readonly DatabaseRepositorioResponsavel<Turno> repositorioResponsavel;

        /// <summary>
        /// Built once in the constructor from the name-exists factory and reused by every
        /// NomeExiste call. It takes the raw name string.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTurno(
            Int32IdentityGenerator<ByTypeIdentityScope<Turno>> identityGenerator,
            CreateTableFactory<Turno> createTableFactory,
            ExistsFactory<Turno, IdentidadeTurno> existsFactory,
            NameExistsFactory<Turno> nameExistsFactory,
            InsertOneEntityFactory<Turno> insertOneFactory,
            FindOneEntityFactory<TurnoSnapshot, IdentidadeTurno> findOneFactory,
            UpdateOneEntityFactory<TurnoSnapshot> updateOneFactory,
            DeleteOneEntityFactory<TurnoSnapshot, IdentidadeTurno> deleteOneFactory,
            DatabaseRepositorioResponsavel<Turno> repositorioResponsavel,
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

        /// <summary>
        /// The workshift row is inserted before its responsible links. This matches the required
        /// association from the workshift-responsible table to the workshift key.
        /// </summary>
        public override async Task Adicionar(Turno turno, WorkContext context = null)
        {
            Requires.NotNull(turno, nameof(turno));

            using var scope = new ScopedUnitOfWork(context, base.ConnectionManager);

            await scope.Begin()
                       .NoSync();

            await base.InsertCommand.Execute(turno, scope.Context)
                                    .NoSync();

            await this.repositorioResponsavel.Adicionar(
                          turno.Identidade.Valor,
                          turno.Responsaveis,
                          scope.Context)
                      .NoSync();

            // Reached only after both writes have completed. An exception leaves the using block
            // without Commit, and the scope is disposed uncommitted.
            scope.Commit();
        }

        /// <summary>
        /// Takes the next Int32 from the generator scoped to the Turno type and wraps it in an
        /// identity. Nothing is written to the workshift table here.
        /// </summary>
        public async Task<IdentidadeTurno> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            Int32 value = await base.IdentityGenerator.NextId(cancellationToken)
                                                      .NoSync();

            return new IdentidadeTurno(value);
        }

        /// <summary>
        /// The base setup runs first and the responsible repository's setup second. This prepares
        /// the workshift storage before the link storage that refers to it.
        /// </summary>
        public override async Task Initialize(CancellationToken cancellationToken = default)
        {
            await base.Initialize(cancellationToken)
                      .NoSync();

            await this.repositorioResponsavel.Inicializar(cancellationToken)
                      .NoSync();
        }

        /// <summary>
        /// Passes only the string inside the name. A null nome throws NullReferenceException here,
        /// because no argument check comes before it.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Removal runs in the reverse order of Adicionar: the links are removed first, then the
        /// workshift row.
        /// </summary>
        public override async Task Remover(Turno turno, WorkContext context = null)
        {
            Requires.NotNull(turno, nameof(turno));

            // Only a TurnoSnapshot carries the responsible list as originally loaded. A Turno
            // built in memory fails the check below with the not-added message.
            var turnoSnapshot = turno as TurnoSnapshot;

            Verify.Operation(
                turnoSnapshot != null,
                Strings.RemoverEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, base.ConnectionManager);

            await scope.Begin()
                       .NoSync();

            // Uses ResponsaveisOriginais, the list read in Restaurar, not the current
            // Responsaveis. The links removed are therefore the ones last loaded from storage.
            await this.repositorioResponsavel.Remover(
                          turnoSnapshot.Identidade.Valor,
                          turnoSnapshot.ResponsaveisOriginais,
                          scope.Context)
                      .NoSync();

            await base.DeleteCommand.Execute(turnoSnapshot, scope.Context)
                                    .NoSync();

            scope.Commit();
        }

        /// <summary>
        /// Returns null when no row matches the id. Otherwise it loads the responsible ids in a
        /// separate query and copies them into the snapshot before returning it.
        /// </summary>
        public override async Task<Turno> Restaurar(IdentidadeTurno identidade, CancellationToken cancellationToken = default)
        {
            TurnoSnapshot turno = await base.FindOneQuery.Execute(identidade, cancellationToken)
                                                         .NoSync();

            if (turno == null)
                return null;

            IdentidadePessoa[] responsaveis = await this.repositorioResponsavel
                                                        .Restaurar(
                                                            identidade.Valor,
                                                            cancellationToken)
                                                        .NoSync();
            
            // Besides filling the aggregate, this records the list as the original set that Salvar
            // and Remover later pass along.
            turno.RestaurarResponsaveis(responsaveis);

            return turno;
        }

        public override async Task Salvar(Turno turno, WorkContext context = null)
        {
            Requires.NotNull(turno, nameof(turno));

            var turnoSnapshot = turno as TurnoSnapshot;

            Verify.Operation(
                turnoSnapshot != null,
                Strings.SalvarEntidadeNaoAdicionada);

            using var scope = new ScopedUnitOfWork(context, base.ConnectionManager);

            await scope.Begin()
                       .NoSync();

            // The update receives the snapshot, which carries the Version read when the row was
            // loaded.
            await base.UpdateCommand.Execute(turnoSnapshot, scope.Context)
                                    .NoSync();

            // Receives both the list as loaded and the current list, so the responsible repository
            // sees the before and after state of the links.
            await this.repositorioResponsavel.Salvar(
                          turnoSnapshot.Identidade.Valor,
                          turnoSnapshot.ResponsaveisOriginais,
                          turnoSnapshot.Responsaveis,
                          scope.Context)
                      .NoSync();

            scope.Commit();
        }

        /// <summary>
        /// Explicit implementation of the read interface member; it only forwards to the base
        /// Existe.
        /// </summary>
        Task<bool> RepositorioLeituraTurno.Existe(IdentidadeTurno identidade, CancellationToken cancellationToken)
            => base.Existe(identidade, cancellationToken);
    }
}
