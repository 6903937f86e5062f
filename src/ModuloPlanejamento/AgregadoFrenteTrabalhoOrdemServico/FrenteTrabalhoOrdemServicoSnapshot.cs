/*
 * Adds the stored entity version to a work front and service order link so that repository updates
 * and deletes can apply optimistic locking.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico
{
	internal sealed class FrenteTrabalhoOrdemServicoSnapshot :
		FrenteTrabalhoOrdemServico,
		OptimisticallyLocked
	{
		/// <summary>
		/// Version is assigned only here and cannot change afterwards.
		/// </summary>
		public FrenteTrabalhoOrdemServicoSnapshot(IdentidadeFrenteTrabalhoOrdemServico identidade, EntityVersion version) : base(identidade)
			=> Version = version;

		// Optimistically
		public EntityVersion Version { get; }
	}
}
