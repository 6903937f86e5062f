namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistVeiculo
{

using Estrutura.Modelo.ModuloChecklist;
using Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;
using Domain.Model;

/// <summary>
/// Loaded form of a vehicle checklist item that carries the row version, so an update can be
/// checked against the version that was read.
/// </summary>
internal sealed class ItemChecklistVeiculoSnapshot : ItemChecklistVeiculo, OptimisticallyLocked
{
    public ItemChecklistVeiculoSnapshot(IdentidadeItemChecklistVeiculo identidade, IdentidadeChecklistVeiculo identidadeChecklistVeiculo, NomeEntidade nome, EntityVersion version) : base(identidade, identidadeChecklistVeiculo, nome)
    {
        Version = version;
    }

    public EntityVersion Version { get; }
}

}
