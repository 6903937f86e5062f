/*
 * Converts the working limits of an implement in an operation between rows and objects. Each speed
 * is a nullable float column, wrapped in KilometrePerHour when read and unwrapped with ?.Value
 * when written, so a missing limit stays null in both directions. Writing puts the two key columns
 * first, then the eight limits and the recommendation. The version column is only read.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplementoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Speed;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplementoOperacao
{
    /// <summary>
    /// Converts the limits of an implement in an operation to and from rows of the implement_operation table. The column
    /// names must match ImplementoOperacaoTableMapping, the recommendation's spelling included.
    /// </summary>
    internal sealed class ImplementoOperacaoDatabaseAdapter : DatabaseAdapter<ImplementoOperacaoSnapshot>, DatabaseToObjectAdapter<ImplementoOperacaoSnapshot>, ObjectToDatabaseAdapter<ImplementoOperacaoSnapshot>,
        ObjectToDatabaseAdapter<ImplementoOperacao>, ObjectToDatabaseAdapter<IdentidadeImplementoOperacao>
    {
        /// <summary>
        /// A null speed column gives a null speed, not a speed of zero.
        /// </summary>
        public ImplementoOperacaoSnapshot FromDataReader(MappedDbDataReader reader) =>
            new ImplementoOperacaoSnapshot(
                new IdentidadeImplementoOperacao(new IdentidadeImplemento(reader.GetInt32("idimplement")), new IdentidadeOperacao(reader.GetInt32("idoperation"))),
                reader.GetNullableFloat("minimumrpmtransfer"),
                reader.GetNullableFloat("maximumrpmtransfer"),
                Velocidade(reader.GetNullableFloat("minimumspeedtransfer")),
                Velocidade(reader.GetNullableFloat("maximumspeedtransfer")),
                reader.GetNullableFloat("minimumrpmwork"),
                reader.GetNullableFloat("maximumrpmwork"),
                Velocidade(reader.GetNullableFloat("minimumspeedwork")),
                Velocidade(reader.GetNullableFloat("maximumspeedwork")),
                reader.GetString("implement_recommencation"),
                reader.GetEntityVersion("version")
            );

        /// <summary>
        /// These two key parameters also open the full parameter list of the overload below.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeImplementoOperacao value)
        {
            yield return new DbParameterDefinition("idimplement", value.Implemento.Valor);
            yield return new DbParameterDefinition("idoperation", value.Operacao.Valor);
        }

        /// <summary>
        /// All three writing overloads end here or in the key overload, so the column list is kept
        /// in one place.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ImplementoOperacao value)
        {
            // The key parameters are reused from the identity overload rather than written out a
            // second time.
            foreach (var parameter in ToDbParameters(value.Identidade))
                yield return parameter;

            // RPM limits are nullable floats and go out unchanged, so a missing limit is passed as
            // null.
            yield return new DbParameterDefinition("minimumrpmtransfer", value.RpmMinimoTranslado);
            yield return new DbParameterDefinition("maximumrpmtransfer", value.RpmMaximoTranslado);
            // ?.Value turns a missing speed into null rather than zero, mirroring Velocidade on
            // reading.
            yield return new DbParameterDefinition("minimumspeedtransfer", value.VelocidadeMinimaTranslado?.Value);
            yield return new DbParameterDefinition("maximumspeedtransfer", value.VelocidadeMaximaTranslado?.Value);
            yield return new DbParameterDefinition("minimumrpmwork", value.RpmMinimoTrabalho);
            yield return new DbParameterDefinition("maximumrpmwork", value.RpmMaximoTrabalho);
            yield return new DbParameterDefinition("minimumspeedwork", value.VelocidadeMinimaTrabalho?.Value);
            yield return new DbParameterDefinition("maximumspeedwork", value.VelocidadeMaximaTrabalho?.Value);
            // The recommendation is read back with GetString, whereas names elsewhere use
            // GetNotNullString.
            yield return new DbParameterDefinition("implement_recommencation", value.Recomendacao);
        }

        /// <summary>
        /// The cast selects the ImplementoOperacao overload. Without it, the call would bind to
        /// this method again and recurse without end.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ImplementoOperacaoSnapshot value) => ToDbParameters(value as ImplementoOperacao);

        /// <summary>
        /// For example, a column holding 12.5 gives new KilometrePerHour(12.5), and a null column
        /// gives default(KilometrePerHour?), which is null.
        /// </summary>
        private static KilometrePerHour? Velocidade(float? valor) => valor != null ? new KilometrePerHour(valor.Value) : default(KilometrePerHour?);
    }
}
