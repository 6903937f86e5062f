using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoAlarme
{
    /// <summary>
    /// Maps alarm event type rows to snapshots, and alarm event type ids and values to column-named parameters.
    /// </summary>
    internal sealed class TipoEventoAlarmeDatabaseAdapter : DatabaseAdapter<TipoEventoAlarmeSnapshot>, DatabaseToObjectAdapter<TipoEventoAlarmeSnapshot>, ObjectToDatabaseAdapter<TipoEventoAlarmeSnapshot>, ObjectToDatabaseAdapter<TipoEventoAlarme>, ObjectToDatabaseAdapter<IdentidadeTipoEventoAlarme>
    {
        public TipoEventoAlarmeSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new TipoEventoAlarmeSnapshot(
                identidade: new IdentidadeTipoEventoAlarme(reader.GetInt32("idalarmeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoEventoAlarme value)
        {
            yield return new DbParameterDefinition("idalarmeventtype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoAlarme value)
        {
            yield return new DbParameterDefinition("idalarmeventtype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain alarm event type are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoAlarmeSnapshot value) => ToDbParameters((TipoEventoAlarme)value);
    }
}
