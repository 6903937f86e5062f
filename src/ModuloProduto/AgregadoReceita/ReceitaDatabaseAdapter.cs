/*
 * Maps recipe rows, which hold only identity, name and version; items are not part of this
 * mapping. FromDataReader builds a ReceitaSnapshot, and the ToDbParameters overloads give the key
 * alone or the key and name, with the snapshot overload delegating to the Receita one.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoReceita;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoReceita
{
    internal sealed class ReceitaDatabaseAdapter : DatabaseAdapter<ReceitaSnapshot>,
                                                   DatabaseToObjectAdapter<ReceitaSnapshot>,
                                                   ObjectToDatabaseAdapter<ReceitaSnapshot>, 
                                                   ObjectToDatabaseAdapter<Receita>,
                                                   ObjectToDatabaseAdapter<IdentidadeReceita>
    {
        //DatabaseToObjectAdapter<ReceitaSnapshot>
        public ReceitaSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The snapshot is created with placeholder items; its stored items are attached
            // afterwards by the repository's Restaurar.
            return new ReceitaSnapshot(new IdentidadeReceita(reader.GetInt32("idrecipe")),
                                       new NomeEntidade(reader.GetNotNullString("name")),
                                       reader.GetEntityVersion("version"));
        }
        //ObjectToDatabaseAdapter<IdentidadeReceita>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeReceita value)
        {
            // Key-only parameter for operations that address a recipe by identity.
            yield return new DbParameterDefinition("idrecipe", value.Valor);
        }
        //ObjectToDatabaseAdapter<Receita>
        public IEnumerable<DbParameterDefinition> ToDbParameters(Receita value)
        {
            yield return new DbParameterDefinition("idrecipe", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }
        //ObjectToDatabaseAdapter<ReceitaSnapshot>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ReceitaSnapshot value)
        {
           // The cast picks the Receita overload, so a snapshot yields idrecipe and name, with no
           // version or item parameters.
           return ToDbParameters((Receita)value);
        }
    }
}
