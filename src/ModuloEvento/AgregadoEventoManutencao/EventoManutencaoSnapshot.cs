using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoManutencao
{
    /// <summary>
    /// A maintenance event as loaded from storage, with the version that optimistic locking compares
    /// against on update and delete.
    /// </summary>
    internal sealed class EventoManutencaoSnapshot : EventoManutencao, OptimisticallyLocked
    {
        public EventoManutencaoSnapshot(IdentidadeEventoManutencao identidade, IdentidadeTipoEventoManutencao identidadeTipoEventoManutencao, NomeEntidade nome, UnidadeMedida unidadeMedida, ValorPadrao valorPadrao, EntityVersion version) : base(identidade, identidadeTipoEventoManutencao, nome, unidadeMedida, valorPadrao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
