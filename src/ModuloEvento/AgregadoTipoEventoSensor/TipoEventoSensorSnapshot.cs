using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoSensor
{
    /// <summary>
    /// A sensor event type as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class TipoEventoSensorSnapshot : TipoEventoSensor, OptimisticallyLocked
    {
        public TipoEventoSensorSnapshot(IdentidadeTipoEventoSensor identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
