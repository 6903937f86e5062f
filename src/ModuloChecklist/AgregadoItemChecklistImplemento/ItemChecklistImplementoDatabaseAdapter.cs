/*
 * Moves implement checklist items between database rows and domain objects. One row becomes a
 * snapshot carrying the item id, the parent checklist id, the name and the version. An identity,
 * an item or a snapshot becomes parameters named after the item table's columns, and these names
 * must match ItemChecklistImplementoTableMapping.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistImplemento
{

using Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;
using Solribex.Infrastructure.Database.DataTransfer;
using Estrutura.Modelo.ModuloChecklist;
using System.Collections.Generic;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;

internal sealed class ItemChecklistImplementoDatabaseAdapter : DatabaseAdapter<ItemChecklistImplementoSnapshot>, DatabaseToObjectAdapter<ItemChecklistImplementoSnapshot>, ObjectToDatabaseAdapter<ItemChecklistImplementoSnapshot>, ObjectToDatabaseAdapter<ItemChecklistImplemento>, ObjectToDatabaseAdapter<IdentidadeItemChecklistImplemento>
{
    /// <summary>
    /// Reads a row back into a snapshot, with the checklist the item belongs to.
    /// </summary>
    public ItemChecklistImplementoSnapshot FromDataReader(MappedDbDataReader reader)
    {
        // Arguments go in the order item id, parent checklist id, name, version; both ids are
        // Int32, so a swap would still compile.
        return new ItemChecklistImplementoSnapshot
        (
            new IdentidadeItemChecklistImplemento(reader.GetInt32("idimplementchecklistitem")),
            new IdentidadeChecklistImplemento(reader.GetInt32("idimplementchecklist")),
            new NomeEntidade(reader.GetNotNullString("name")),
            reader.GetEntityVersion("version")
        );
    }

    public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeItemChecklistImplemento value)
    {
        // For an identity, only the key column is emitted.
        yield return new DbParameterDefinition("idimplementchecklistitem", value.Valor);
    }

    /// <summary>
    /// Identity, checklist and name are sent; the version is left to the versioned update in the
    /// base repository.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ItemChecklistImplemento value)
    {
        // Column order is item key, parent checklist key, name; the key comes from the item's own
        // Identidade.
        yield return new DbParameterDefinition("idimplementchecklistitem", value.Identidade.Valor);
        yield return new DbParameterDefinition("idimplementchecklist", value.ChecklistImplemento.Valor);
        yield return new DbParameterDefinition("name", value.Nome.Valor);
    }

    /// <summary>
    /// The cast picks the ItemChecklistImplemento overload instead of recursing into this one, so a
    /// snapshot sends exactly the same parameters as a plain item.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ItemChecklistImplementoSnapshot value) => ToDbParameters((ItemChecklistImplemento)value);
}

}
