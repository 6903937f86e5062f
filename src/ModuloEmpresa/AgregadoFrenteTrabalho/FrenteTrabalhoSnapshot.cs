/*
 * Extends FrenteTrabalho with the EntityVersion read from the database, as OptimisticallyLocked
 * requires. It also keeps the responsaveis as they were when loaded, so the repository can pass
 * them alongside the current list on save and removal.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

using System.Collections.Generic;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoFrenteTrabalho
{
    internal sealed class FrenteTrabalhoSnapshot : FrenteTrabalho, OptimisticallyLocked
    {
        /// <summary>
        /// Null until RestaurarResponsaveis runs, and ResponsaveisOriginais reports an empty
        /// sequence in the meantime.
        /// </summary>
        private IdentidadePessoa[]? responsaveisSnapshot;

        public FrenteTrabalhoSnapshot(IdentidadeFrenteTrabalho identidade, NomeEntidade nome, PermissaoPlanejamento permissaoPlanejamento, PermissaoVisualizacaoPlanejamento permissaoVisualizacaoPlanejamento, EntityVersion version)
            : base(identidade, nome, permissaoPlanejamento, permissaoVisualizacaoPlanejamento)
        {
            Version = version;
        }

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            // Keeps the same array reference, then adds each entry to the entity through
            // AdicionarResponsavel.
            responsaveisSnapshot = responsaveisRecuperados;

            foreach (var responsavel in responsaveisRecuperados) AdicionarResponsavel(responsavel);
        }
    }
}
