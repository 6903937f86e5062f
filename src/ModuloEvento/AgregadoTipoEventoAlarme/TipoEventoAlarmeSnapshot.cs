using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoAlarme
{
    /// <summary>
    /// An alarm event type as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class TipoEventoAlarmeSnapshot : TipoEventoAlarme, OptimisticallyLocked
    {
        public TipoEventoAlarmeSnapshot(IdentidadeTipoEventoAlarme identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
