using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoOcupacao
{
    /// <summary>
    /// An occupation event type as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class TipoEventoOcupacaoSnapshot : TipoEventoOcupacao, OptimisticallyLocked
    {
        public TipoEventoOcupacaoSnapshot(IdentidadeTipoEventoOcupacao identidade, NomeEntidade nome, ClassificacaoOcupacao classificacao, EntityVersion version) : base(identidade, nome, classificacao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
