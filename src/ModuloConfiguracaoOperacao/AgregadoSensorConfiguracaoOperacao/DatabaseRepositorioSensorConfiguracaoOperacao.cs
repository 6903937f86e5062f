/*
 * Persists operation set-up sensors through a versioned base repository that receives the generic
 * insert, find, update, delete, existence and table factories and the connection manager. It adds
 * one operation of its own, issuing new identities from an Int32 generator scoped to the
 * SensorConfiguracaoOperacao type, and has no name lookup. The explicit Existe forwards the read
 * interface to the base, so one instance serves both the write and read interfaces.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao
{
    /// <summary>
    /// Stores operation set-up sensors using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioSensorConfiguracaoOperacao : BancoDadosRepositorioVersionadoComIdentidade<SensorConfiguracaoOperacao, SensorConfiguracaoOperacaoSnapshot, IdentidadeSensorConfiguracaoOperacao>, RepositorioSensorConfiguracaoOperacao, RepositorioLeituraSensorConfiguracaoOperacao
    {
        /// <summary>
        /// No name query is taken here: every argument goes straight to the base and the body is
        /// empty, so all storage behaviour for this type is the base's.
        /// </summary>
        public DatabaseRepositorioSensorConfiguracaoOperacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<SensorConfiguracaoOperacao>> identityGenerator, CreateTableFactory<SensorConfiguracaoOperacao> createTableFactory, ExistsFactory<SensorConfiguracaoOperacao, IdentidadeSensorConfiguracaoOperacao> existsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<SensorConfiguracaoOperacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<SensorConfiguracaoOperacaoSnapshot, IdentidadeSensorConfiguracaoOperacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<SensorConfiguracaoOperacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<SensorConfiguracaoOperacaoSnapshot, IdentidadeSensorConfiguracaoOperacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Ids come from a generator scoped to the SensorConfiguracaoOperacao type.
        /// </summary>
        public async Task<IdentidadeSensorConfiguracaoOperacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Only a number is obtained; nothing is stored until a sensor built with this identity
            // is inserted through the base. The cancellation token is passed to the generator.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wrapping the raw int in the sensor's identity type keeps it from being passed where
            // another entity's identity is expected.
            return new IdentidadeSensorConfiguracaoOperacao(value);
        }

        /// <summary>
        /// Explicit implementation that sends the read interface's Existe to the base Existe, so
        /// both interfaces run the same existence check.
        /// </summary>
        Task<bool> RepositorioLeituraSensorConfiguracaoOperacao.Existe(IdentidadeSensorConfiguracaoOperacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
