/*
 * Database repository for checklist implements. Insert, find, update, delete, exists and table
 * creation come from the versioned base class, which is built from the factories passed in. Find,
 * update and delete work on snapshots that carry the version, while insert takes the plain entity.
 * This class adds identity creation from an Int32 generator scoped to the ChecklistImplemento type
 * and a query that checks whether a name exists.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistImplemento
{

using Modelo.ModuloChecklist.AgregadoChecklistImplemento;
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

internal sealed class DatabaseRepositorioChecklistImplemento : BancoDadosRepositorioVersionadoComIdentidade<ChecklistImplemento, ChecklistImplementoSnapshot, IdentidadeChecklistImplemento>, RepositorioChecklistImplemento
{
    /// <summary>
    /// Created once in the constructor and reused by every NomeExiste call.
    /// </summary>
    private readonly RepositoryQuery<string, bool> nameExistsQuery;

    public DatabaseRepositorioChecklistImplemento(Int32IdentityGenerator<ByTypeIdentityScope<ChecklistImplemento>> identityGenerator, CreateTableFactory<ChecklistImplemento> createTableFactory, ExistsFactory<ChecklistImplemento, IdentidadeChecklistImplemento> existsFactory, NameExistsFactory<ChecklistImplemento> nameExistsFactory, InsertOneEntityFactory<ChecklistImplemento> insertOneFactory, FindOneEntityFactory<ChecklistImplementoSnapshot, IdentidadeChecklistImplemento> findOneFactory, UpdateOneEntityFactory<ChecklistImplementoSnapshot> updateOneFactory, DeleteOneEntityFactory<ChecklistImplementoSnapshot, IdentidadeChecklistImplemento> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
    {
        // nameExistsFactory is the only factory not handed to the base, so its query is created
        // here.
        nameExistsQuery = nameExistsFactory.Create();
    }

    public async Task<IdentidadeChecklistImplemento> CriarNovaIdentidade(CancellationToken cancellationToken = default)
    {
        // Each call draws the next Int32 from the generator and wraps it as an identity, and no
        // row is written.
        var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
        return new IdentidadeChecklistImplemento(value);
    }

    /// <summary>
    /// Passes the raw string nome.Valor to the prepared query.
    /// </summary>
    public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) => nameExistsQuery.Execute(nome.Valor, cancellationToken);

    /// <summary>
    /// Explicit implementation that forwards the read interface's Existe to the base class's
    /// Existe.
    /// </summary>
    Task<bool> RepositorioLeituraChecklistImplemento.Existe(IdentidadeChecklistImplemento identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
}

}
