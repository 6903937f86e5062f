using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAtividade
{
    /// <summary>
    /// An activity as loaded from storage: adds its version and remembers the responsible people
    /// it had when loaded.
    /// </summary>
    internal sealed class AtividadeSnapshot : Atividade, OptimisticallyLocked
    {
        private IdentidadePessoa[] responsaveisSnapshot;

        public AtividadeSnapshot(
            IdentidadeAtividade identidade,
            IdentidadeTipoAtividade tipoAtividade,
            NomeEntidade nome,
            IdentidadeAplicativo aplicativo,
            EntityVersion version) : base(identidade, tipoAtividade, nome, aplicativo)
        {
            Version = version;
        }

        /// <summary>
        /// Empty before the links are loaded, so an activity with no stored links yields no
        /// removals.
        /// </summary>
        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        /// <summary>
        /// Keeps the loaded array as the baseline for later saves and deletes, then adds each
        /// person to the live list.
        /// </summary>
        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            responsaveisSnapshot = responsaveisRecuperados;

            foreach (var responsavel in responsaveisRecuperados)
                AdicionarResponsavel(responsavel);
        }
    }
}
