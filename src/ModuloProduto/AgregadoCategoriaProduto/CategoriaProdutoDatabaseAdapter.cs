/*
 * Maps product-category rows to and from objects. FromDataReader builds a versioned
 * CategoriaProdutoSnapshot from a row, and the ToDbParameters overloads turn an identity, a
 * category or a snapshot into named parameters. The snapshot overload reuses the category
 * overload, so both yield the same idproductcategory and name pair.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoCategoriaProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoCategoriaProduto
{
    internal sealed class CategoriaProdutoDatabaseAdapter : DatabaseAdapter<CategoriaProdutoSnapshot>,
                                                            DatabaseToObjectAdapter<CategoriaProdutoSnapshot>, 
                                                            ObjectToDatabaseAdapter<CategoriaProdutoSnapshot>, 
                                                            ObjectToDatabaseAdapter<CategoriaProduto>,
                                                            ObjectToDatabaseAdapter<IdentidadeCategoriaProduto>
    {
        //DatabaseToObjectAdapter<CategoriaProdutoSnapshot>
        public CategoriaProdutoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // Reads idproductcategory, name and version. The name goes through GetNotNullString,
            // and the version read here is what the snapshot carries for optimistic locking.
            return new CategoriaProdutoSnapshot(new IdentidadeCategoriaProduto(reader.GetInt32("idproductcategory")),
                                       new NomeEntidade(reader.GetNotNullString("name")),
                                       reader.GetEntityVersion("version"));
        }
        //ObjectToDatabaseAdapter<IdentidadeCategoriaProduto>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeCategoriaProduto value)
        {
            // Only the key column, for operations that identify a category without its other
            // fields.
            yield return new DbParameterDefinition("idproductcategory", value.Valor);
        }
        //ObjectToDatabaseAdapter<CategoriaProduto>
        public IEnumerable<DbParameterDefinition> ToDbParameters(CategoriaProduto value)
        {
            yield return new DbParameterDefinition("idproductcategory", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }
        //ObjectToDatabaseAdapter<CategoriaProdutoSnapshot>
        public IEnumerable<DbParameterDefinition> ToDbParameters(CategoriaProdutoSnapshot value)
        {
           // Casting to the base type picks the CategoriaProduto overload, so a snapshot yields
           // the same idproductcategory and name parameters and no version parameter.
           return ToDbParameters((CategoriaProduto)value);
        }
    }
}
