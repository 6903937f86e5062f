/*
 * Adds the stored entity version to a work front and micro-planning link so that repository
 * updates and deletes can apply optimistic locking.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento
{
	internal sealed class FrenteTrabalhoMicroPlanejamentoSnapshot :
		FrenteTrabalhoMicroPlanejamento,
		OptimisticallyLocked
	{
		/// <summary>
		/// Version is set once here and is read-only afterwards.
		/// </summary>
		public FrenteTrabalhoMicroPlanejamentoSnapshot(IdentidadeFrenteTrabalhoMicroPlanejamento identidade, EntityVersion version) : base(identidade)
			=> Version = version;

		// Optimistically
		public EntityVersion Version { get; }
	}
}
