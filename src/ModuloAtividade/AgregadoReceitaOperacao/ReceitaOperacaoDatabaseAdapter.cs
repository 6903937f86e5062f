/*
 * Converts recipe-operation links between rows and objects. Reading builds a snapshot from
 * idrecipe, idoperation and version. Writing a link, its snapshot or its identity always yields
 * only the two key columns.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoReceitaOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoReceitaOperacao
{
    /// <summary>
    /// Maps a recipe-operation link to and from its columns; the two ids together form the key.
    /// </summary>
    internal sealed class ReceitaOperacaoDatabaseAdapter : DatabaseAdapter<ReceitaOperacaoSnapshot>, DatabaseToObjectAdapter<ReceitaOperacaoSnapshot>, ObjectToDatabaseAdapter<ReceitaOperacaoSnapshot>,
        ObjectToDatabaseAdapter<ReceitaOperacao>, ObjectToDatabaseAdapter<IdentidadeReceitaOperacao>
    {
        /// <summary>
        /// The version column goes into the snapshot, and no overload below writes it.
        /// </summary>
        public ReceitaOperacaoSnapshot FromDataReader(MappedDbDataReader reader) =>
            new ReceitaOperacaoSnapshot(
                new IdentidadeReceitaOperacao(new IdentidadeReceita(reader.GetInt32("idrecipe")), new IdentidadeOperacao(reader.GetInt32("idoperation"))),
                reader.GetEntityVersion("version")
            );

        /// <summary>
        /// For example, recipe 5 with operation 2 yields ("idrecipe", 5) and then ("idoperation",
        /// 2).
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeReceitaOperacao value)
        {
            yield return new DbParameterDefinition("idrecipe", value.Receita.Valor);
            yield return new DbParameterDefinition("idoperation", value.Operacao.Valor);
        }

        /// <summary>
        /// The link carries nothing but its key, so its parameters are those of its identity.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ReceitaOperacao value) => ToDbParameters(value.Identidade);

        /// <summary>
        /// The cast selects the ReceitaOperacao overload. Without it, the call would bind here
        /// again and recurse without end.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ReceitaOperacaoSnapshot value) => ToDbParameters(value as ReceitaOperacao);
    }
}
