/*
 * Extends Planejamento with an EntityVersion for optimistic locking and with the responsaveis
 * array seen at restore time, which the repository passes as ResponsaveisOriginais.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoPlanejamento;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoPlanejamento
{
    internal sealed class PlanejamentoSnapshot : Planejamento, OptimisticallyLocked
    {
        private IdentidadePessoa[] responsaveisSnapshot;

        public PlanejamentoSnapshot(Estrutura.Modelo.ModuloPlanejamento.IdentidadePlanejamento identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        /// <summary>
        /// Keeps the given array itself, not a copy, as the originals and adds each identity to the
        /// entity; a null array throws on the foreach.
        /// </summary>
        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            responsaveisSnapshot = responsaveisRecuperados;
            foreach (var identidade in responsaveisRecuperados) AdicionarResponsavel(identidade);
        }
    }
}
