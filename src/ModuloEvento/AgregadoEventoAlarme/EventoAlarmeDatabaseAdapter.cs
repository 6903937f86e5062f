using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using System.Collections.Generic;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoAlarme
{
	/// <summary>
	/// Define la clase <see cref="EventoAlarmeDatabaseAdapter"/>.
	/// </summary>
	sealed class EventoAlarmeDatabaseAdapter : DatabaseAdapter<EventoAlarmeSnapshot>, DatabaseToObjectAdapter<EventoAlarmeSnapshot>, ObjectToDatabaseAdapter<EventoAlarmeSnapshot>, ObjectToDatabaseAdapter<EventoAlarme>, ObjectToDatabaseAdapter<IdentidadeEventoAlarme>
	{
		#region DatabaseToObjectAdapter<EventoAlarmeSnapshot>

		/// <summary>
		/// Obtiene el dato a partir del objeto de acceso a datos.
		/// </summary>
		/// <param name="reader">Objeto con los datos.</param>
		/// <returns>Dato.</returns>
		public EventoAlarmeSnapshot FromDataReader(MappedDbDataReader reader)
		{
			// The column may be null, so ValorPadrao is built only when a value is present.
			float ? valorPadrao = reader.GetNullableFloat("defaultvalue");

			// The measurement unit is stored as the enum's integer value, matching the cast on
			// write; renumbering UnidadeMedida members would change the meaning of stored rows.
			return new EventoAlarmeSnapshot(new IdentidadeEventoAlarme(reader.GetInt32("idalarmevent")), new IdentidadeTipoEventoAlarme(reader.GetInt32("idalarmeventtype")), new NomeEntidade(reader.GetNotNullString("name")), (UnidadeMedida)reader.GetInt32("measurementunit"), valorPadrao.HasValue ? new ValorPadrao(valorPadrao.Value) : null, reader.GetEntityVersion("version"));
		}

		#endregion

		#region ObjectToDatabaseAdapter<IdentidadeEventoAlarme>

		/// Obtiene los parámetros para comparar un objeto.     
		/// <param name="value">Objeto.</param>
		/// <returns>Enumerable de <see cref="DbParameterDefinition"/>.</returns>
		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeEventoAlarme value)
		{
			// Only the identity is sent here, under the same parameter name as the full object, so
			// lookups by identity match the stored key column.
			yield return new DbParameterDefinition("idalarmevent", value.Valor);
		}

		#endregion

		#region ObjectToDatabaseAdapter<EventoAlarme>

		/// Obtiene los parámetros para un objeto.     
		/// <param name="value">Objeto.</param>
		/// <returns>Enumerable de <see cref="DbParameterDefinition"/>.</returns>
		public IEnumerable<DbParameterDefinition> ToDbParameters(EventoAlarme value)
		{
			yield return new DbParameterDefinition("idalarmevent", value.Identidade.Valor);
			yield return new DbParameterDefinition("idalarmeventtype", value.TipoEventoAlarme.Valor);
			yield return new DbParameterDefinition("name", value.Nome.Valor);
			yield return new DbParameterDefinition("measurementunit", (int)value.UnidadeMedida);
			// A missing default value is sent as a null parameter, which FromDataReader reads back
			// as a null ValorPadrao, so the absence survives a round trip.
			yield return new DbParameterDefinition("defaultvalue", value.ValorPadrao?.Valor);
		}

		#endregion

		#region ObjectToDatabaseAdapter<EventoAlarmeSnapshot>

		/// Obtiene los parámetros para un objeto.     
		/// <param name="value">Objeto.</param>
		/// <returns>Enumerable de <see cref="DbParameterDefinition"/>.</returns>
		public IEnumerable<DbParameterDefinition> ToDbParameters(EventoAlarmeSnapshot value)
		{
			// The snapshot is written through the EventoAlarme overload, so both produce the same
			// five parameters; the cast relies on EventoAlarmeSnapshot converting to EventoAlarme.
			return ToDbParameters((EventoAlarme)value);	
		}

		#endregion		
	}
}
