/*
 * Persists the link between a work front and a service order through the shared versioned
 * repository base. The type adds no queries of its own: the constructor only hands the generator,
 * the CRUD factories and the connection manager to the base. The read-side interface's Existe is
 * implemented explicitly and forwards to the base Existe, so both repository interfaces answer
 * existence through the same query. The identity pairs a work front identity with a service order
 * identity.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoOrdemServico
{
	/// <summary>
	/// The snapshot type is the version-carrying form that the find, update and delete factories
	/// work with, while inserts take the plain aggregate.
	/// </summary>
	internal sealed class DatabaseRepositorioFrenteTrabalhoOrdemServico :
		BancoDadosRepositorioVersionadoComIdentidade<FrenteTrabalhoOrdemServico, FrenteTrabalhoOrdemServicoSnapshot, IdentidadeFrenteTrabalhoOrdemServico>,
		RepositorioFrenteTrabalhoOrdemServico,
		RepositorioLeituraFrenteTrabalhoOrdemServico
	{
		/// <summary>
		/// Each parameter is passed unchanged to the base in declaration order, so any new factory
		/// must also be accepted by the base constructor.
		/// </summary>
		public DatabaseRepositorioFrenteTrabalhoOrdemServico(
			Int32IdentityGenerator<ByTypeIdentityScope<FrenteTrabalhoOrdemServico>> identityGenerator,
			CreateTableFactory<FrenteTrabalhoOrdemServico> createTableFactory,
			ExistsFactory<FrenteTrabalhoOrdemServico, IdentidadeFrenteTrabalhoOrdemServico> existsFactory,
			InsertOneEntityFactory<FrenteTrabalhoOrdemServico> insertOneFactory,
			FindOneEntityFactory<FrenteTrabalhoOrdemServicoSnapshot, IdentidadeFrenteTrabalhoOrdemServico> findOneFactory,
			UpdateOneEntityFactory<FrenteTrabalhoOrdemServicoSnapshot> updateOneFactory,
			DeleteOneEntityFactory<FrenteTrabalhoOrdemServicoSnapshot, IdentidadeFrenteTrabalhoOrdemServico> deleteOneFactory,
			ConnectionManager connectionManager
		) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
		{
		}

		// Destaques
		Task<Boolean> RepositorioLeituraFrenteTrabalhoOrdemServico.Existe(IdentidadeFrenteTrabalhoOrdemServico identidade, CancellationToken cancellationToken)
			=> base.Existe(identidade, cancellationToken);
	}
}
