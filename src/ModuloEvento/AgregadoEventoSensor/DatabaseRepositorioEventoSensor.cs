/*
 * Persists sensor events through the inherited versioned operations, wired from factories for
 * table creation, id-existence checks, insert, find, update and delete, and adds id generation and
 * a name check. The constructor turns the name-exists factory into a single query that every
 * NomeExiste call reuses. New ids are taken from the injected Int32 generator scoped to the
 * EventoSensor type and wrapped as IdentidadeEventoSensor. The read interface's Existe forwards to
 * the inherited implementation, so id checks behave the same through either interface.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoSensor
{
    /// <summary>
    /// Stores sensor events using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioEventoSensor : BancoDadosRepositorioVersionadoComIdentidade<EventoSensor, EventoSensorSnapshot, IdentidadeEventoSensor>, RepositorioEventoSensor, RepositorioLeituraEventoSensor
    {
        /// <summary>
        /// Created once in the constructor and reused by every NomeExiste call on this instance.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        /// <summary>
        /// The base is given all factories but nameExistsFactory, which is used only in this
        /// constructor.
        /// </summary>
        public DatabaseRepositorioEventoSensor(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<EventoSensor>> identityGenerator, CreateTableFactory<EventoSensor> createTableFactory, ExistsFactory<EventoSensor, IdentidadeEventoSensor> existsFactory, NameExistsFactory<EventoSensor> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<EventoSensor> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<EventoSensorSnapshot, IdentidadeEventoSensor> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<EventoSensorSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<EventoSensorSnapshot, IdentidadeEventoSensor> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // The query object is created here once, not on each check.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the EventoSensor type.
        /// </summary>
        public async Task<IdentidadeEventoSensor> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // One generator value per call, wrapped as is, so the new id's Valor equals the
            // generated integer.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            return new IdentidadeEventoSensor(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored sensor event.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // The NomeEntidade is unwrapped to its string before querying; a null nome throws
            // before the query executes.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit interface member so that code typed as the read interface gets the same
        /// inherited Existe result as code using the class.
        /// </summary>
        Task<bool> RepositorioLeituraEventoSensor.Existe(IdentidadeEventoSensor identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
