using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorControlador;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorControlador
{
    /// <summary>
    /// A controller sensor as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class SensorControladorSnapshot : SensorControlador, OptimisticallyLocked
    {
        public SensorControladorSnapshot(IdentidadeSensorControlador identidade, IdentidadeControlador controlador, EntityVersion version) : base(identidade, controlador)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
