/*
 * Maps product rows to and from objects. FromDataReader builds a ProdutoSnapshot with identity,
 * product type, name, unit and the row version. The ToDbParameters overloads give the key alone
 * for an identity, or the four data columns for a product, with the snapshot overload delegating
 * to the product one.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoProduto
{
    internal sealed class ProdutoDatabaseAdapter : DatabaseAdapter<ProdutoSnapshot>,
                                                   DatabaseToObjectAdapter<ProdutoSnapshot>,
                                                   ObjectToDatabaseAdapter<ProdutoSnapshot>, 
                                                   ObjectToDatabaseAdapter<Produto>,
                                                   ObjectToDatabaseAdapter<IdentidadeProduto>
    {
        //DatabaseToObjectAdapter<ProdutoSnapshot>
        public ProdutoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // Name and unit are read with GetNotNullString; idproducttype becomes an
            // IdentidadeTipoProduto held by the product.
            return new ProdutoSnapshot(new IdentidadeProduto(reader.GetInt32("idproduct")),
                                       new IdentidadeTipoProduto(reader.GetInt32("idproducttype")),
                                       new NomeEntidade(reader.GetNotNullString("name")),
                                       new UnidadeProduto(reader.GetNotNullString("unit")),
                                       reader.GetEntityVersion("version"));
        }
        //ObjectToDatabaseAdapter<IdentidadeProduto>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeProduto value)
        {
            // Key-only parameter, for operations that address a product by identity alone.
            yield return new DbParameterDefinition("idproduct", value.Valor);
        }
        //ObjectToDatabaseAdapter<Produto>
        public IEnumerable<DbParameterDefinition> ToDbParameters(Produto value)
        {
            // Emits idproduct, idproducttype, name and unit in that order; version is not among
            // them.
            yield return new DbParameterDefinition("idproduct", value.Identidade.Valor);
            yield return new DbParameterDefinition("idproducttype", value.TipoProduto.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("unit",value.Unidade.Valor);
        }
        //ObjectToDatabaseAdapter<ProdutoSnapshot>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ProdutoSnapshot value)
        {
           // The cast selects the Produto overload, so a snapshot produces the same four
           // parameters as a plain product.
           return ToDbParameters((Produto)value);
        }
    }
}
