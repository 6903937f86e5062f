using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao
{
    /// <summary>
    /// An applied product sensor as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class SensorProdutoAplicacaoSnapshot : SensorProdutoAplicacao, OptimisticallyLocked
    {
        public SensorProdutoAplicacaoSnapshot(IdentidadeSensorProdutoAplicacao identidade, IdentidadeProdutoAplicacao produtoAplicacao, EntityVersion version) : base(identidade, produtoAplicacao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
