/*
 * Persists sensor event types through the shared versioned base class. The base receives every
 * CRUD factory, the id generator and the connection manager, and this class adds id creation and a
 * name-existence check. The name query comes from its own factory, is built once in the
 * constructor and is reused for every check. Reads return snapshots that carry the stored version,
 * which later updates and deletes use.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoSensor
{
    /// <summary>
    /// Stores sensor event types using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioTipoEventoSensor : BancoDadosRepositorioVersionadoComIdentidade<TipoEventoSensor, TipoEventoSensorSnapshot, IdentidadeTipoEventoSensor>, RepositorioTipoEventoSensor, RepositorioLeituraTipoEventoSensor
    {
        /// <summary>
        /// Takes the bare name string and answers whether a sensor event type row already has it.
        /// </summary>
        private readonly RepositoryQuery<string, bool> nameExistsQuery;

        public DatabaseRepositorioTipoEventoSensor(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<TipoEventoSensor>> identityGenerator, CreateTableFactory<TipoEventoSensor> createTableFactory, ExistsFactory<TipoEventoSensor, IdentidadeTipoEventoSensor> existsFactory, NameExistsFactory<TipoEventoSensor> nameExistsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<TipoEventoSensor> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<TipoEventoSensorSnapshot, IdentidadeTipoEventoSensor> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<TipoEventoSensorSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<TipoEventoSensorSnapshot, IdentidadeTipoEventoSensor> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
            // Built once here; NomeExiste never creates another query object.
            nameExistsQuery = nameExistsFactory.Create();
        }

        /// <summary>
        /// Ids come from a generator scoped to the TipoEventoSensor type.
        /// </summary>
        public async Task<IdentidadeTipoEventoSensor> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Each call asks the generator scoped to TipoEventoSensor for its next int.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // The int is wrapped without change, so a value of 7 becomes identity 7.
            return new IdentidadeTipoEventoSensor(value);
        }

        /// <summary>
        /// Checks the raw name text across every stored sensor event type.
        /// </summary>
        public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
        {
            // No id is sent with the name, so the check cannot exclude the type being edited.
            // Renaming a type to the name it already has reports true.
            return nameExistsQuery.Execute(nome.Valor, cancellationToken);
        }

        /// <summary>
        /// Explicit implementation for the read interface that forwards to the base Existe, so both
        /// interfaces share one lookup.
        /// </summary>
        Task<bool> RepositorioLeituraTipoEventoSensor.Existe(IdentidadeTipoEventoSensor identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
