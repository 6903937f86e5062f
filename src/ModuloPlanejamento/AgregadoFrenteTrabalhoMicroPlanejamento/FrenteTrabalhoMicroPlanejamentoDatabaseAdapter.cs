/*
 * Converts the work front and micro-planning link between database rows and objects. Reading
 * builds a snapshot from the two id columns plus the version column. Writing emits only the two id
 * columns, and the result is the same whether it starts from an identity, an aggregate or a
 * snapshot.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento
{
	internal sealed class FrenteTrabalhoMicroPlanejamentoDatabaseAdapter :
		DatabaseAdapter<FrenteTrabalhoMicroPlanejamentoSnapshot>,
		DatabaseToObjectAdapter<FrenteTrabalhoMicroPlanejamentoSnapshot>,
		ObjectToDatabaseAdapter<FrenteTrabalhoMicroPlanejamentoSnapshot>,
		ObjectToDatabaseAdapter<FrenteTrabalhoMicroPlanejamento>,
		ObjectToDatabaseAdapter<IdentidadeFrenteTrabalhoMicroPlanejamento>
	{
		/// <summary>
		/// Reads idworkfront and idmicroplanning into a composite identity and reads version as the
		/// entity version used for optimistic locking.
		/// </summary>
		public FrenteTrabalhoMicroPlanejamentoSnapshot FromDataReader(MappedDbDataReader reader)
			=> new FrenteTrabalhoMicroPlanejamentoSnapshot(
				new IdentidadeFrenteTrabalhoMicroPlanejamento(
					new IdentidadeFrenteTrabalho(reader.GetInt32("idworkfront")),
					new IdentidadeMicroPlanejamento(reader.GetInt32("idmicroplanning"))
				),
				reader.GetEntityVersion("version")
			);

		/// <summary>
		/// For an identity with work front 7 and micro-planning 3, this yields idworkfront=7 and
		/// idmicroplanning=3, in that order.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFrenteTrabalhoMicroPlanejamento value)
		{
			yield return new DbParameterDefinition("idworkfront", value.FrenteTrabalho.Valor);
			yield return new DbParameterDefinition("idmicroplanning", value.MicroPlanejamento.Valor);
		}

		/// <summary>
		/// Takes the parameters from the aggregate's identity, so the output matches the identity
		/// overload for the same pair.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoMicroPlanejamento value)
		{
			yield return new DbParameterDefinition("idworkfront", value.Identidade.FrenteTrabalho.Valor);
			yield return new DbParameterDefinition("idmicroplanning", value.Identidade.MicroPlanejamento.Valor);
		}

		/// <summary>
		/// The cast picks the aggregate overload; without it, overload resolution would choose this
		/// snapshot overload again and recurse forever. The version is not emitted.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoMicroPlanejamentoSnapshot value)
			=> ToDbParameters((FrenteTrabalhoMicroPlanejamento)value);
	}
}
