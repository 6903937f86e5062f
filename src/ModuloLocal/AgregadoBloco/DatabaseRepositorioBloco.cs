/*
 * Persists the Bloco aggregate. The block row goes through the versioned base repository's
 * commands, and its responsible people go through a separate DatabaseRepositorioResponsavel keyed
 * by the block's identity value. Adicionar, Salvar and Remover each run the block command and the
 * responsible call in one ScopedUnitOfWork, committing only after both finish. Restaurar returns a
 * BlocoSnapshot with its responsibles filled in. Salvar and Remover accept only such snapshots.
 */
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoBloco
{
	sealed class DatabaseRepositorioBloco : BancoDadosRepositorioVersionadoComIdentidade<Bloco, BlocoSnapshot, IdentidadeBloco>, RepositorioBloco, RepositorioLeituraBloco
	{
		/// <summary>
		/// Stores and reads each block's responsible people by the block's identity value.
		/// </summary>
		private readonly DatabaseRepositorioResponsavel<Bloco> repositorioResponsavel;
		/// <summary>
		/// Built once here and reused by every NomeExiste call.
		/// </summary>
		private readonly RepositoryQuery<string, bool> nameExistsQuery;

		public DatabaseRepositorioBloco(Int32IdentityGenerator<ByTypeIdentityScope<Bloco>> identityGenerator, CreateTableFactory<Bloco> createTableFactory, ExistsFactory<Bloco, IdentidadeBloco> existsFactory, NameExistsFactory<Bloco> nameExistsFactory, InsertOneEntityFactory<Bloco> insertOneFactory, FindOneEntityFactory<BlocoSnapshot, IdentidadeBloco> findOneFactory, UpdateOneEntityFactory<BlocoSnapshot> updateOneFactory, DeleteOneEntityFactory<BlocoSnapshot, IdentidadeBloco> deleteOneFactory, DatabaseRepositorioResponsavel<Bloco> repositorioResponsavel, ConnectionManager connectionManager)
			: base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
		{
			this.repositorioResponsavel = repositorioResponsavel;
			nameExistsQuery = nameExistsFactory.Create();
		}

		public override async Task Adicionar(Bloco bloco, WorkContext? context = null)
		{
			Requires.NotNull(bloco, "bloco");

			// The caller's context is used when given. The insert and the responsible rows share
			// scope.Context, so both belong to the same unit of work.
			using var scope = new ScopedUnitOfWork(context, ConnectionManager);

			await scope.Begin().NoSync();
			await InsertCommand.Execute(bloco, scope.Context).NoSync();
			await repositorioResponsavel.Adicionar(bloco.Identidade.Valor, bloco.Responsaveis, scope.Context).NoSync();
			// Reached only if both writes above completed without throwing.
			scope.Commit();
		}

		/// <summary>
		/// Wraps the next value from the generator scoped to the Bloco type; for example, a
		/// generated 42 becomes IdentidadeBloco(42).
		/// </summary>
		public async Task<IdentidadeBloco> CriarNovaIdentidade(CancellationToken cancellationToken = default)
		{
			var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
			return new IdentidadeBloco(value);
		}

		/// <summary>
		/// Base setup runs first, then the responsible storage is initialised.
		/// </summary>
		public override async Task Initialize(CancellationToken cancellationToken = default)
		{
			await base.Initialize(cancellationToken).NoSync();
			await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
		}

		/// <summary>
		/// The query receives the raw string inside NomeEntidade.
		/// </summary>
		public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) =>
			nameExistsQuery.Execute(nome.Valor, cancellationToken);

		public override async Task Remover(Bloco bloco, WorkContext? context = null)
		{
			Requires.NotNull(bloco, "bloco");

			// A Bloco built in memory is not a BlocoSnapshot, so removing one never loaded through
			// Restaurar is rejected with RemoverEntidadeNaoAdicionada.
			var blocoSnapshot = bloco as BlocoSnapshot;

			Verify.Operation(blocoSnapshot is not null, Strings.RemoverEntidadeNaoAdicionada);

			using var scope = new ScopedUnitOfWork(context, ConnectionManager);

			await scope.Begin().NoSync();
			await DeleteCommand.Execute(blocoSnapshot, scope.Context).NoSync();
			// Removal is given the responsibles as they were read from storage, not the current
			// in-memory list.
			await repositorioResponsavel.Remover(blocoSnapshot.Identidade.Valor, blocoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();
			scope.Commit();
		}

		public override async Task<Bloco?> Restaurar(IdentidadeBloco identidade, CancellationToken cancellationToken = default)
		{
			// FindOneQuery yields a BlocoSnapshot with its stored version. With no row, null is
			// returned and no responsible lookup runs.
			var bloco = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();

			if (bloco is null)
				return null;

			var identidadeResponsaveis = await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();

			// Saves the loaded array as the originals and adds each entry to the block.
			bloco.RestaurarResponsaveis(identidadeResponsaveis);
			return bloco;
		}

		public override async Task Salvar(Bloco bloco, WorkContext? context = null)
		{
			Requires.NotNull(bloco, "bloco");

			// As in Remover, only a snapshot carries the version the update needs.
			var blocoSnapshot = bloco as BlocoSnapshot;

			Verify.Operation(blocoSnapshot is not null, Strings.SalvarEntidadeNaoAdicionada);

			using var scope = new ScopedUnitOfWork(context, ConnectionManager);

			await scope.Begin().NoSync();
			await UpdateCommand.Execute(blocoSnapshot, scope.Context).NoSync();
			// Both lists go to the responsible storage: the ones recorded at Restaurar and the
			// block's current ones.
			await repositorioResponsavel.Salvar(blocoSnapshot.Identidade.Valor, blocoSnapshot.ResponsaveisOriginais, blocoSnapshot.Responsaveis, scope.Context).NoSync();
			scope.Commit();
		}

		/// <summary>
		/// Explicit implementation for the read interface, forwarding to the inherited Existe.
		/// </summary>
		Task<bool> RepositorioLeituraBloco.Existe(IdentidadeBloco identidade, CancellationToken cancellationToken)
			=> Existe(identidade, cancellationToken);
	}
}
