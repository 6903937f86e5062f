using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoGasto
{
    /// <summary>
    /// An expense event as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class EventoGastoSnapshot : EventoGasto, OptimisticallyLocked
    {
        public EventoGastoSnapshot(IdentidadeEventoGasto identidade, IdentidadeTipoEventoGasto identidadeTipoEventoGasto, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao, EntityVersion version) : base(identidade, identidadeTipoEventoGasto, nome, unidadeMedida, valorPadrao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
