using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao
{
    /// <summary>
    /// An applied product section sensor as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class SensorSecaoProdutoAplicacaoSnapshot : SensorSecaoProdutoAplicacao, OptimisticallyLocked
    {
        public SensorSecaoProdutoAplicacaoSnapshot(IdentidadeSensorSecaoProdutoAplicacao identidade, IdentidadeSecaoProdutoAplicacao secaoProdutoAplicacao, EntityVersion version) : base(identidade, secaoProdutoAplicacao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
