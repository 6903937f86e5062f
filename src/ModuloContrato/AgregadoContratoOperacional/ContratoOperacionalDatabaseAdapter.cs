/*
 * Converts operational contracts between database rows and domain objects. FromDataReader builds a
 * versioned snapshot keyed by order service and operation. The ToDbParameters overloads write the
 * two key columns first, then the name, dates, open flag and application map.
 */
using System.Collections.Generic;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional
{
	internal sealed class ContratoOperacionalDatabaseAdapter : DatabaseAdapter<ContratoOperacionalSnapshot>, ObjectToDatabaseAdapter<ContratoOperacional>, ObjectToDatabaseAdapter<IdentidadeContratoOperacional>
	{
		#region Public Methods

		public ContratoOperacionalSnapshot FromDataReader(MappedDbDataReader reader)
		{
			// The name is read first so that a null column yields a null NomeEntidade instead of a
			// wrapped null.
			var nome = reader.GetString("name");

			return new ContratoOperacionalSnapshot(
				new IdentidadeContratoOperacional(
					new IdentidadeOrdemServico(reader.GetInt32("idorderservice")),
					new IdentidadeOperacao(reader.GetInt32("idoperation"))),
				nome is not null ? new(nome) : null,
				reader.GetDateTimeFromNullableUnixTime("startdate"),
				reader.GetDateTimeFromNullableUnixTime("enddate"),
				reader.GetBoolean("isopen"),
				reader.GetValue("applicationmap", typeof(object)),
				reader.GetEntityVersion("version"));
		}



		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeContratoOperacional value)
		{
			// The identity overload is also the first step of the contract overload, so the key
			// columns always lead the parameter sequence.
			yield return new("idorderservice", value.OrdemServico.Valor);
			yield return new("idoperation", value.Operacao.Valor);
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(ContratoOperacional value)
		{
			foreach (var parameter in ToDbParameters(value.Identidade))
				yield return parameter;

			yield return new("name", value.Nome?.Valor);
			// Dates go out as UTC Unix time in milliseconds, and a null date becomes a null
			// parameter value.
			yield return new("startdate", value.DataInicio?.ToUnixTimeMillisecondsUtc());
			yield return new("enddate", value.DataFim?.ToUnixTimeMillisecondsUtc());
			yield return new("isopen", value.EstaAberto);
			yield return new("applicationmap", value.MapaAplicacao);
		}


		public IEnumerable<DbParameterDefinition> ToDbParameters(ContratoOperacionalSnapshot value)
		{
			// The cast to ContratoOperacional reuses the contract overload. The snapshot's Version
			// is read in FromDataReader but is not among these parameters.
			return ToDbParameters((ContratoOperacional)value);
		}
		
		#endregion
	}
}
