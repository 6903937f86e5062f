using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoGasto
{
    /// <summary>
    /// Maps expense event type rows to snapshots, and expense event type ids and values to column-named parameters.
    /// </summary>
    internal sealed class TipoEventoGastoDatabaseAdapter : DatabaseAdapter<TipoEventoGastoSnapshot>, DatabaseToObjectAdapter<TipoEventoGastoSnapshot>, ObjectToDatabaseAdapter<TipoEventoGastoSnapshot>, ObjectToDatabaseAdapter<TipoEventoGasto>, ObjectToDatabaseAdapter<IdentidadeTipoEventoGasto>
    {
        public TipoEventoGastoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new TipoEventoGastoSnapshot(
                identidade: new IdentidadeTipoEventoGasto(reader.GetInt32("idexpenseeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoEventoGasto value)
        {
            yield return new DbParameterDefinition("idexpenseeventtype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoGasto value)
        {
            yield return new DbParameterDefinition("idexpenseeventtype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain expense event type are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoGastoSnapshot value) => ToDbParameters((TipoEventoGasto)value);
    }
}
