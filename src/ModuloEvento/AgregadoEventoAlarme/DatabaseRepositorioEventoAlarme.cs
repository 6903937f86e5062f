/*
 * Persists alarm events by handing table creation, existence, insert, find, update and delete to
 * the versioned base repository. It adds two things of its own: minting new typed ids from the
 * type-scoped generator, and checking whether a name is already used. The name query is built once
 * from its factory and reused by every NomeExiste call. The read-only interface's existence check
 * is routed to the base's Existe.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoAlarme
{
    /// <summary>
    /// Stores alarm events using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioEventoAlarme : BancoDadosRepositorioVersionadoComIdentidade<EventoAlarme, EventoAlarmeSnapshot, IdentidadeEventoAlarme>, RepositorioEventoAlarme, RepositorioLeituraEventoAlarme
    {
        /// <summary>
        /// Built once in the constructor from NameExistsFactory. It takes the name text and yields
        /// whether a match exists.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// The name factory is the only dependency not passed to the base. All the others go to it
        /// in the order its constructor takes them.
        /// </summary>
        public DatabaseRepositorioEventoAlarme(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<EventoAlarme>> identityGenerator, CreateTableFactory<EventoAlarme> createTableFactory, ExistsFactory<EventoAlarme, IdentidadeEventoAlarme> existsFactory, NameExistsFactory<EventoAlarme> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<EventoAlarme> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<EventoAlarmeSnapshot, IdentidadeEventoAlarme> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<EventoAlarmeSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<EventoAlarmeSnapshot, IdentidadeEventoAlarme> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the EventoAlarme type.
        /// </summary>
        public async Task<IdentidadeEventoAlarme> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Draws the next integer from the generator, passing the cancellation token on to it.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wraps the raw integer so callers only handle IdentidadeEventoAlarme values.
            return new IdentidadeEventoAlarme(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored alarm event.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // Unwraps the name to its string before querying, so only that text takes part in the
            // comparison.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation for the read-only interface, forwarding to the inherited Existe
        /// so both interfaces run the same check.
        /// </summary>
        Task<bool> RepositorioLeituraEventoAlarme.Existe(IdentidadeEventoAlarme identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
