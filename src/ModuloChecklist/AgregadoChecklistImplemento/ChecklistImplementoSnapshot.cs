/*
 * Pairs a checklist implement with the version it was read at, so the entity can take part in
 * optimistic locking. The adapter builds it from the version column, and Version cannot change
 * after construction.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistImplemento
{

using Estrutura.Modelo.ModuloChecklist;
using Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Modelo.ModuloChecklist.AgregadoChecklistImplemento;
using Domain.Model;

internal sealed class ChecklistImplementoSnapshot : ChecklistImplemento, OptimisticallyLocked
{
    public ChecklistImplementoSnapshot(IdentidadeChecklistImplemento identidade, NomeEntidade nome, EntityVersion version) : base(identidade, nome)
    {
        Version = version;
    }

    public EntityVersion Version { get; }
}

}
