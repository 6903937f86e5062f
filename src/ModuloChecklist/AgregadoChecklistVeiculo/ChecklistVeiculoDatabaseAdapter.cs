/*
 * Converts checklist-vehicle records between database rows and domain objects. FromDataReader
 * builds a versioned snapshot from the idvehiclechecklist, name and version columns. The
 * ToDbParameters overloads turn an identity, an entity or a snapshot into named parameters, and
 * the column names used in both directions have to match.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistVeiculo
{

using Modelo.ModuloChecklist.AgregadoChecklistVeiculo;
using Solribex.Infrastructure.Database.DataTransfer;
using Estrutura.Modelo.ModuloChecklist;
using System.Collections.Generic;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;

internal sealed class ChecklistVeiculoDatabaseAdapter : DatabaseAdapter<ChecklistVeiculoSnapshot>, DatabaseToObjectAdapter<ChecklistVeiculoSnapshot>, ObjectToDatabaseAdapter<ChecklistVeiculoSnapshot>, ObjectToDatabaseAdapter<ChecklistVeiculo>, ObjectToDatabaseAdapter<IdentidadeChecklistVeiculo>
{
    public ChecklistVeiculoSnapshot FromDataReader(MappedDbDataReader reader)
    {
        return new ChecklistVeiculoSnapshot
        (
            new IdentidadeChecklistVeiculo(reader.GetInt32("idvehiclechecklist")),
            new NomeEntidade(reader.GetNotNullString("name")),
            reader.GetEntityVersion("version")
        );
    }

    /// <summary>
    /// Yields a single parameter holding the identity's Int32 value.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeChecklistVeiculo value)
    {
        yield return new DbParameterDefinition("idvehiclechecklist", value.Valor);
    }

    /// <summary>
    /// Emits the key and the name but no version parameter.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ChecklistVeiculo value)
    {
        yield return new DbParameterDefinition("idvehiclechecklist", value.Identidade.Valor);
        yield return new DbParameterDefinition("name", value.Nome.Valor);
    }

    /// <summary>
    /// The cast selects the entity overload, so a snapshot yields the same two parameters and its
    /// Version is not written.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ChecklistVeiculoSnapshot value) => ToDbParameters((ChecklistVeiculo)value);
}

}
