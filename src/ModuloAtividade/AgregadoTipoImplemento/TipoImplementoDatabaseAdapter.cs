/*
 * Converts between rows of the implementtype table and the TipoImplemento model. FromDataReader
 * builds a snapshot from one row, and the ToDbParameters overloads turn an identity, an entity or
 * a snapshot into named parameters. The column names are the same strings declared in
 * TipoImplementoTableMapping.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplemento
{
    internal sealed class TipoImplementoDatabaseAdapter :
        DatabaseAdapter<TipoImplementoSnapshot>,
        DatabaseToObjectAdapter<TipoImplementoSnapshot>,
        ObjectToDatabaseAdapter<TipoImplementoSnapshot>,
        ObjectToDatabaseAdapter<TipoImplemento>,
        ObjectToDatabaseAdapter<IdentidadeTipoImplemento>
    {
        public TipoImplementoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The checklist column is read as a nullable int, so a row without a checklist yields
            // a null checklist identity instead of an IdentidadeChecklistImplemento.
            var idImplementoChecklist = reader.GetNullableInt32("idimplementchecklist");

            return new TipoImplementoSnapshot(
                new IdentidadeTipoImplemento(reader.GetInt32("idimplementtype")),
                new NomeEntidade(reader.GetNotNullString("name")),
                idImplementoChecklist.HasValue ? new IdentidadeChecklistImplemento(idImplementoChecklist.Value) : null,
                reader.GetEntityVersion("version")
            );
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoImplemento value)
        {
            // Yields only the id, for operations addressed by identity; as an iterator, value is
            // not read until the sequence is enumerated.
            yield return new DbParameterDefinition("idimplementtype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoImplemento value)
        {
            yield return new DbParameterDefinition("idimplementtype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            // A type without a checklist yields a null parameter value, the counterpart of the
            // nullable read in FromDataReader.
            yield return new DbParameterDefinition("idimplementchecklist", value.ChecklistImplemento?.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoImplementoSnapshot value)
        {
            // The cast reuses the entity overload, so a snapshot yields exactly the same three
            // parameters; version is not among them.
            return ToDbParameters((TipoImplemento)value);
        }
    }
}
