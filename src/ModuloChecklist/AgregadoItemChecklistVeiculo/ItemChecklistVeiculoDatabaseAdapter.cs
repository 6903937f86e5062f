/*
 * Moves vehicle checklist items between database rows and domain objects. One row becomes a
 * snapshot with the item id, the parent checklist id, the name and the version. An identity, an
 * item or a snapshot becomes parameters named after the item table's columns, and these names must
 * match ItemChecklistVeiculoTableMapping.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoItemChecklistVeiculo
{

using Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;
using Solribex.Infrastructure.Database.DataTransfer;
using Estrutura.Modelo.ModuloChecklist;
using System.Collections.Generic;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;

internal sealed class ItemChecklistVeiculoDatabaseAdapter : DatabaseAdapter<ItemChecklistVeiculoSnapshot>, DatabaseToObjectAdapter<ItemChecklistVeiculoSnapshot>, ObjectToDatabaseAdapter<ItemChecklistVeiculoSnapshot>, ObjectToDatabaseAdapter<ItemChecklistVeiculo>, ObjectToDatabaseAdapter<IdentidadeItemChecklistVeiculo>
{
    /// <summary>
    /// Reads a row back into a snapshot, with the checklist the item belongs to.
    /// </summary>
    public ItemChecklistVeiculoSnapshot FromDataReader(MappedDbDataReader reader)
    {
        // Arguments go in the order item id, parent checklist id, name, version; both ids are
        // Int32, so a swap would still compile.
        return new ItemChecklistVeiculoSnapshot
        (
            new IdentidadeItemChecklistVeiculo(reader.GetInt32("idvehiclechecklistitem")),
            new IdentidadeChecklistVeiculo(reader.GetInt32("idvehiclechecklist")),
            new NomeEntidade(reader.GetNotNullString("name")),
            reader.GetEntityVersion("version")
        );
    }

    public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeItemChecklistVeiculo value)
    {
        // For an identity, only the key column is emitted.
        yield return new DbParameterDefinition("idvehiclechecklistitem", value.Valor);
    }

    /// <summary>
    /// Identity, checklist and name are sent; the version is left to the versioned update in the
    /// base repository.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ItemChecklistVeiculo value)
    {
        // Column order is item key, parent checklist key, name; the key comes from the item's own
        // Identidade.
        yield return new DbParameterDefinition("idvehiclechecklistitem", value.Identidade.Valor);
        yield return new DbParameterDefinition("idvehiclechecklist", value.ChecklistVeiculo.Valor);
        yield return new DbParameterDefinition("name", value.Nome.Valor);
    }

    /// <summary>
    /// The cast picks the ItemChecklistVeiculo overload instead of recursing into this one, so a
    /// snapshot sends the same parameters as a plain item.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ItemChecklistVeiculoSnapshot value) => ToDbParameters((ItemChecklistVeiculo)value);
}

}
