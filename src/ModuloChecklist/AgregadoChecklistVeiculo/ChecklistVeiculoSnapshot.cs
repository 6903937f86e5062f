/*
 * Pairs a checklist vehicle with the version it was read at, so the entity can take part in
 * optimistic locking. The adapter builds it from the version column, and Version is fixed at
 * construction.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistVeiculo
{

using Estrutura.Modelo.ModuloChecklist;
using Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Modelo.ModuloChecklist.AgregadoChecklistVeiculo;
using Domain.Model;

internal sealed class ChecklistVeiculoSnapshot : ChecklistVeiculo, OptimisticallyLocked
{
    public ChecklistVeiculoSnapshot(IdentidadeChecklistVeiculo identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
    {
        Version = version;
    }

    public EntityVersion Version { get; }
}

}
