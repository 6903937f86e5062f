using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoGasto
{
    /// <summary>
    /// An expense event type as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class TipoEventoGastoSnapshot : TipoEventoGasto, OptimisticallyLocked
    {
        public TipoEventoGastoSnapshot(IdentidadeTipoEventoGasto identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
