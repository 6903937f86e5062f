/*
 * Converts fleet-activity links between rows and objects for the database factories. Reading
 * builds a snapshot from idfleet, idactivity and version. Writing a link, its snapshot or its
 * identity always yields just the two key columns.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoFrotaAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoFrotaAtividade
{
    /// <summary>
    /// Maps a fleet-activity link to and from its columns; the two ids together form the key.
    /// </summary>
    internal sealed class FrotaAtividadeDatabaseAdapter : DatabaseAdapter<FrotaAtividadeSnapshot>, DatabaseToObjectAdapter<FrotaAtividadeSnapshot>, ObjectToDatabaseAdapter<FrotaAtividadeSnapshot>,
        ObjectToDatabaseAdapter<FrotaAtividade>, ObjectToDatabaseAdapter<IdentidadeFrotaAtividade>
    {
        /// <summary>
        /// The version column is read into the snapshot, but none of the overloads below writes it.
        /// </summary>
        public FrotaAtividadeSnapshot FromDataReader(MappedDbDataReader reader) =>
            new FrotaAtividadeSnapshot(
                new IdentidadeFrotaAtividade(new IdentidadeFrota(reader.GetInt32("idfleet")), new IdentidadeAtividade(reader.GetInt32("idactivity"))),
                reader.GetEntityVersion("version")
            );

        /// <summary>
        /// For example, fleet 3 with activity 8 yields ("idfleet", 3) and then ("idactivity", 8).
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFrotaAtividade value)
        {
            yield return new DbParameterDefinition("idfleet", value.Frota.Valor);
            yield return new DbParameterDefinition("idactivity", value.Atividade.Valor);
        }

        /// <summary>
        /// A link has no data beyond its key, so its parameters are those of its identity.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(FrotaAtividade value) => ToDbParameters(value.Identidade);

        /// <summary>
        /// The cast makes overload resolution pick the FrotaAtividade overload. Without it, the
        /// call would bind to this same method and recurse without end.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(FrotaAtividadeSnapshot value) => ToDbParameters(value as FrotaAtividade);
    }
}
