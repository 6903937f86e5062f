/*
 * Persists Implemento aggregates through an inherited versioned repository base. This class adds
 * only identity creation and a name lookup. The constructor passes the shared factories to the
 * base and builds the name query once, so every NomeExiste call reuses the same RepositoryQuery.
 * The generic arguments make ImplementoSnapshot the type loaded from the database, and that is the
 * type that carries the row version.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplemento
{
	internal sealed class DatabaseRepositorioImplemento : BancoDadosRepositorioVersionadoComIdentidade<Implemento, ImplementoSnapshot, IdentidadeImplemento>, RepositorioImplemento, RepositorioLeituraImplemento
	{
		private readonly RepositoryQuery<string, bool> nameExistsQuery;

		public DatabaseRepositorioImplemento(Int32IdentityGenerator<ByTypeIdentityScope<Implemento>> identityGenerator,
			CreateTableFactory<Implemento> createTableFactory,
			ExistsFactory<Implemento, IdentidadeImplemento> existsFactory, NameExistsFactory<Implemento> nameExistsFactory,
			InsertOneEntityFactory<Implemento> insertOneFactory, FindOneEntityFactory<ImplementoSnapshot, IdentidadeImplemento> findOneFactory,
			UpdateOneEntityFactory<ImplementoSnapshot> updateOneFactory, DeleteOneEntityFactory<ImplementoSnapshot, IdentidadeImplemento> deleteOneFactory,
			ConnectionManager connectionManager)
			: base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
		{
			// The name query is built once here rather than on each call. NameExistsFactory is not
			// passed to the base, so this class alone holds the query.
			this.nameExistsQuery = nameExistsFactory.Create();
		}

		public async Task<IdentidadeImplemento> CriarNovaIdentidade(CancellationToken cancellationToken = default)
		{
			// The next integer comes from a generator typed by Implemento and is wrapped in
			// IdentidadeImplemento with no further checks.
			int nextId = await IdentityGenerator.NextId(cancellationToken).NoSync();
			return new IdentidadeImplemento(nextId);
		}

		public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
		{
			// Only the raw string in nome.Valor reaches the query, so the matching rules are those
			// of the query the factory built.
			return nameExistsQuery.Execute(nome.Valor, cancellationToken);
		}

		/// <summary>
		/// Explicit member of the read-only interface that forwards to the inherited Existe, so
		/// callers holding RepositorioLeituraImplemento get the same check.
		/// </summary>
		Task<bool> RepositorioLeituraImplemento.Existe(IdentidadeImplemento identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
	}
}
