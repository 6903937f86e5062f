/*
 * Converts between stored applied product sensor rows and domain objects. Reading a row builds a
 * snapshot that carries its version, while writing turns an id, a sensor or a snapshot into
 * parameters keyed by column name. The column strings match those in
 * SensorProdutoAplicacaoTableMapping, so renaming a column means changing both.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao
{
    /// <summary>
    /// Maps applied product sensor rows to snapshots, and applied product sensor ids and values to column-named parameters.
    /// </summary>
    internal sealed class SensorProdutoAplicacaoDatabaseAdapter : DatabaseAdapter<SensorProdutoAplicacaoSnapshot>, DatabaseToObjectAdapter<SensorProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<SensorProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<SensorProdutoAplicacao>, ObjectToDatabaseAdapter<IdentidadeSensorProdutoAplicacao>
    {
        /// <summary>
        /// Reads three columns by name and wraps the two integers in their typed identities. The
        /// version is kept on the snapshot so later updates and deletes can be checked against it.
        /// </summary>
        public SensorProdutoAplicacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new SensorProdutoAplicacaoSnapshot(
                identidade: new IdentidadeSensorProdutoAplicacao(reader.GetInt32("idproductapplicationsensor")),
                produtoAplicacao: new IdentidadeProdutoAplicacao(reader.GetInt32("idproductapplication")),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Yields only the primary key column, as a lazily enumerated sequence.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeSensorProdutoAplicacao value)
        {
            yield return new DbParameterDefinition("idproductapplicationsensor", value.Valor);
        }

        /// <summary>
        /// Yields the id and the owning product application id, under the same names FromDataReader
        /// reads back. The body runs only when the sequence is enumerated.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorProdutoAplicacao value)
        {
            yield return new DbParameterDefinition("idproductapplicationsensor", value.Identidade.Valor);
            yield return new DbParameterDefinition("idproductapplication", value.ProdutoAplicacao.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain applied product sensor are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorProdutoAplicacaoSnapshot value) => ToDbParameters((SensorProdutoAplicacao)value);
    }
}
