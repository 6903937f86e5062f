/*
 * Carries a stored work front and planning link together with the row version read from the
 * database, exposing that version through OptimisticallyLocked. The adapter creates it, and the
 * repository's find, update and delete factories are typed to it.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoPlanejamento
{
    internal sealed class FrenteTrabalhoPlanejamentoSnapshot : FrenteTrabalhoPlanejamento,
                                                               OptimisticallyLocked
    {
        public FrenteTrabalhoPlanejamentoSnapshot(IdentidadeFrenteTrabalhoPlanejamento identidade,
                                                  EntityVersion version)
            : base(identidade)
        {
            this.Version = version;
        }

        public EntityVersion Version { get; }
    }
}
