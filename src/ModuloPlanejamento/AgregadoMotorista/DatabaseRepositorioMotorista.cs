/*
 * Persists and loads Motorista aggregates in the database. The constructor turns each injected
 * factory into one command or query, and hands the table-creation and existence factories to the
 * base class. Adicionar inserts any Motorista. Remover and Salvar accept only a MotoristaSnapshot,
 * the type that Restaurar's query returns, so an entity must be loaded before it can be changed or
 * removed. Each write runs inside a ScopedUnitOfWork built from the optional caller context and
 * the shared connection manager, and Commit is reached only after the awaited command has
 * finished.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Model;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMotorista
{
    internal sealed class DatabaseRepositorioMotorista :
        BancoDadosRepositorio<Motorista, IdentidadeMotorista>,
        RepositorioMotorista,
        RepositorioLeituraMotorista
    {
        readonly ConnectionManager connectionManager;
        readonly RepositoryCommand<Motorista> insertCommand;
        readonly RepositoryQuery<IdentidadeMotorista, MotoristaSnapshot> findOneQuery;
        readonly RepositoryCommand<MotoristaSnapshot> updateCommand;
        readonly RepositoryCommand<MotoristaSnapshot> deleteCommand;

        public DatabaseRepositorioMotorista(
            CreateTableFactory<Motorista> createTableFactory,
            ExistsFactory<Motorista, IdentidadeMotorista> existsFactory,
            InsertOneEntityFactory<Motorista> insertOneFactory,
            FindOneEntityFactory<MotoristaSnapshot, IdentidadeMotorista> findOneFactory,
            UpdateOneEntityFactory<MotoristaSnapshot> updateOneFactory,
            DeleteOneEntityFactory<MotoristaSnapshot, IdentidadeMotorista> deleteOneFactory,
            ConnectionManager connectionManager) : base(createTableFactory, existsFactory)
        {
            this.connectionManager = connectionManager;
            // Each command and query is created once here and reused on every call. The factories
            // themselves are not kept.
            insertCommand = insertOneFactory.Create();
            findOneQuery = findOneFactory.Create();
            updateCommand = updateOneFactory.Create();
            deleteCommand = deleteOneFactory.Create();
        }

        public async Task Adicionar(Motorista motorista, WorkContext? context = null)
        {
            Requires.NotNull(motorista, nameof(motorista));

            // If the insert throws, Commit is skipped and the using block still disposes the
            // scope. How Begin and Commit treat an existing caller context is up to
            // ScopedUnitOfWork.
            using (ScopedUnitOfWork scope = new ScopedUnitOfWork(context, connectionManager))
            {
                await scope.Begin().NoSync();

                await insertCommand.Execute(motorista, scope.Context).NoSync();

                scope.Commit();
            }
        }

        public async Task Remover(Motorista motorista, WorkContext? context = null)
        {
            Requires.NotNull(motorista, nameof(motorista));

            // Only a snapshot carries the EntityVersion read from its row. A Motorista built in
            // memory gives null here and fails the check below.
            MotoristaSnapshot? motoristaSnapshot = motorista as MotoristaSnapshot;

            Verify.Operation(
                motoristaSnapshot is not null,
                Strings.RemoverEntidadeNaoAdicionada);

            using (ScopedUnitOfWork scope = new ScopedUnitOfWork(context, connectionManager))
            {
                await scope.Begin().NoSync();

                await deleteCommand.Execute(motoristaSnapshot, scope.Context).NoSync();

                scope.Commit();
            }
        }

        /// <summary>
        /// The result is typed Motorista, but it is the snapshot built by the query. That is what
        /// later lets Salvar and Remover accept the same instance.
        /// </summary>
        public async Task<Motorista?> Restaurar(IdentidadeMotorista identidade, CancellationToken cancellationToken = default)
        {
            return await findOneQuery.Execute(identidade, cancellationToken).NoSync();
        }

        public async Task Salvar(Motorista motorista, WorkContext? context = null)
        {
            Requires.NotNull(motorista, nameof(motorista));

            // This is the same gate as in Remover: an entity that was never loaded cannot be
            // updated, because it has no version to lock against.
            MotoristaSnapshot? motoristaSnapshot = motorista as MotoristaSnapshot;

            Verify.Operation(
                motoristaSnapshot is not null,
                Strings.SalvarEntidadeNaoAdicionada);

            using (ScopedUnitOfWork scope = new ScopedUnitOfWork(context, connectionManager))
            {
                await scope.Begin().NoSync();

                await updateCommand.Execute(motoristaSnapshot, scope.Context).NoSync();

                scope.Commit();
            }
        }

        /// <summary>
        /// This explicitly implements the read-repository Existe by forwarding it to the base
        /// class. The check therefore uses the exists factory passed to the base constructor.
        /// </summary>
        Task<bool> Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista.RepositorioLeituraMotorista.Existe(
            IdentidadeMotorista identidade,
            CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
    }
}
