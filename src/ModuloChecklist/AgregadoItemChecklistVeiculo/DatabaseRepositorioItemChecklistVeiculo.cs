/*
 * Persists vehicle checklist items through a generic versioned repository base. That base receives
 * the id generator, the connection manager and the create, exists, insert, find, update and delete
 * query factories. Only the name-existence query is built in this class, once, in the constructor.
 * New ids come from an Int32 generator scoped to the item type and are wrapped as item identities.
 * The read interface's Existe is routed to the inherited check.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistVeiculo
{

using Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;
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
/// Repository for the items of vehicle checklists, each stored in its own row with the version it was
/// read at.
/// </summary>
internal sealed class DatabaseRepositorioItemChecklistVeiculo : BancoDadosRepositorioVersionadoComIdentidade<ItemChecklistVeiculo, ItemChecklistVeiculoSnapshot, IdentidadeItemChecklistVeiculo>, RepositorioItemChecklistVeiculo
{
    /// <summary>
    /// Created once from its factory; it takes a raw name string and returns whether that name is
    /// already present.
    /// </summary>
    private readonly RepositoryQuery<string, bool> nameExistsQuery;

    public DatabaseRepositorioItemChecklistVeiculo(Int32IdentityGenerator<ByTypeIdentityScope<ItemChecklistVeiculo>> identityGenerator, CreateTableFactory<ItemChecklistVeiculo> createTableFactory, ExistsFactory<ItemChecklistVeiculo, IdentidadeItemChecklistVeiculo> existsFactory, NameExistsFactory<ItemChecklistVeiculo> nameExistsFactory, InsertOneEntityFactory<ItemChecklistVeiculo> insertOneFactory, FindOneEntityFactory<ItemChecklistVeiculoSnapshot, IdentidadeItemChecklistVeiculo> findOneFactory, UpdateOneEntityFactory<ItemChecklistVeiculoSnapshot> updateOneFactory, DeleteOneEntityFactory<ItemChecklistVeiculoSnapshot, IdentidadeItemChecklistVeiculo> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
    {
        // Runs after the base constructor; the name factory is kept out of the base and used only
        // here.
        nameExistsQuery = nameExistsFactory.Create();
    }

    public async Task<IdentidadeItemChecklistVeiculo> CriarNovaIdentidade(CancellationToken cancellationToken = default)
    {
        // Each call consumes one more number from the generator and passes the cancellation token
        // on. A row with the id exists only after a separate insert.
        var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
        return new IdentidadeItemChecklistVeiculo(value);
    }

    /// <summary>
    /// Only the name's Valor string reaches the query.
    /// </summary>
    public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) => nameExistsQuery.Execute(nome.Valor, cancellationToken);

    /// <summary>
    /// Explicit implementation, so the read interface's Existe forwards to the inherited base
    /// method.
    /// </summary>
    Task<bool> RepositorioLeituraItemChecklistVeiculo.Existe(IdentidadeItemChecklistVeiculo identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
}

}
