/*
 * Extends the domain fleet with its database version and with the responsible persons as they were
 * loaded, which the repository hands to the responsible-person store in Salvar and Remover.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoFrota
{
    internal sealed class FrotaSnapshot : Frota, OptimisticallyLocked
    {
        private IdentidadePessoa[] responsaveisSnapshot;

        public FrotaSnapshot(IdentidadeFrota identidade, NomeEntidade nome, IdentidadeChecklistVeiculo checklistVeiculo, EntityVersion version) : base(identidade, nome, checklistVeiculo)
        {
            Version = version;
        }

        /// <summary>
        /// Until RestaurarResponsaveis runs, the backing field is null; the property reads it
        /// through OrEmptyIfNull.
        /// </summary>
        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            // The array reference itself is kept, not a copy, so later changes to the caller's
            // array also show in ResponsaveisOriginais. A null argument is stored first and then
            // throws in the foreach.
            responsaveisSnapshot = responsaveisRecuperados;
            foreach (var responsavel in responsaveisRecuperados)
                AdicionarResponsavel(responsavel);
        }
    }
}
