/*
 * Converts between applied product section rows and objects for the database layer. Reading builds
 * a snapshot from the id, parent applied product id, name, the two displacements, the width and
 * the version. Writing produces parameters named after those same columns, either for an identity
 * alone or for a whole section, and the snapshot overload reuses the section one.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao
{
    /// <summary>
    /// Maps applied product section rows to snapshots, and applied product section ids and values to column-named parameters.
    /// </summary>
    internal sealed class SecaoProdutoAplicacaoDatabaseAdapter : DatabaseAdapter<SecaoProdutoAplicacaoSnapshot>, DatabaseToObjectAdapter<SecaoProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<SecaoProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<SecaoProdutoAplicacao>, ObjectToDatabaseAdapter<IdentidadeSecaoProdutoAplicacao>
    {
        /// <summary>
        /// Each column is fetched by name, so result-set order is irrelevant; the three float
        /// columns map straight onto DeslocamentoX, DeslocamentoY and Largura, and the version
        /// becomes the snapshot's Version for later update and delete.
        /// </summary>
        public SecaoProdutoAplicacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new SecaoProdutoAplicacaoSnapshot(
                identidade: new IdentidadeSecaoProdutoAplicacao(reader.GetInt32("idproductapplicationsection")),
                produtoAplicacao: new IdentidadeProdutoAplicacao(reader.GetInt32("idproductapplication")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                deslocamentoX: reader.GetFloat("x_displacement"),
                deslocamentoY: reader.GetFloat("y_displacement"),
                largura: reader.GetFloat("width"),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Carries the same column name as the full-section overload, so a statement keyed by the
        /// section id binds the same parameter from either overload.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeSecaoProdutoAplicacao value)
        {
            yield return new DbParameterDefinition("idproductapplicationsection", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(SecaoProdutoAplicacao value)
        {
            // These six names mirror the columns read in FromDataReader, so a written section
            // reads back unchanged; renaming one side requires renaming the other. The sequence is
            // lazy, so the section's properties are read when it is enumerated, not when this
            // method is called.
            yield return new DbParameterDefinition("idproductapplicationsection", value.Identidade.Valor);
            yield return new DbParameterDefinition("idproductapplication", value.ProdutoAplicacao.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("x_displacement", value.DeslocamentoX);
            yield return new DbParameterDefinition("y_displacement", value.DeslocamentoY);
            yield return new DbParameterDefinition("width", value.Largura);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain applied product section are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SecaoProdutoAplicacaoSnapshot value) => ToDbParameters((SecaoProdutoAplicacao)value);
    }
}
