/*
 * Converts the work front and service order link between database rows and objects. Reading builds
 * a snapshot from idworkfront, idorderservice and version. Writing emits only the two id columns,
 * and the result is the same whether it starts from an identity, an aggregate or a snapshot.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico
{
	internal sealed class FrenteTrabalhoOrdemServicoDatabaseAdapter :
		DatabaseAdapter<FrenteTrabalhoOrdemServicoSnapshot>,
		DatabaseToObjectAdapter<FrenteTrabalhoOrdemServicoSnapshot>,
		ObjectToDatabaseAdapter<FrenteTrabalhoOrdemServicoSnapshot>,
		ObjectToDatabaseAdapter<FrenteTrabalhoOrdemServico>,
		ObjectToDatabaseAdapter<IdentidadeFrenteTrabalhoOrdemServico>
	{
		/// <summary>
		/// The column literals must match the names the queries select, and the version column
		/// feeds optimistic locking.
		/// </summary>
		public FrenteTrabalhoOrdemServicoSnapshot FromDataReader(MappedDbDataReader reader)
			=> new FrenteTrabalhoOrdemServicoSnapshot(
				new IdentidadeFrenteTrabalhoOrdemServico(
					new IdentidadeFrenteTrabalho(reader.GetInt32("idworkfront")),
					new IdentidadeOrdemServico(reader.GetInt32("idorderservice"))
				),
				reader.GetEntityVersion("version")
			);

		/// <summary>
		/// For work front 5 and service order 12, this yields idworkfront=5 and then
		/// idorderservice=12.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFrenteTrabalhoOrdemServico value)
		{
			yield return new DbParameterDefinition("idworkfront", value.FrenteTrabalho.Valor);
			yield return new DbParameterDefinition("idorderservice", value.OrdemServico.Valor);
		}

		/// <summary>
		/// Reads both values through the aggregate's identity, so the output matches the identity
		/// overload.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoOrdemServico value)
		{
			yield return new DbParameterDefinition("idworkfront", value.Identidade.FrenteTrabalho.Valor);
			yield return new DbParameterDefinition("idorderservice", value.Identidade.OrdemServico.Valor);
		}

		/// <summary>
		/// The cast selects the aggregate overload; without it, this snapshot overload would call
		/// itself. The version is not written.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoOrdemServicoSnapshot value)
			=> ToDbParameters((FrenteTrabalhoOrdemServico)value);
	}
}
