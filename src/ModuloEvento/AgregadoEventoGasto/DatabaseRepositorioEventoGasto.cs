/*
 * Persists expense events through the versioned base repository, which receives the factories for
 * table creation, existence, insert, find, update and delete. On top of that it mints typed ids
 * from the generator scoped to EventoGasto and answers whether a name is already taken. The name
 * query is created once in the constructor and shared by every NomeExiste call. The read-only
 * interface's Existe is forwarded to the base's.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoGasto
{
    /// <summary>
    /// Stores expense events using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioEventoGasto : BancoDadosRepositorioVersionadoComIdentidade<EventoGasto, EventoGastoSnapshot, IdentidadeEventoGasto>, RepositorioEventoGasto, RepositorioLeituraEventoGasto
    {
        /// <summary>
        /// Created once from NameExistsFactory and reused. Given the name string, it returns
        /// whether any stored expense event has it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// Every dependency except the name factory is forwarded to the base constructor. The name
        /// factory is consumed here to build nameExistsQuery.
        /// </summary>
        public DatabaseRepositorioEventoGasto(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<EventoGasto>> identityGenerator, CreateTableFactory<EventoGasto> createTableFactory, ExistsFactory<EventoGasto, IdentidadeEventoGasto> existsFactory, NameExistsFactory<EventoGasto> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<EventoGasto> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<EventoGastoSnapshot, IdentidadeEventoGasto> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<EventoGastoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<EventoGastoSnapshot, IdentidadeEventoGasto> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The query is built here rather than per call, so NomeExiste only executes it.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the EventoGasto type.
        /// </summary>
        public async Task<IdentidadeEventoGasto> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Awaits the next integer from the type-scoped generator, passing the cancellation
            // token on to it.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wraps the integer in IdentidadeEventoGasto so no bare id leaves the repository.
            return new IdentidadeEventoGasto(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored expense event.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Passes only the name's string value, so the match is on that text alone.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit interface member that forwards to the inherited Existe. Callers typed as
        /// RepositorioLeituraEventoGasto reach the same base check.
        /// </summary>
        Task<bool> RepositorioLeituraEventoGasto.Existe(IdentidadeEventoGasto identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
