/*
 * Extends the strategic contract with the EntityVersion read from its row and marks it
 * OptimisticallyLocked. Every other field goes straight to the base constructor, so apart from the
 * version the snapshot is the same contract.
 */
using System;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico
{
	internal sealed class ContratoEstrategicoSnapshot : ContratoEstrategico, OptimisticallyLocked
	{
		#region Constructors

		/// <summary>
		/// Built by ContratoEstrategicoDatabaseAdapter.FromDataReader, which passes the version
		/// column as the last argument.
		/// </summary>
		public ContratoEstrategicoSnapshot(IdentidadeContratoEstrategico identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberta, EntityVersion version)
			: base(identidade, nome, dataInicio, dataFim, estaAberta)
		{
			Version = version;
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// Estado de controle de concorrencia do contrato estrategico persistido.
		/// </summary>
		public EntityVersion Version { get; }

		#endregion

	}
}
