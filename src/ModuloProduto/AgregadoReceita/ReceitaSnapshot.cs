/*
 * Recipe as loaded from storage: a Receita with its row version and the item array it was restored
 * with, which the repository passes as the original items when removing or saving.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    internal sealed class ReceitaSnapshot : Receita, OptimisticallyLocked
    {
        private ItemReceita[] itensSnapshot;

        public ReceitaSnapshot(IdentidadeReceita identidade, NomeEntidade nome, Domain.Model.EntityVersion version) : base(identidade, nome, GetTempItems())
        {
            Version = version;
        }

        /// <summary>
        /// Gives the base constructor one item, product identity -1 at Porcentagem.Cem, until
        /// RestaurarItems replaces it.
        /// </summary>
        private static ItemReceita[] GetTempItems()
        {
            return new ItemReceita[]
                   {
                       new ItemReceita(new IdentidadeProduto(-1),
                                       Estrutura.Modelo.Porcentagem.Cem)
                   };
        }

        /// <summary>
        /// Before RestaurarItems runs, itensSnapshot is null and is passed through OrEmptyIfNull.
        /// </summary>
        public IEnumerable<ItemReceita> ItensOriginais => itensSnapshot.OrEmptyIfNull();

        public Domain.Model.EntityVersion Version { get; }
        public void RestaurarItems(ItemReceita[] itensRecuperados)
        {
            itensSnapshot = itensRecuperados;
            AlterarItems(itensSnapshot);
        }
    }
}
