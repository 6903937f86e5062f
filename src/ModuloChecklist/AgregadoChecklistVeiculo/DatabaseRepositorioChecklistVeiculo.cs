/*
 * Database repository for checklist vehicles. Insert, find, update, delete, exists and table
 * creation come from the versioned base class, which is built from the factories passed in. Find,
 * update and delete work on snapshots that carry the version, while insert takes the plain entity.
 * This class adds identity creation from an Int32 generator scoped to the ChecklistVeiculo type
 * and a query that checks whether a name exists.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistVeiculo
{

using Modelo.ModuloChecklist.AgregadoChecklistVeiculo;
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

internal sealed class DatabaseRepositorioChecklistVeiculo : BancoDadosRepositorioVersionadoComIdentidade<ChecklistVeiculo, ChecklistVeiculoSnapshot, IdentidadeChecklistVeiculo>, RepositorioChecklistVeiculo
{
    /// <summary>
    /// Created once in the constructor and reused by every NomeExiste call.
    /// </summary>
    private readonly RepositoryQuery<string, bool> nameExistsQuery;

    public DatabaseRepositorioChecklistVeiculo(Int32IdentityGenerator<ByTypeIdentityScope<ChecklistVeiculo>> identityGenerator, CreateTableFactory<ChecklistVeiculo> createTableFactory, ExistsFactory<ChecklistVeiculo, IdentidadeChecklistVeiculo> existsFactory, NameExistsFactory<ChecklistVeiculo> nameExistsFactory, InsertOneEntityFactory<ChecklistVeiculo> insertOneFactory, FindOneEntityFactory<ChecklistVeiculoSnapshot, IdentidadeChecklistVeiculo> findOneFactory, UpdateOneEntityFactory<ChecklistVeiculoSnapshot> updateOneFactory, DeleteOneEntityFactory<ChecklistVeiculoSnapshot, IdentidadeChecklistVeiculo> deleteOneFactory, ConnectionManager connectionManager) : base(identityGenerator, createTableFactory, existsFactory, insertOneFactory, findOneFactory, updateOneFactory, deleteOneFactory, connectionManager)
    {
        // nameExistsFactory is the only factory not handed to the base, so its query is created
        // here.
        nameExistsQuery = nameExistsFactory.Create();
    }

    public async Task<IdentidadeChecklistVeiculo> CriarNovaIdentidade(CancellationToken cancellationToken = default)
    {
        // Each call draws the next Int32 from the generator and wraps it as an identity, and no
        // row is written.
        var value = await IdentityGenerator.NextId(cancellationToken).NoSync();
        return new IdentidadeChecklistVeiculo(value);
    }

    /// <summary>
    /// Passes the raw string nome.Valor to the prepared query.
    /// </summary>
    public Task<bool> NomeExiste(NomeEntidade nome, CancellationToken cancellationToken = default) => nameExistsQuery.Execute(nome.Valor, cancellationToken);

    /// <summary>
    /// Explicit implementation that forwards the read interface's Existe to the base class's
    /// Existe.
    /// </summary>
    Task<bool> RepositorioLeituraChecklistVeiculo.Existe(IdentidadeChecklistVeiculo identidade, CancellationToken cancellationToken) => base.Existe(identidade, cancellationToken);
}

}
