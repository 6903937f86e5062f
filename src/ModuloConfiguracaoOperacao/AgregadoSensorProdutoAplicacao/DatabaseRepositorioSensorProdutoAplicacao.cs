/*
 * Persists applied product sensors through a versioned base repository that receives the generic
 * insert, find, update, delete, existence and table factories and the connection manager. The one
 * operation added here issues new identities from an Int32 generator scoped to the
 * SensorProdutoAplicacao type; there is no name lookup. The explicit Existe forwards the read
 * interface to the base, so a single instance serves both the write and read repository
 * interfaces.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao
{
    /// <summary>
    /// Stores applied product sensors using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioSensorProdutoAplicacao : BancoDadosRepositorioVersionadoComIdentidade<SensorProdutoAplicacao, SensorProdutoAplicacaoSnapshot, IdentidadeSensorProdutoAplicacao>, RepositorioSensorProdutoAplicacao, RepositorioLeituraSensorProdutoAplicacao
    {
        /// <summary>
        /// Without a name query there is nothing to keep locally: every argument goes to the base
        /// and the body is empty, so all storage behaviour for this type comes from the base.
        /// </summary>
        public DatabaseRepositorioSensorProdutoAplicacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<SensorProdutoAplicacao>> identityGenerator, CreateTableFactory<SensorProdutoAplicacao> createTableFactory, ExistsFactory<SensorProdutoAplicacao, IdentidadeSensorProdutoAplicacao> existsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<SensorProdutoAplicacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<SensorProdutoAplicacaoSnapshot, IdentidadeSensorProdutoAplicacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<SensorProdutoAplicacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<SensorProdutoAplicacaoSnapshot, IdentidadeSensorProdutoAplicacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Ids come from a generator scoped to the SensorProdutoAplicacao type.
        /// </summary>
        public async Task<IdentidadeSensorProdutoAplicacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Only a number is obtained; no row exists until an applied product sensor built with
            // this identity is inserted through the base. The cancellation token is passed to the
            // generator.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wrapping the raw int in the applied product sensor's identity type keeps it from
            // being used as another entity's identity.
            return new IdentidadeSensorProdutoAplicacao(value);
        }

        /// <summary>
        /// Explicit implementation sending the read interface's Existe to the base Existe, so both
        /// interfaces run the same existence check.
        /// </summary>
        Task<bool> RepositorioLeituraSensorProdutoAplicacao.Existe(IdentidadeSensorProdutoAplicacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
