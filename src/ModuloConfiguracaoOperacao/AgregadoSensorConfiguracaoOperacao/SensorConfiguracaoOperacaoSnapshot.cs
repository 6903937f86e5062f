using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorConfiguracaoOperacao
{
    /// <summary>
    /// An operation set-up sensor as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class SensorConfiguracaoOperacaoSnapshot : SensorConfiguracaoOperacao, OptimisticallyLocked
    {
        public SensorConfiguracaoOperacaoSnapshot(IdentidadeSensorConfiguracaoOperacao identidade, IdentidadeConfiguracaoOperacao configuracaoOperacao, EntityVersion version) : base(identidade, configuracaoOperacao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
