/*
 * Maps Operacao rows to OperacaoSnapshot objects and Operacao values to named parameters, using
 * the columns idoperation, idactivity, name, risk, prevention and version. On read, the risk and
 * prevention columns together form the PrevencaoDeRisco recommendation. On write, they are split
 * back into two parameters.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoOperacao
{
	internal sealed class OperacaoDatabaseAdapter : DatabaseAdapter<OperacaoSnapshot>, DatabaseToObjectAdapter<OperacaoSnapshot>, ObjectToDatabaseAdapter<OperacaoSnapshot>, ObjectToDatabaseAdapter<Operacao>, ObjectToDatabaseAdapter<IdentidadeOperacao>
	{
		public OperacaoSnapshot FromDataReader(MappedDbDataReader reader)
		{
			string nome = reader.GetString("name");
			// A null name column is rejected here, with the entity name Operacao in the message,
			// before any value object is built.
			Verify.Operation(nome != null, Strings.DatabaseAdapterNomeEntidadeNulo, nameof(Operacao));

			IdentidadeOperacao identidade = new IdentidadeOperacao(reader.GetInt32("idoperation"));
			IdentidadeAtividade identidadeAtividade = new IdentidadeAtividade(reader.GetInt32("idactivity"));
			NomeEntidade nomeCompleto = new NomeEntidade(nome);
			PrevencaoDeRisco recomendacao = PrevencaoDeRisco.Construir(reader.GetString("risk"), reader.GetString("prevention"));
			
			return new OperacaoSnapshot(identidade, identidadeAtividade, nomeCompleto, recomendacao, reader.GetEntityVersion("version"));
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeOperacao value)
		{
			yield return new DbParameterDefinition("idoperation", value.Valor);
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(Operacao value)
		{
			yield return new DbParameterDefinition("idoperation", value.Identidade.Valor);
			yield return new DbParameterDefinition("idactivity", value.Atividade.Valor);
			yield return new DbParameterDefinition("name", value.Nome.Valor);
			// When Recomendacao is null, both risk and prevention are written as null.
			yield return new DbParameterDefinition("risk", value.Recomendacao?.DescricaoRisco);
			yield return new DbParameterDefinition("prevention", value.Recomendacao?.InstrucoesPrevencao);
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(OperacaoSnapshot value)
		{
			// Snapshots reuse the Operacao parameters. The version is not among them, and
			// responsible people are stored through the separate repository.
			return ToDbParameters((Operacao)value);
		}
	}
}
