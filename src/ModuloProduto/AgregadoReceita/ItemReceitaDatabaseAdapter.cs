/*
 * Maps recipe-item rows. FromDataReader builds an ItemReceita from the product identity and
 * concentration, while the ToDbParameters overloads write either the composite key or a full
 * association of recipe identity, product and concentration.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    internal sealed class ItemReceitaDatabaseAdapter : DatabaseToObjectAdapter<ItemReceita>,
                                                       ObjectToDatabaseAdapter<AssociacaoItemReceita>,
                                                       ObjectToDatabaseAdapter<IdentidadeItemReceita>
    {
        //DatabaseToObjectAdapter<ItemReceita>
        public ItemReceita FromDataReader(MappedDbDataReader reader)
        {
            // The recipe identity is not read; the row yields only the product and its
            // concentration, read as a float into a Porcentagem.
            return new ItemReceita(new IdentidadeProduto(reader.GetInt32("idproduct")),
                                   new Porcentagem(reader.GetFloat("concentration")));
        }
        //ObjectToDatabaseAdapter<IdentidadeItemReceita>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeItemReceita value)
        {
            // Key pair idrecipe and idproduct, with no concentration.
            yield return new DbParameterDefinition("idrecipe", value.IdentidadeReceita);
            yield return new DbParameterDefinition("idproduct", value.IdentidadeProduto);
        }
        //ObjectToDatabaseAdapter<AssociacaoItemReceita>
        public IEnumerable<DbParameterDefinition> ToDbParameters(AssociacaoItemReceita value)
        {
            // The recipe identity comes from the association, while product and concentration come
            // from the wrapped ItemReceita.
            yield return new DbParameterDefinition("idrecipe", value.IdentidadeReceita);
            yield return new DbParameterDefinition("idproduct", value.ItemReceita.Produto.Valor);
            yield return new DbParameterDefinition("concentration", value.ItemReceita.Concentracao.Valor);
        }
    }
}
