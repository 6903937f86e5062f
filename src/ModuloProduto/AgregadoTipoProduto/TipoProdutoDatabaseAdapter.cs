/*
 * Converts between product type rows and objects. Reading turns the idproducttype, name and
 * version columns into a snapshot. Writing yields named parameters, either the key alone or the
 * key and name. The snapshot overload casts down and reuses the plain-type mapping, so no version
 * parameter is produced here.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoTipoProduto
{
    /// <summary>
    /// Maps the product type row: idproducttype, name and version.
    /// </summary>
    internal sealed class TipoProdutoDatabaseAdapter : DatabaseAdapter<TipoProdutoSnapshot>,
                                                            DatabaseToObjectAdapter<TipoProdutoSnapshot>, 
                                                            ObjectToDatabaseAdapter<TipoProdutoSnapshot>, 
                                                            ObjectToDatabaseAdapter<TipoProduto>,
                                                            ObjectToDatabaseAdapter<IdentidadeTipoProduto>
    {
        //DatabaseToObjectAdapter<TipoProdutoSnapshot>
        public TipoProdutoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // A null name column is not accepted when loading a type.
            return new TipoProdutoSnapshot(new IdentidadeTipoProduto(reader.GetInt32("idproducttype")),
                                       new NomeEntidade(reader.GetNotNullString("name")),
                                       reader.GetEntityVersion("version"));
        }
        //ObjectToDatabaseAdapter<IdentidadeTipoProduto>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoProduto value)
        {
            // A single key parameter, for calls that identify a product type by id only.
            yield return new DbParameterDefinition("idproducttype", value.Valor);
        }
        //ObjectToDatabaseAdapter<TipoProduto>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoProduto value)
        {
            // The key and name are yielded in the same order every time, and their names match the
            // columns read in FromDataReader.
            yield return new DbParameterDefinition("idproducttype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }
        //ObjectToDatabaseAdapter<TipoProdutoSnapshot>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoProdutoSnapshot value)
        {
           // Delegates to the TipoProduto mapping so both paths bind the same columns.
           return ToDbParameters((TipoProduto)value);
        }
    }
}
