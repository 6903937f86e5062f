/*
 * Stores operational contracts through the versioned base repository and adds a lookup by name.
 * The aliases fix every generic factory to ContratoOperacional, its snapshot or
 * IdentidadeContratoOperacional. Find, update and delete are typed on the snapshot, so those paths
 * carry the row version. The constructor forwards six factories and the connection manager to the
 * base and keeps only the name query, which it builds once and reuses in NomeExiste.
 */
using System.Threading.Tasks;
using System.Threading;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using CreateTableFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.CreateTableFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional.ContratoOperacional>;
using ExistsFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.ExistsFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional.ContratoOperacional, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoOperacional>;
using FindOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.FindOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional.ContratoOperacionalSnapshot, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoOperacional>;
using InsertOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.InsertOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional.ContratoOperacional>;
using DeleteOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.DeleteOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional.ContratoOperacionalSnapshot, Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato.IdentidadeContratoOperacional>;
using NameExistsFactory = Solribex.Infrastructure.Database.RepositoryServicing.Factories.NameExistsFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional.ContratoOperacional>;
using UpdateOneFactory = Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories.UpdateOneEntityFactory<Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional.ContratoOperacionalSnapshot>;


namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato.AgregadoContratoOperacional
{
	internal sealed class DatabaseRepositorioContratoOperacional
		: BancoDadosRepositorioVersionado<ContratoOperacional, ContratoOperacionalSnapshot, IdentidadeContratoOperacional>, RepositorioContratoOperacional, RepositorioLeituraContratoOperacional
	{
		#region Fields

		/// <summary>
		/// Built once from the name-exists factory. It takes the name's string value and answers
		/// whether a stored operational contract uses it.
		/// </summary>
		private readonly RepositoryQuery<string, bool> nameExistsQuery;

		#endregion


		#region Constructors

		/// <summary>
		/// Every factory except the name-exists one, plus the connection manager, goes straight to
		/// the base repository.
		/// </summary>
		public DatabaseRepositorioContratoOperacional(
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
			// Only nome.Valor is sent to the query. Passing a null nome fails with
			// NullReferenceException before any database work starts.
			return this.nameExistsQuery.Execute(nome.Valor, cancellationToken);
		}

		
		
		/// <summary>
		/// This explicit interface implementation is visible only through a
		/// RepositorioLeituraContratoOperacional reference and delegates to the base class's
		/// Existe. Its cancellation token has no default, unlike the one on NomeExiste.
		/// </summary>
		Task<bool> RepositorioLeituraContratoOperacional.Existe(IdentidadeContratoOperacional identidade, CancellationToken cancellationToken)
		{
			return base.Existe(identidade, cancellationToken);
		}
		
		#endregion

	}
}
