/*
 * Persists Operacao aggregates and keeps their responsible people through a separate
 * DatabaseRepositorioResponsavel, keyed by the operation's integer identity. Adicionar, Salvar and
 * Remover each open a ScopedUnitOfWork on the given context. Each writes the operation row first,
 * then the responsible people, and commits only after both writes complete. Restaurar reads the
 * row and then replays the stored responsible people into the snapshot, which records them as the
 * originals that later Salvar and Remover calls work from. Salvar and Remover accept only
 * OperacaoSnapshot instances, which the adapter builds from a row.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing;
using Solribex.Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Domain.Infrastructure.IdentityGeneration;
using Solribex.Domain.Model;
using Solribex.Infrastructure;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoOperacao
{
	internal sealed class DatabaseRepositorioOperacao : BancoDadosRepositorioVersionadoComIdentidade<Operacao, OperacaoSnapshot, IdentidadeOperacao>, RepositorioOperacao, RepositorioLeituraOperacao
	{
		private readonly DatabaseRepositorioResponsavel<Operacao> repositorioResponsavel;
		private readonly RepositoryQuery<string, bool> nameExistsQuery;

		public DatabaseRepositorioOperacao(Int32IdentityGenerator<ByTypeIdentityScope<Operacao>> identityGenerator,
			CreateTableFactory<Operacao> createTableFactory,
			ExistsFactory<Operacao, IdentidadeOperacao> existsFactory,
			NameExistsFactory<Operacao> nameExistsFactory,
			InsertOneEntityFactory<Operacao> insertOneFactory,
			FindOneEntityFactory<OperacaoSnapshot, IdentidadeOperacao> findOneFactory,
			UpdateOneEntityFactory<OperacaoSnapshot> updateOneFactory,
			DeleteOneEntityFactory<OperacaoSnapshot, IdentidadeOperacao> deleteOneFactory,
			DatabaseRepositorioResponsavel<Operacao> repositorioResponsavel, ConnectionManager connectionManager)
			: base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory,
				updateOneFactory, deleteOneFactory, connectionManager)
		{
			this.repositorioResponsavel = repositorioResponsavel;
			this.nameExistsQuery = nameExistsFactory.Create();
		}

		public override async Task Adicionar(Operacao operacao, WorkContext? context = default)
		{
			Requires.NotNull(operacao, nameof(operacao));

			using ScopedUnitOfWork scope = new ScopedUnitOfWork(context, ConnectionManager);

			// The scope is begun before any write so that the operation and its responsible people
			// both use scope.Context. If either await throws, Commit is never reached.
			await scope.Begin().NoSync();

			await InsertCommand.Execute(operacao, scope.Context).NoSync();
			// Responsible people are added after the operation row and are keyed by its identity
			// value.
			await repositorioResponsavel.Adicionar(operacao.Identidade.Valor, operacao.Responsaveis, scope.Context).NoSync();

			scope.Commit();
		}

		public async Task<IdentidadeOperacao> CriarNovaIdentidade(CancellationToken cancellationToken = default)
		{
			int nextId = await IdentityGenerator.NextId(cancellationToken).NoSync();
			return new IdentidadeOperacao(nextId);
		}

		public override async Task Initialize(CancellationToken cancellationToken = default)
		{
			// Base initialization runs first and the responsible-people store second. If the base
			// step fails, the second step never runs.
			await base.Initialize(cancellationToken).NoSync();
			await repositorioResponsavel.Inicializar(cancellationToken).NoSync();
		}

		public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default)
		{
			return nameExistsQuery.Execute(nome.Valor, cancellationToken);
		}

		public override async Task Remover(Operacao operacao, WorkContext? context = null)
		{
			Requires.NotNull(operacao, nameof(operacao));

			OperacaoSnapshot? operacaoSnapshot = operacao as OperacaoSnapshot;
			// Only an OperacaoSnapshot knows which responsible people were loaded. An Operacao
			// created in memory fails this check with Strings.RemoverEntidadeNaoAdicionada.
			Verify.Operation(operacaoSnapshot != null, Strings.RemoverEntidadeNaoAdicionada);

			using ScopedUnitOfWork scope = new ScopedUnitOfWork(context, ConnectionManager);

			await scope.Begin().NoSync();

			await DeleteCommand.Execute(operacaoSnapshot, scope.Context).NoSync();
			// This passes ResponsaveisOriginais, the list captured when the operation was
			// restored, not the current Responsaveis. People added since the read are therefore
			// not passed here.
			await repositorioResponsavel.Remover(operacaoSnapshot.Identidade.Valor, operacaoSnapshot.ResponsaveisOriginais, scope.Context).NoSync();

			scope.Commit();
		}

		public override async Task<Operacao?> Restaurar(IdentidadeOperacao identidade,
			CancellationToken cancellationToken = default)
		{
			OperacaoSnapshot? operacao = await FindOneQuery.Execute(identidade, cancellationToken).NoSync();
			// A missing row returns null without querying the responsible people.
			if (operacao == null)
				return null;

			IdentidadePessoa[] identidadeResponsaveis = await repositorioResponsavel.Restaurar(identidade.Valor, cancellationToken).NoSync();
			// Replays the stored people into the snapshot and records them as the originals.
			// Salvar and Remover read that record later through ResponsaveisOriginais.
			operacao.RestaurarResponsaveis(identidadeResponsaveis);

			return operacao;
		}

		public override async Task Salvar(Operacao operacao, WorkContext? context = null)
		{
			Requires.NotNull(operacao, nameof(operacao));

			OperacaoSnapshot? operacaoSnapshot = operacao as OperacaoSnapshot;
			Verify.Operation(operacaoSnapshot != null, Strings.SalvarEntidadeNaoAdicionada);

			using ScopedUnitOfWork scope = new ScopedUnitOfWork(context, ConnectionManager);

			await scope.Begin().NoSync();

			// The row update runs before the responsible people are saved. Both the list captured
			// at restore and the current list are passed, so the responsible repository receives
			// the before and after state.
			await UpdateCommand.Execute(operacaoSnapshot, scope.Context).NoSync();
			await repositorioResponsavel.Salvar(operacaoSnapshot.Identidade.Valor, operacaoSnapshot.ResponsaveisOriginais,
				operacaoSnapshot.Responsaveis, scope.Context).NoSync();

			scope.Commit();
		}

		/// <summary>
		/// Explicit member of the read-only interface that forwards to the inherited Existe.
		/// </summary>
		Task<bool> RepositorioLeituraOperacao.Existe(IdentidadeOperacao identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
	}
}
