/*
 * Persists controller sensors through a versioned base repository that receives the generic
 * insert, find, update, delete, existence and table factories and the connection manager. Its one
 * added operation issues new identities from an Int32 generator scoped to the SensorControlador
 * type; there is no name lookup. The explicit Existe forwards the read interface to the base, so
 * one instance serves both interfaces.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorControlador
{
    /// <summary>
    /// Stores controller sensors using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioSensorControlador : BancoDadosRepositorioVersionadoComIdentidade<SensorControlador, SensorControladorSnapshot, IdentidadeSensorControlador>, RepositorioSensorControlador, RepositorioLeituraSensorControlador
    {
        /// <summary>
        /// There is no name query, so every argument is passed straight to the base and the body
        /// stays empty; all storage behaviour for this type is the base's.
        /// </summary>
        public DatabaseRepositorioSensorControlador(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<SensorControlador>> identityGenerator, CreateTableFactory<SensorControlador> createTableFactory, ExistsFactory<SensorControlador, IdentidadeSensorControlador> existsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<SensorControlador> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<SensorControladorSnapshot, IdentidadeSensorControlador> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<SensorControladorSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<SensorControladorSnapshot, IdentidadeSensorControlador> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Ids come from a generator scoped to the SensorControlador type.
        /// </summary>
        public async Task<IdentidadeSensorControlador> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Only a number is obtained here; nothing is stored until a controller sensor built
            // with this identity is inserted through the base. The cancellation token is handed to
            // the generator.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wrapping the raw int in the controller sensor's identity type keeps it apart from
            // other entities' identities.
            return new IdentidadeSensorControlador(value);
        }

        /// <summary>
        /// Explicit implementation routing the read interface's Existe to the base Existe, so both
        /// interfaces share one existence check.
        /// </summary>
        Task<bool> RepositorioLeituraSensorControlador.Existe(IdentidadeSensorControlador identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
