/*
 * Extends the operational contract with the EntityVersion read from its row and marks it
 * OptimisticallyLocked. Identity, name, dates, open flag and application map pass unchanged to the
 * base constructor.
 */
using System;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional
{
	internal sealed class ContratoOperacionalSnapshot : ContratoOperacional, OptimisticallyLocked
	{
		#region Constructors

		/// <summary>
		/// Filled by ContratoOperacionalDatabaseAdapter.FromDataReader. Here mapaAplicacao is
		/// whatever object the applicationmap column held, and version is the last argument.
		/// </summary>
		public ContratoOperacionalSnapshot(IdentidadeContratoOperacional identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberta, object mapaAplicacao, EntityVersion version)
			: base(identidade, nome, dataInicio, dataFim, estaAberta, mapaAplicacao)
		{
			Version = version;
		}

		#endregion


		#region Public Properties

		/// <summary>
		/// Estado de controle de concorrencia do contrato operacional persistido.
		/// </summary>
		public EntityVersion Version { get; }

		#endregion

	}
}
