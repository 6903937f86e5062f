/*
 * Translates between database rows and the domain's limits for one implement type in one activity:
 * rpm and speed ranges for transfer and for work, plus a recommendation text. The row is keyed by
 * an implement type id and an activity id. FromDataReader builds a versioned snapshot from one
 * row. The three ToDbParameters overloads flatten an identity, a plain value or a snapshot into
 * column-named parameters, and each wider overload reuses the narrower one. Speeds are wrapped as
 * kilometres per hour on read and unwrapped to their Value on write.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplementoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoImplementoAtividade
{
    /// <summary>
    /// Converts the limits of an implement type in an activity to and from rows of the implementtype_activity table. The column
    /// names must match TipoImplementoAtividadeTableMapping, the recommendation's spelling included.
    /// </summary>
    internal sealed class TipoImplementoAtividadeDatabaseAdapter : DatabaseAdapter<TipoImplementoAtividadeSnapshot>, DatabaseToObjectAdapter<TipoImplementoAtividadeSnapshot>, ObjectToDatabaseAdapter<TipoImplementoAtividadeSnapshot>,
        ObjectToDatabaseAdapter<TipoImplementoAtividade>, ObjectToDatabaseAdapter<IdentidadeTipoImplementoAtividade>
    {
        /// <summary>
        /// A null speed column gives a null speed, not a speed of zero.
        /// </summary>
        public TipoImplementoAtividadeSnapshot FromDataReader(MappedDbDataReader reader) =>
            new TipoImplementoAtividadeSnapshot(
                new IdentidadeTipoImplementoAtividade(new IdentidadeTipoImplemento(reader.GetInt32("idimplementtype")), new IdentidadeAtividade(reader.GetInt32("idactivity"))),
                reader.GetNullableFloat("minimumrpmtransfer"),
                reader.GetNullableFloat("maximumrpmtransfer"),
                Velocidade(reader.GetNullableFloat("minimumspeedtransfer")),
                Velocidade(reader.GetNullableFloat("maximumspeedtransfer")),
                reader.GetNullableFloat("minimumrpmwork"),
                reader.GetNullableFloat("maximumrpmwork"),
                Velocidade(reader.GetNullableFloat("minimumspeedwork")),
                Velocidade(reader.GetNullableFloat("maximumspeedwork")),
                reader.GetString("implementtype_recommencation"),
                reader.GetEntityVersion("version")
            );

        /// <summary>
        /// Emits both halves of the composite key, implement type first and activity second; as an
        /// iterator, nothing is read from value until the sequence is enumerated.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoImplementoAtividade value)
        {
            yield return new DbParameterDefinition("idimplementtype", value.TipoImplemento.Valor);
            yield return new DbParameterDefinition("idactivity", value.Atividade.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoImplementoAtividade value)
        {
            // Key parameters come from the identity overload, so the key columns and their order
            // stay the same whether an identity alone or a whole value is written.
            foreach (var parameter in ToDbParameters(value.Identidade))
                yield return parameter;

            yield return new DbParameterDefinition("minimumrpmtransfer", value.RpmMinimoTranslado);
            yield return new DbParameterDefinition("maximumrpmtransfer", value.RpmMaximoTranslado);
            // Null-conditional access sends a null parameter when no speed is set, mirroring
            // Velocidade on the read side.
            yield return new DbParameterDefinition("minimumspeedtransfer", value.VelocidadeMinimaTranslado?.Value);
            yield return new DbParameterDefinition("maximumspeedtransfer", value.VelocidadeMaximaTranslado?.Value);
            yield return new DbParameterDefinition("minimumrpmwork", value.RpmMinimoTrabalho);
            yield return new DbParameterDefinition("maximumrpmwork", value.RpmMaximoTrabalho);
            yield return new DbParameterDefinition("minimumspeedwork", value.VelocidadeMinimaTrabalho?.Value);
            yield return new DbParameterDefinition("maximumspeedwork", value.VelocidadeMaximaTrabalho?.Value);
            yield return new DbParameterDefinition("implementtype_recommencation", value.Recomendacao);
        }

        /// <summary>
        /// The cast selects the TipoImplementoAtividade overload, because overload resolution would
        /// otherwise pick this method again and recurse. A snapshot therefore sends the same
        /// columns as a plain value, and no version parameter is produced here.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoImplementoAtividadeSnapshot value) => ToDbParameters(value as TipoImplementoAtividade);

        /// <summary>
        /// Wraps a stored float as a speed in km/h or keeps null: 12.5 becomes a KilometrePerHour
        /// of 12.5, and null stays null.
        /// </summary>
        private static KilometrePerHour? Velocidade(float? valor) => valor != null ? new KilometrePerHour(valor.Value) : default(KilometrePerHour?);
    }
}
