using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoOcupacao
{
    /// <summary>
    /// An occupation event as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class EventoOcupacaoSnapshot : EventoOcupacao, OptimisticallyLocked
    {
        public EventoOcupacaoSnapshot(IdentidadeEventoOcupacao identidade, IdentidadeTipoEventoOcupacao identidadeTipoEventoOcupacao, NomeEntidade nome, UnidadeMedida unidadeMedida, EntityVersion version) : base(identidade, identidadeTipoEventoOcupacao, nome, unidadeMedida)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
