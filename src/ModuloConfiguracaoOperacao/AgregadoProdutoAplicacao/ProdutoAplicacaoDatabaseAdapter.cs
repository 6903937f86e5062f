/*
 * Converts between applied product rows and objects for the database layer. Reading builds a
 * snapshot from the id, configuration, name and version columns. Writing turns either an identity
 * alone or a whole applied product into parameters named after those same columns, with the
 * snapshot overload reusing the applied product one.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao
{
    /// <summary>
    /// Maps applied product rows to snapshots, and applied product ids and values to column-named parameters.
    /// </summary>
    internal sealed class ProdutoAplicacaoDatabaseAdapter : DatabaseAdapter<ProdutoAplicacaoSnapshot>, DatabaseToObjectAdapter<ProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<ProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<ProdutoAplicacao>, ObjectToDatabaseAdapter<IdentidadeProdutoAplicacao>
    {
        /// <summary>
        /// Columns are read by name, so their order in the result set does not matter; the version
        /// read here becomes the snapshot's Version for later update and delete.
        /// </summary>
        public ProdutoAplicacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new ProdutoAplicacaoSnapshot(
                identidade: new IdentidadeProdutoAplicacao(reader.GetInt32("idproductapplication")),
                configuracao: new IdentidadeConfiguracaoOperacao(reader.GetInt32("idoperationconfiguration")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Uses the same column name as the full-entity overload, so a statement keyed by id binds
        /// the same parameter whichever overload supplied it.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeProdutoAplicacao value)
        {
            yield return new DbParameterDefinition("idproductapplication", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(ProdutoAplicacao value)
        {
            // Names match those read in FromDataReader, so a written row reads back into the same
            // three values; renaming one side means renaming the other. Being an iterator, the
            // value's properties are read only when the sequence is enumerated.
            yield return new DbParameterDefinition("idproductapplication", value.Identidade.Valor);
            yield return new DbParameterDefinition("idoperationconfiguration", value.Configuracao.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain applied product are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ProdutoAplicacaoSnapshot value) => ToDbParameters((ProdutoAplicacao)value);
    }
}
