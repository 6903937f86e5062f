using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoSensor
{
    /// <summary>
    /// A sensor event as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class EventoSensorSnapshot : EventoSensor, OptimisticallyLocked
    {
        public EventoSensorSnapshot(IdentidadeEventoSensor identidade, IdentidadeTipoEventoSensor identidadeTipoEventoSensor, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao, EntityVersion version) : base(identidade, identidadeTipoEventoSensor, nome, unidadeMedida, valorPadrao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
