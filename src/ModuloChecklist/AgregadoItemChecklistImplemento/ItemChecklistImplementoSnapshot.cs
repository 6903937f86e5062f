/*
 * Adds a read version to a checklist implement item, which also holds the identity of the
 * checklist it belongs to. Implementing OptimisticallyLocked exposes that version for optimistic
 * concurrency checks, and Version cannot change after construction.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistImplemento
{

using Estrutura.Modelo.ModuloChecklist;
using Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;
using Domain.Model;

internal sealed class ItemChecklistImplementoSnapshot : ItemChecklistImplemento, OptimisticallyLocked
{
    public ItemChecklistImplementoSnapshot(IdentidadeItemChecklistImplemento identidade, IdentidadeChecklistImplemento identidadeChecklistImplemento, NomeEntidade nome, EntityVersion version) : base(identidade, identidadeChecklistImplemento, nome)
    {
        Version = version;
    }

    public EntityVersion Version { get; }
}

}
