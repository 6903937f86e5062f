/*
 * Extends the tactical contract with the EntityVersion of its stored row and marks it
 * OptimisticallyLocked. The versioned repository's find, update and delete factories are typed on
 * this snapshot, while the rest of the state lives in ContratoTatico.
 */
using System;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico
{
	internal sealed class ContratoTaticoSnapshot : ContratoTatico, OptimisticallyLocked
	{
		#region Constructors

		/// <summary>
		/// Only the version is kept here. The other five arguments go unchanged to the
		/// ContratoTatico constructor.
		/// </summary>
		public ContratoTaticoSnapshot(IdentidadeContratoTatico identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberta, EntityVersion version)
			: base(identidade, nome, dataInicio, dataFim, estaAberta)
		{
			Version = version;
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// Estado de controle de concorrencia do contrato tatico persistido.
		/// </summary>
		public EntityVersion Version { get; }

		#endregion

	}
}
