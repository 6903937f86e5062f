/*
 * Converts strategic contracts between database rows and domain objects. FromDataReader builds a
 * versioned snapshot from one row. The ToDbParameters overloads turn an identity, a contract or a
 * snapshot into named parameters, and the contract and snapshot overloads go through the identity
 * overload, so idplanning and idactivitytype are always yielded first.
 */
using System.Collections.Generic;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico
{
	internal sealed class ContratoEstrategicoDatabaseAdapter : DatabaseAdapter<ContratoEstrategicoSnapshot>, ObjectToDatabaseAdapter<ContratoEstrategico>, ObjectToDatabaseAdapter<IdentidadeContratoEstrategico>
	{
		#region Public Methods

		public ContratoEstrategicoSnapshot FromDataReader(MappedDbDataReader reader)
		{
			// The name is read ahead so that a null column yields a null NomeEntidade instead of a
			// NomeEntidade that wraps null.
			var nome = reader.GetString("name");

			// The composite identity is rebuilt from the two integer key columns, planning and
			// activity type, matching the two parameters that the identity overload writes.
			return new ContratoEstrategicoSnapshot(
				new IdentidadeContratoEstrategico(
					new IdentidadePlanejamento(reader.GetInt32("idplanning")),
					new IdentidadeTipoAtividade(reader.GetInt32("idactivitytype"))),
				nome is not null ? new(nome) : null,
				reader.GetDateTimeFromNullableUnixTime("startdate"),
				reader.GetDateTimeFromNullableUnixTime("enddate"),
				reader.GetBoolean("isopen"),
				reader.GetEntityVersion("version"));
		}



		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeContratoEstrategico value)
		{
			yield return new("idplanning", value.Planejamento.Valor);
			yield return new("idactivitytype", value.TipoAtividade.Valor);
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(ContratoEstrategico value)
		{
			foreach (var parameter in ToDbParameters(value.Identidade))
				yield return parameter;

			yield return new("name", value.Nome?.Valor);
			// Dates are written as UTC Unix time in milliseconds. A null date gives a null
			// parameter value through the null-conditional operator.
			yield return new("startdate", value.DataInicio?.ToUnixTimeMillisecondsUtc());
			yield return new("enddate", value.DataFim?.ToUnixTimeMillisecondsUtc());
			yield return new("isopen", value.EstaAberto);
		}


		public IEnumerable<DbParameterDefinition> ToDbParameters(ContratoEstrategicoSnapshot value)
		{
			// A snapshot is a ContratoEstrategico, so the cast reuses the contract overload. The
			// Version read in FromDataReader is not among the parameters produced here.
			return ToDbParameters((ContratoEstrategico)value);
		}
		
		#endregion
	}
}
