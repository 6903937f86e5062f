/*
 * Persists applied product section sensors by handing table creation, existence, insert, find,
 * update and delete to the versioned base repository through the factories it receives. It adds
 * only the minting of new typed ids, read from the IdentityGenerator the base holds. It also
 * routes the read-only interface's existence check to the base's Existe.
 */
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao
{
    /// <summary>
    /// Stores applied product section sensors using the generic versioned operations of the base, one row each.
    /// </summary>
    internal sealed class DatabaseRepositorioSensorSecaoProdutoAplicacao : BancoDadosRepositorioVersionadoComIdentidade<SensorSecaoProdutoAplicacao, SensorSecaoProdutoAplicacaoSnapshot, IdentidadeSensorSecaoProdutoAplicacao>, RepositorioSensorSecaoProdutoAplicacao, RepositorioLeituraSensorSecaoProdutoAplicacao
    {
        /// <summary>
        /// Holds no state of its own. Every factory and the connection manager go straight to the
        /// base, in the order its constructor takes them.
        /// </summary>
        public DatabaseRepositorioSensorSecaoProdutoAplicacao(Int32IdentityGenerator<Domain.Infrastructure.IdentityGeneration.ByTypeIdentityScope<SensorSecaoProdutoAplicacao>> identityGenerator, CreateTableFactory<SensorSecaoProdutoAplicacao> createTableFactory, ExistsFactory<SensorSecaoProdutoAplicacao, IdentidadeSensorSecaoProdutoAplicacao> existsFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<SensorSecaoProdutoAplicacao> insertOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<SensorSecaoProdutoAplicacaoSnapshot, IdentidadeSensorSecaoProdutoAplicacao> findOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<SensorSecaoProdutoAplicacaoSnapshot> updateOneFactory, Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<SensorSecaoProdutoAplicacaoSnapshot, IdentidadeSensorSecaoProdutoAplicacao> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
        {
        }

        /// <summary>
        /// Ids come from a generator scoped to the SensorSecaoProdutoAplicacao type.
        /// </summary>
        public async Task<IdentidadeSensorSecaoProdutoAplicacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
        {
            // Draws the next integer from the type-scoped generator, passing the cancellation
            // token on to it.
            var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
            // Wraps the raw integer in the typed identity so callers only handle
            // IdentidadeSensorSecaoProdutoAplicacao values, never bare ints.
            return new IdentidadeSensorSecaoProdutoAplicacao(value);
        }

        /// <summary>
        /// Explicit implementation for the read-only interface that forwards to the inherited
        /// Existe. Code holding only RepositorioLeituraSensorSecaoProdutoAplicacao therefore gets
        /// the same check as the full repository.
        /// </summary>
        Task<bool> RepositorioLeituraSensorSecaoProdutoAplicacao.Existe(IdentidadeSensorSecaoProdutoAplicacao identidade, CancellationToken cancellationToken) => Existe(identidade, cancellationToken);
    }
}
