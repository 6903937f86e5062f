/*
 * Stores strategic contracts by combining the versioned base repository with one extra lookup by
 * name. The aliases below bind each generic factory to the contract type, its snapshot and its
 * composite identity. Create, exists, insert and name-exists work on the domain type, while find,
 * update and delete work on the snapshot that carries the version. The constructor hands six
 * factories and the connection manager to the base. It turns the name-exists factory into a query
 * once, and NomeExiste reuses that query on every call.
 */
using System.Threading;
using System.Threading.Tasks;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using CreateTableFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.CreateTableFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategico>;
using ExistsFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.ExistsFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategico, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoEstrategico>;
using FindOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategicoSnapshot, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoEstrategico>;
using InsertOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategico>;
using DeleteOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategicoSnapshot, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoEstrategico>;
using NameExistsFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.NameExistsFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategico>;
using UpdateOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico.ContratoEstrategicoSnapshot>;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoEstrategico
{
	internal sealed class DatabaseRepositorioContratoEstrategico
		: BancoDadosRepositorioVersionado<ContratoEstrategico, ContratoEstrategicoSnapshot, IdentidadeContratoEstrategico>, RepositorioContratoEstrategico, RepositorioLeituraContratoEstrategico
	{
		#region Fields

		/// <summary>
		/// Created once in the constructor and kept for the repository's lifetime. It maps a name
		/// string to whether a contract with that name is stored.
		/// </summary>
		private readonly RepositoryQuery<string, bool> nameExistsQuery;

		#endregion


		#region Constructors

		/// <summary>
		/// The name-exists factory is the only argument that is not forwarded to the base
		/// repository.
		/// </summary>
		public DatabaseRepositorioContratoEstrategico(
			CreateTableFactory createTableFactory, ExistsFactory existsFactory, InsertOneFactory insertOneFactory, FindOneFactory findOneFactory, UpdateOneFactory updateOneFactory, DeleteOneFactory deleteOneFactory,
			NameExistsFactory nameExistsFactory, ConnectionManager connectionManager)
			: base(createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
		{
			this.nameExistsQuery = nameExistsFactory.Create();
		}

		#endregion


		#region Public Methods

		public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
		{
			// Only the raw string value reaches the query. A null nome throws
			// NullReferenceException before the query runs.
			return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
		}

		
		
		/// <summary>
		/// This is an explicit interface implementation, so it is reachable only through a
		/// RepositorioLeituraContratoEstrategico reference. It forwards to the base class's Existe.
		/// Unlike NomeExiste, its cancellation token has no default value, so callers through this
		/// interface must pass one.
		/// </summary>
		Task<bool> RepositorioLeituraContratoEstrategico.Existe(IdentidadeContratoEstrategico identidade, CancellationToken cancellationToken)
		{
			return base.Existe(identidade, cancellationToken);
		}
		
		#endregion

	}
}
