/*
 * Stores and loads the links between a monitored record, identified by an integer, and the people
 * responsible for it, as rows of one association table. The constructor builds create-table,
 * insert, find and delete operations from the injected factories and picks out the column that
 * holds the monitored identity. Adicionar, Remover and Salvar turn people into association rows
 * through ConstruirAssociacoes, passing the caller's WorkContext on to the insert and delete
 * commands. Restaurar reads the rows back by that column, and Inicializar creates the table.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.RepositoryServicing;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using Solribex.Infrastructure.Database.Sql;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;

internal sealed class DatabaseRepositorioResponsavel<TModel>
{
    /// <summary>
    /// Name of the table column holding the monitored identity; Restaurar filters rows on it.
    /// </summary>
    private readonly string nomeColunaMonitorado;
    private readonly RepositoryCommand<Void> createTableCommand;
    private readonly RepositoryCommand<AssociacaoResponsavel<TModel>> insertCommand;
    private readonly RepositoryQuery<NonPagedFindAllWithCriteriaRequest, AssociacaoResponsavel<TModel>[]> findQuery;
    private readonly RepositoryCommand<AssociacaoResponsavel<TModel>> deleteCommand;

    public DatabaseRepositorioResponsavel(
        CreateTableFactory<AssociacaoResponsavel<TModel>> createTableFactory,
        InsertOneFactory<AssociacaoResponsavel<TModel>> insertResponsavelFactory,
        NonPagedFindAllWithDynamicCriteriaFactory<AssociacaoResponsavel<TModel>> findResponsavelFactory,
        DeleteOneFactory<AssociacaoResponsavel<TModel>, AssociacaoResponsavel<TModel>> deleteResponsavelFactory,
        Solribex.Infrastructure.Database.DataTransfer.ModelTableMappingProvider<AssociacaoResponsavel<TModel>> tableMappingProvider)
    {
        createTableCommand = createTableFactory.Create();
        insertCommand = insertResponsavelFactory.Create();
        findQuery = findResponsavelFactory.Create();
        deleteCommand = deleteResponsavelFactory.Create();
        // The cast throws InvalidCastException if the mapping is not an AssociationMapping.
        var associationMapping = (Solribex.Infrastructure.Database.DataMapping.AssociationMapping)tableMappingProvider.TableMapping;
        // Single throws unless exactly one association points to a table other than
        // PessoaTableMapping; that association's column is the monitored side.
        nomeColunaMonitorado = associationMapping.GetAssociations()
            .Single(x => x.ForeignTableMappingType != typeof(Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.PessoaTableMapping))
            .ColumnName;
    }

    public Task Adicionar(int identidade, IEnumerable<IdentidadePessoa> responsaveis, WorkContext context = null)
    {
        return insertCommand.ExecuteAll(ConstruirAssociacoes(identidade, responsaveis), context);
    }

    public Task Inicializar(CancellationToken cancellationToken = default)
    {
        return createTableCommand.Execute(cancellationToken);
    }

    public Task Remover(int identidade, IEnumerable<IdentidadePessoa> responsaveis, WorkContext context = null)
    {
        return deleteCommand.ExecuteAll(ConstruirAssociacoes(identidade, responsaveis), context);
    }

    /// <summary>
    /// Returns an empty array when no row matches the identity.
    /// </summary>
    public async Task<IdentidadePessoa[]> Restaurar(int identidade, CancellationToken cancellationToken=default)
    {
        var expression = MatchCriteriaFactory.ColumnEqualsTo(nomeColunaMonitorado, identidade);
        var responsaveis = await findQuery.Execute(new NonPagedFindAllWithCriteriaRequest(expression), cancellationToken).NoSync();

        return responsaveis
            .Select(x => new IdentidadePessoa(x.IdentidadeResponsavel))
            .ToArray();
    }

    public async Task Salvar(int identidade, IEnumerable<IdentidadePessoa> responsaveisOriginais, IEnumerable<IdentidadePessoa> responsaveisAtuais, WorkContext context = null)
    {
        // The originals are the source of the comparison, so people only in the current set are
        // inserted and people only in the originals are deleted; people in both are left
        // unchanged.
        var difference = responsaveisOriginais.Difference(responsaveisAtuais);
        var responsaveisAdicionados = difference.ElementsNotInSource;
        var responsaveisRemovidos = difference.ElementsOnlyInSource;

        // Insertions run before deletions, and both use the same context.
        await insertCommand.ExecuteAll(ConstruirAssociacoes(identidade, responsaveisAdicionados), context).NoSync();
        await deleteCommand.ExecuteAll(ConstruirAssociacoes(identidade, responsaveisRemovidos), context).NoSync();
    }

    private AssociacaoResponsavel<TModel> ConstruirAssociacao(int valorIdentidade, IdentidadePessoa responsavel)
    {
        return new AssociacaoResponsavel<TModel>(valorIdentidade, responsavel.Valor);
    }

    /// <summary>
    /// Lazy iterator: no row is built until ExecuteAll enumerates it, and an empty input gives an
    /// empty sequence.
    /// </summary>
    private IEnumerable<AssociacaoResponsavel<TModel>> ConstruirAssociacoes(int identidade, IEnumerable<IdentidadePessoa> responsaveis)
    {
        foreach (var identidadePessoa in responsaveis)
        {
            yield return ConstruirAssociacao(identidade, identidadePessoa);
        }
    }
}
