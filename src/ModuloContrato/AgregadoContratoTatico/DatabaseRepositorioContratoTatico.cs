/*
 * Stores tactical contracts through the versioned base repository and adds a query that checks
 * whether a name is already used. The aliases bind each generic factory to ContratoTatico,
 * ContratoTaticoSnapshot or IdentidadeContratoTatico. Find, update and delete use the snapshot
 * type, and create, exists, insert and name-exists use the domain type. The constructor passes six
 * factories and the connection manager to the base and builds the name query a single time for
 * reuse by NomeExiste.
 */
using System.Threading;
using System.Threading.Tasks;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using CreateTableFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.CreateTableFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico.ContratoTatico>;
using ExistsFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.ExistsFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico.ContratoTatico, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoTatico>;
using FindOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico.ContratoTaticoSnapshot, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoTatico>;
using InsertOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico.ContratoTatico>;
using DeleteOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico.ContratoTaticoSnapshot, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoTatico>;
using NameExistsFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.NameExistsFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico.ContratoTatico>;
using UpdateOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico.ContratoTaticoSnapshot>;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoTatico
{
	internal sealed class DatabaseRepositorioContratoTatico
		: BancoDadosRepositorioVersionado<ContratoTatico, ContratoTaticoSnapshot, IdentidadeContratoTatico>, RepositorioContratoTatico, RepositorioLeituraContratoTatico
	{
		#region Fields

		/// <summary>
		/// Created in the constructor from the name-exists factory. It maps a name string to a true
		/// or false answer about stored tactical contracts.
		/// </summary>
		private readonly RepositoryQuery<string, bool> nameExistsQuery;

		#endregion


		#region Constructors

		/// <summary>
		/// The name-exists factory is kept here, and all other arguments are forwarded to the base
		/// repository.
		/// </summary>
		public DatabaseRepositorioContratoTatico(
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
			// The query receives nome.Valor. A null nome throws NullReferenceException before the
			// query executes.
			return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
		}

		
		
		/// <summary>
		/// This explicit implementation is reachable only through a
		/// RepositorioLeituraContratoTatico reference and forwards to the base class's Existe.
		/// Callers through this interface must supply the cancellation token, because no default is
		/// declared here.
		/// </summary>
		Task<bool> RepositorioLeituraContratoTatico.Existe(IdentidadeContratoTatico identidade, CancellationToken cancellationToken)
		{
			return base.Existe(identidade, cancellationToken);
		}
		
		#endregion

	}
}
