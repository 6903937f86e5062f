/*
 * Stores and looks up Pessoa aggregates in the database through the shared versioned repository
 * base, adding a login-uniqueness check and a name-existence check. The constructor hands the
 * standard identity, table, exists, insert, find, update and delete factories to the base and
 * builds the two extra queries once, so every call reuses the same query objects. New identities
 * come from an Int32 generator scoped to the Pessoa type. The read-side interface's Existe is
 * implemented explicitly and forwards to the base Existe, so both repository interfaces share one
 * existence query.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;
using Solribex.Infrastructure.IdentityGeneration;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoPessoa
{
	internal sealed class DatabaseRepositorioPessoa :
		BancoDadosRepositorioVersionadoComIdentidade<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa, PessoaSnapshot, IdentidadePessoa>,
		RepositorioPessoa,
		RepositorioLeituraPessoa
	{
		/// <summary>
		/// Built once from the Pessoa-typed name-exists factory; takes the raw name string and
		/// yields whether a match exists.
		/// </summary>
		private readonly RepositoryQuery<String, Boolean> nameExistsQuery;
		/// <summary>
		/// Generic count query driven by a criteria collection; LoginExiste is its only user here.
		/// </summary>
		private readonly RepositoryQuery<CountAllByCriteriaRequest, Int64> countByCriteriaQuery;

		public DatabaseRepositorioPessoa(
			Int32IdentityGenerator<ByTypeIdentityScope<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa>> identityGenerator,
			CreateTableFactory<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa> createTableFactory,
			ExistsFactory<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa, IdentidadePessoa> existsFactory,
			InsertOneEntityFactory<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa> insertOneFactory,
			FindOneEntityFactory<PessoaSnapshot, IdentidadePessoa> findOneFactory,
			UpdateOneEntityFactory<PessoaSnapshot> updateOneFactory,
			DeleteOneEntityFactory<PessoaSnapshot, IdentidadePessoa> deleteOneFactory,
			NameExistsFactory<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa> nameExistsFactory,
			CountAllByDynamicCriteriaFactory<Escritorio.Modelo.ModuloPessoa.AgregadoPessoa.Pessoa> countByCriteriaFactory,
			ConnectionManager connectionManager
		) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
		{
			// Both queries are created here rather than per call, so the factories must be usable
			// before the base constructor's queries are first used.
			nameExistsQuery = nameExistsFactory.Create();
			countByCriteriaQuery = countByCriteriaFactory.Create();
		}

		public async Task<IdentidadePessoa> CriarNovaIdentidade(CancellationToken cancellationToken = default)
		{
			// The generator hands out a plain Int32, which is wrapped in the aggregate's identity
			// type before it is returned.
			Int32 valor = await this.IdentityGenerator.NextId(cancellationToken).NoSync();
			return new IdentidadePessoa(valor);
		}

		public async Task<Boolean> LoginExiste(LoginUsuario login, CancellationToken cancellationToken = default)
		{
			// The column name is a literal and must stay equal to PessoaTableMapping.Login,
			// otherwise the count targets a column that does not exist.
			MatchCriteriaCollection criteriaCollection = MatchCriteriaFactory.ColumnEqualsTo("login", login.Valor);

			Int64 foundCount = await countByCriteriaQuery.Execute(new CountAllByCriteriaRequest(criteriaCollection), cancellationToken).NoSync();

			// Any count of one or more means the login is taken, so duplicate rows already in the
			// table still give true, and zero gives false.
			return foundCount > 0;
		}

		/// <summary>
		/// Returns the query's task directly without awaiting it, so exceptions surface to whoever
		/// awaits the result.
		/// </summary>
		public Task<Boolean> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
			=> nameExistsQuery.Execute(nome.Valor, cancellationToken);

		// Destaques
		Task<Boolean> RepositorioLeituraPessoa.Existe(IdentidadePessoa identidade, CancellationToken cancellationToken)
			=> base.Existe(identidade, cancellationToken);
	}
}
