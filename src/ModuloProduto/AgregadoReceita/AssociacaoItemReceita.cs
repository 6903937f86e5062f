using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    /// <summary>
    /// A recipe item together with the id of the recipe it belongs to, which is what an item row
    /// holds.
    /// </summary>
    internal sealed class AssociacaoItemReceita
    {
        public AssociacaoItemReceita(int identidadeReceita, ItemReceita itemReceita)
        {
            IdentidadeReceita = identidadeReceita;
            ItemReceita = itemReceita;
        }

        public int IdentidadeReceita { get; }
        public ItemReceita ItemReceita { get; }
    }
}
