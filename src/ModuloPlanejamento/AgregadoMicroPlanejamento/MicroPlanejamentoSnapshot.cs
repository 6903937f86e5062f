/*
 * Extends a micro planning with its row version and with the list of responsible people as loaded
 * from storage. The repository calls RestaurarResponsaveis after reading. That call keeps the
 * array as ResponsaveisOriginais and also fills the entity's current list, so later saves and
 * removals can pass both lists.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using System.Collections.Generic;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMicroPlanejamento
{
    internal sealed class MicroPlanejamentoSnapshot : MicroPlanejamento,
                                                      OptimisticallyLocked
    {
        /// <summary>
        /// Null until RestaurarResponsaveis runs; the field holds the same array reference it is
        /// given, not a copy.
        /// </summary>
        private IdentidadePessoa[] responsaveisSnapshot;

        public MicroPlanejamentoSnapshot(IdentidadeMicroPlanejamento identidade,
                                         IdentidadePlanejamento identidadePlanejamento,
                                         NomeEntidade nome,
                                         NomeCurtoEntidade nomeCurto,
                                         EntityVersion version)
            : base(identidade, identidadePlanejamento, nome, nomeCurto)
        {
            this.Version = version;
        }

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();
        public EntityVersion Version { get; }

        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            this.responsaveisSnapshot = responsaveisRecuperados;

            // A null array is stored first, but it then makes this foreach throw
            // NullReferenceException.
            foreach (var responsavel in responsaveisRecuperados)
                this.AdicionarResponsavel(responsavel);
        }
    }
}
