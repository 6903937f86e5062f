/*
 * Converts between stored applied product section sensor rows and domain objects. A row becomes a
 * snapshot that keeps its version, and an id, a sensor or a snapshot becomes parameters named
 * after columns. Its column strings match SensorSecaoProdutoAplicacaoTableMapping, so the two must
 * change together.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao
{
    /// <summary>
    /// Maps applied product section sensor rows to snapshots, and applied product section sensor ids and values to column-named parameters.
    /// </summary>
    internal sealed class SensorSecaoProdutoAplicacaoDatabaseAdapter : DatabaseAdapter<SensorSecaoProdutoAplicacaoSnapshot>, DatabaseToObjectAdapter<SensorSecaoProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<SensorSecaoProdutoAplicacaoSnapshot>, ObjectToDatabaseAdapter<SensorSecaoProdutoAplicacao>, ObjectToDatabaseAdapter<IdentidadeSensorSecaoProdutoAplicacao>
    {
        /// <summary>
        /// Reads the sensor id, the owning section id and the version by column name. The version
        /// stays on the snapshot for later optimistic-locking checks.
        /// </summary>
        public SensorSecaoProdutoAplicacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new SensorSecaoProdutoAplicacaoSnapshot(
                identidade: new IdentidadeSensorSecaoProdutoAplicacao(reader.GetInt32("idproductapplicationsectionsensor")),
                secaoProdutoAplicacao: new IdentidadeSecaoProdutoAplicacao(reader.GetInt32("idproductapplicationsection")),
                version: reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Yields just the primary key column. The sequence is lazy, so the value is read only when
        /// it is enumerated.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeSensorSecaoProdutoAplicacao value)
        {
            yield return new DbParameterDefinition("idproductapplicationsectionsensor", value.Valor);
        }

        /// <summary>
        /// Yields the id and the section it belongs to, in the same column names FromDataReader
        /// reads back.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorSecaoProdutoAplicacao value)
        {
            yield return new DbParameterDefinition("idproductapplicationsectionsensor", value.Identidade.Valor);
            yield return new DbParameterDefinition("idproductapplicationsection", value.SecaoProdutoAplicacao.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain applied product section sensor are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(SensorSecaoProdutoAplicacaoSnapshot value) => ToDbParameters((SensorSecaoProdutoAplicacao)value);
    }
}
