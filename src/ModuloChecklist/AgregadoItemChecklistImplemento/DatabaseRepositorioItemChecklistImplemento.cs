/*
 * Persists implement checklist items through a generic versioned repository base. That base
 * receives the id generator, the connection manager and the create, exists, insert, find, update
 * and delete query factories. Only the name-existence query is built in this class, once, in the
 * constructor. New ids are drawn from an Int32 generator scoped to the item type and wrapped as
 * item identities. The read interface's Existe is routed to the inherited check.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistImplemento
{

using Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;
using Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Infraestrutura.BancoDados;
using Solribex.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.RepositoryServicing.Factories;
using System.Threading.Tasks;
using Solribex.Infrastructure.Database.RepositoryServicing;
using System.Threading;
using Solribex.Dominio.Modelo;
using Domain.Infrastructure.Database.RepositoryServicing.Factories;
using Domain.Infrastructure.IdentityGeneration;
using Solribex.Infrastructure.Database.DataAccess;

/// <summary>
/// Repository for the items of implement checklists, each stored in its own row with the version it was
/// read at.
/// </summary>
internal sealed class DatabaseRepositorioItemChecklistImplemento : BancoDadosRepositorioVersionadoComIdentidade<ItemChecklistImplemento, ItemChecklistImplementoSnapshot, IdentidadeItemChecklistImplemento>, RepositorioItemChecklistImplemento
{
    /// <summary>
    /// Created once from its factory and kept for the repository's lifetime; it takes a raw name
    /// string and returns whether that name is already present.
    /// </summary>
    private readonly RepositoryQuery<string, bool> nameExistsQuery;

    public DatabaseRepositorioItemChecklistImplemento(Int32IdentityGenerator<ByTypeIdentityScope<ItemChecklistImplemento>> identityGenerator, CreateTableFactory<ItemChecklistImplemento> createTableFactory, ExistsFactory<ItemChecklistImplemento, IdentidadeItemChecklistImplemento> existsFactory, NameExistsFactory<ItemChecklistImplemento> nameExistsFactory, InsertOneEntityFactory<ItemChecklistImplemento> insertOneFactory, FindOneEntityFactory<ItemChecklistImplementoSnapshot, IdentidadeItemChecklistImplemento> findOneFactory, UpdateOneEntityFactory<ItemChecklistImplementoSnapshot> updateOneFactory, DeleteOneEntityFactory<ItemChecklistImplementoSnapshot, IdentidadeItemChecklistImplemento> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
    {
        // Runs after the base constructor has taken the other factories; the name factory is used
        // only here and is not passed to the base.
        nameExistsQuery = nameExistsFactory.Create();
    }

    public async Task<IdentidadeItemChecklistImplemento> CriarNovaIdentidade(CancellationToken cancellationToken = default)
    {
        // Each call consumes one more number from the generator and passes the cancellation token
        // on. A row with the resulting id exists only after a separate insert.
        var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
        return new IdentidadeItemChecklistImplemento(value);
    }

    /// <summary>
    /// Only the name's Valor string reaches the query, not the NomeEntidade wrapper.
    /// </summary>
    public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) => nameExistsQuery.Execute(nome.Valor, cancellationToken);

    /// <summary>
    /// Explicit implementation, so the read interface's Existe forwards to the inherited base
    /// method.
    /// </summary>
    Task<bool> RepositorioLeituraItemChecklistImplemento.Existe(IdentidadeItemChecklistImplemento identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
}

}
