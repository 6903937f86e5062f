/*
 * An Operacao as read from storage. It carries its row version and remembers which responsible
 * people were loaded, so saves and removals can work from that original list.
 */
using System;
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoOperacao
{
	internal sealed class OperacaoSnapshot : Operacao, OptimisticallyLocked
	{
		/// <summary>
		/// Null until RestaurarResponsaveis runs. After that it holds the array reference it was
		/// given.
		/// </summary>
		private IdentidadePessoa[]? responsaveisSnapshot;

		public OperacaoSnapshot(IdentidadeOperacao identidade, IdentidadeAtividade identidadeAtividade, NomeEntidade nome,
			PrevencaoDeRisco recomendacao, EntityVersion version)
			: base(identidade, identidadeAtividade, nome, recomendacao)
		{
			Version = version;
		}

		public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();
		
		public EntityVersion Version { get; }
		
		public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
		{
			// The array is recorded before the loop, so ResponsaveisOriginais keeps the loaded
			// list. Each entry is then also passed to AdicionarResponsavel.
			responsaveisSnapshot = responsaveisRecuperados;
			
			foreach (IdentidadePessoa responsavelRecuperado in responsaveisRecuperados)
				AdicionarResponsavel(responsavelRecuperado);
		}
	}
}
