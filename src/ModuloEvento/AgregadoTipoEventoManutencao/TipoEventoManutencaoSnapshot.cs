using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoManutencao
{
    /// <summary>
    /// A maintenance event type as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class TipoEventoManutencaoSnapshot : TipoEventoManutencao, OptimisticallyLocked
    {
        public TipoEventoManutencaoSnapshot(IdentidadeTipoEventoManutencao identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
