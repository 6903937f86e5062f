/*
 * Composite key of a recipe item: the recipe's integer identity paired with the product's, mapped
 * to idrecipe and idproduct by ItemReceitaDatabaseAdapter.
 */
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    internal sealed class IdentidadeItemReceita
    {
        public IdentidadeItemReceita(int identidadeReceita, int identidadeProduto)
        {
            IdentidadeReceita = identidadeReceita;
            IdentidadeProduto = identidadeProduto;
        }

        public int IdentidadeReceita { get; }
        public int IdentidadeProduto { get; }
    }
}
