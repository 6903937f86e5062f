/*
 * Converts checklist-implement records between database rows and domain objects. FromDataReader
 * builds a versioned snapshot from the idimplementchecklist, name and version columns. The
 * ToDbParameters overloads turn an identity, an entity or a snapshot into named parameters, and
 * the column names used in both directions have to match.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloChecklist.AgregadoChecklistImplemento
{

using Modelo.ModuloChecklist.AgregadoChecklistImplemento;
using Solribex.Infrastructure.Database.DataTransfer;
using Estrutura.Modelo.ModuloChecklist;
using System.Collections.Generic;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;

internal sealed class ChecklistImplementoDatabaseAdapter : DatabaseAdapter<ChecklistImplementoSnapshot>, DatabaseToObjectAdapter<ChecklistImplementoSnapshot>, ObjectToDatabaseAdapter<ChecklistImplementoSnapshot>, ObjectToDatabaseAdapter<ChecklistImplemento>, ObjectToDatabaseAdapter<IdentidadeChecklistImplemento>
{
    public ChecklistImplementoSnapshot FromDataReader(MappedDbDataReader reader)
    {
        return new ChecklistImplementoSnapshot
        (
            new IdentidadeChecklistImplemento(reader.GetInt32("idimplementchecklist")),
            new NomeEntidade(reader.GetNotNullString("name")),
            reader.GetEntityVersion("version")
        );
    }

    /// <summary>
    /// Yields a single parameter holding the identity's Int32 value.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeChecklistImplemento value)
    {
        yield return new DbParameterDefinition("idimplementchecklist", value.Valor);
    }

    /// <summary>
    /// Emits the key and the name but no version parameter.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ChecklistImplemento value)
    {
        yield return new DbParameterDefinition("idimplementchecklist", value.Identidade.Valor);
        yield return new DbParameterDefinition("name", value.Nome.Valor);
    }

    /// <summary>
    /// The cast selects the entity overload, so a snapshot yields the same two parameters and its
    /// Version is not written.
    /// </summary>
    public IEnumerable<DbParameterDefinition> ToDbParameters(ChecklistImplementoSnapshot value) => ToDbParameters((ChecklistImplemento)value);
}

}
