/*
 * Converts between controller rows and domain objects. FromDataReader builds a versioned snapshot
 * from the controller id, its product application section id, an optional controller number and
 * the name. The ToDbParameters overloads produce the key alone, or the key, section, number and
 * name for a controller or snapshot. The controller number is the only optional value, and null is
 * kept as null in both directions.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoControlador
{
    /// <summary>
    /// Maps controller rows to snapshots, and controller ids and values to column-named parameters.
    /// </summary>
    internal sealed class ControladorDatabaseAdapter : DatabaseAdapter<ControladorSnapshot>, DatabaseToObjectAdapter<ControladorSnapshot>, ObjectToDatabaseAdapter<ControladorSnapshot>, ObjectToDatabaseAdapter<Controlador>, ObjectToDatabaseAdapter<IdentidadeControlador>
    {
        public ControladorSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The controller number column is optional; null becomes a controller without a number.
            var numeroControlador = reader.GetNullableInt16("controlling_number");
            // Example: a controlling_number of 3, read as Int16, becomes
            // NumeroControladorConfiguracao(3), and writing that controller sends its Valor back
            // in the same column.
            return new ControladorSnapshot(
                identidade: new IdentidadeControlador(reader.GetInt32("idcontroller")),
                secaoProdutoAplicacao: new IdentidadeSecaoProdutoAplicacao(reader.GetInt32("idproductapplicationsection")),
                numeroControlador: numeroControlador is null ? null : new NumeroControladorConfiguracao(numeroControlador.Value),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeControlador value)
        {
            // For an identity, only the key column is sent.
            yield return new DbParameterDefinition("idcontroller", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Controlador value)
        {
            yield return new DbParameterDefinition("idcontroller", value.Identidade.Valor);
            yield return new DbParameterDefinition("idproductapplicationsection", value.SecaoProdutoAplicacao.Valor);
            // Null-conditional access turns a controller without a number into a null parameter,
            // matching the read side.
            yield return new DbParameterDefinition("controlling_number", value.NumeroControlador?.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain controller are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ControladorSnapshot value) => ToDbParameters((Controlador)value);
    }
}
