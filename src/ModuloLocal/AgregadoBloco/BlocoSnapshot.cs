/*
 * Represents a Bloco as read from storage, carrying the row version for the optimistic lock and
 * the responsible people present at load time. DatabaseRepositorioBloco gets it from the find
 * query and then calls RestaurarResponsaveis once the responsibles have been read.
 */
using System;
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoBloco
{
	sealed class BlocoSnapshot : Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco.Bloco, Domain.Infrastructure.Database.OptimisticallyLocked
	{
		/// <summary>
		/// Null until RestaurarResponsaveis runs. ResponsaveisOriginais reads it through
		/// OrEmptyIfNull.
		/// </summary>
		private IdentidadePessoa[] responsaveisSnapshot;

		public BlocoSnapshot(IdentidadeBloco identidade, IdentidadeFazenda identidadeFazenda, NomeEntidade nome, Hectare? area, Geometria contorno, EntityVersion version)
			: base(identidade, identidadeFazenda, nome, area, contorno)
		{
			Version = version;
		}

		public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

		public EntityVersion Version { get; }

		/// <summary>
		/// Records the array as the original list and then adds each entry to the block through
		/// AdicionarResponsavel. This lets later code compare the current responsibles with the
		/// loaded ones.
		/// </summary>
		public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
		{
			responsaveisSnapshot = responsaveisRecuperados;

			foreach (var responsavel in responsaveisRecuperados)
				AdicionarResponsavel(responsavel);
		}
	}
}
