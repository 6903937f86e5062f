/*
 * Persists the link between a work front and a micro-planning through the shared versioned
 * repository base. The type adds no queries of its own: the constructor only hands the generator,
 * the CRUD factories and the connection manager to the base. The read-side interface's Existe is
 * implemented explicitly and forwards to the base Existe, so both repository interfaces answer
 * existence through the same query. The identity pairs two existing identities, and the adapter
 * writes both of them as the record's key.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMicroPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoFrenteTrabalhoMicroPlanejamento
{
	/// <summary>
	/// The snapshot type is the version-carrying form that the find, update and delete factories
	/// work with, while inserts take the plain aggregate.
	/// </summary>
	internal sealed class DatabaseRepositorioFrenteTrabalhoMicroPlanejamento :
		BancoDadosRepositorioVersionadoComIdentidade<FrenteTrabalhoMicroPlanejamento, FrenteTrabalhoMicroPlanejamentoSnapshot, IdentidadeFrenteTrabalhoMicroPlanejamento>,
		RepositorioFrenteTrabalhoMicroPlanejamento,
		RepositorioLeituraFrenteTrabalhoMicroPlanejamento
	{
		/// <summary>
		/// Each parameter is passed unchanged to the base in declaration order, so any new factory
		/// must also be accepted by the base constructor.
		/// </summary>
		public DatabaseRepositorioFrenteTrabalhoMicroPlanejamento(
			Int32IdentityGenerator<ByTypeIdentityScope<FrenteTrabalhoMicroPlanejamento>> identityGenerator,
			CreateTableFactory<FrenteTrabalhoMicroPlanejamento> createTableFactory,
			ExistsFactory<FrenteTrabalhoMicroPlanejamento, IdentidadeFrenteTrabalhoMicroPlanejamento> existsFactory,
			InsertOneEntityFactory<FrenteTrabalhoMicroPlanejamento> insertOneFactory,
			FindOneEntityFactory<FrenteTrabalhoMicroPlanejamentoSnapshot, IdentidadeFrenteTrabalhoMicroPlanejamento> findOneFactory,
			UpdateOneEntityFactory<FrenteTrabalhoMicroPlanejamentoSnapshot> updateOneFactory,
			DeleteOneEntityFactory<FrenteTrabalhoMicroPlanejamentoSnapshot, IdentidadeFrenteTrabalhoMicroPlanejamento> deleteOneFactory,
			ConnectionManager connectionManager
		) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
		{
		}

		// Destaques
		Task<Boolean> RepositorioLeituraFrenteTrabalhoMicroPlanejamento.Existe(IdentidadeFrenteTrabalhoMicroPlanejamento identidade, CancellationToken cancellationToken)
			=> base.Existe(identidade, cancellationToken);
	}
}
