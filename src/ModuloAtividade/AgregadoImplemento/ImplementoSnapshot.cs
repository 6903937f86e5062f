/*
 * Represents an Implemento as loaded from storage, adding the EntityVersion that the
 * OptimisticallyLocked contract exposes.
 */
using System;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplemento
{
	internal sealed class ImplementoSnapshot : Implemento, OptimisticallyLocked
	{
		public ImplementoSnapshot(IdentidadeImplemento identidade, IdentidadeTipoImplemento identidadeTipo,
			NomeEntidade nome, IdentidadeEmpresa empresa, Fabricante? fabricante, Metre? largura, Second? tempoManobra,
			EntityVersion version)
			: base(identidade, identidadeTipo, nome, empresa, fabricante, largura, tempoManobra)
		{
			Version = version;
		}
		
		/// <summary>
		/// Only the constructor sets this. ImplementoDatabaseAdapter fills it from the version
		/// column, so a plain Implemento built in memory has no such property.
		/// </summary>
		public EntityVersion Version { get; }
	}
}
