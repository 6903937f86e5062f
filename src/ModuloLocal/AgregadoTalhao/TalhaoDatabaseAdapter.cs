namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoTalhao {
    using System.Collections.Generic;
    using System.Linq;
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;
    using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
    using Solribex.Domain.Infrastructure.Database;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Mathematics.Model.Dimensions.Area;
    using TalhaoBdAdapter = Solribex.Infrastructure.Database.DataTransfer.DatabaseAdapter<TalhaoSnapshot>;

    /// <summary>
    /// Maps plot rows to snapshots, and plot ids and values to parameters named after the
    /// TalhaoTableMapping columns.
    /// </summary>
    internal sealed class TalhaoDatabaseAdapter: TalhaoBdAdapter, DatabaseToObjectAdapter<TalhaoSnapshot>, ObjectToDatabaseAdapter<TalhaoSnapshot>, ObjectToDatabaseAdapter<Talhao>, ObjectToDatabaseAdapter<IdentidadeTalhao> {
        /// <summary>
        /// Area and outline may be null in the row. Both stay null on the snapshot instead of
        /// turning into zero or an empty geometry. Responsible persons are not in this row; the
        /// snapshot receives them through RestaurarResponsaveis.
        /// </summary>
        public TalhaoSnapshot FromDataReader(MappedDbDataReader reader) {
            var area           = reader.GetNullableFloat(TalhaoTableMapping.Area);
            var contorno       = reader.GetBytes(TalhaoTableMapping.Contorno);
            var identidade     = new IdentidadeTalhao(reader.GetInt32(TalhaoTableMapping.Identidade));
            var identidadeBloco     = new IdentidadeBloco(reader.GetInt32(TalhaoTableMapping.Bloco));
            var nome           = new Solribex.Dominio.Modelo.NomeEntidade(reader.GetNotNullString(TalhaoTableMapping.Nome));
            // A null area stays null rather than becoming zero. For example, 12.5 becomes 12.5
            // hectares, and null stays null.
            Hectare?  areaTalhao = (area == null) ? null : (Hectare?)new Hectare(area.Value);
            // Outline bytes are wrapped in a Geometria only when present.
            return new TalhaoSnapshot(identidade, identidadeBloco, nome, areaTalhao, (contorno == null) ? null : new Geometria(contorno), reader.GetEntityVersion(TalhaoTableMapping.Version));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTalhao value) {
            yield return new DbParameterDefinition(TalhaoTableMapping.Identidade, value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Talhao value) {
            yield return new DbParameterDefinition(TalhaoTableMapping.Identidade, value.Identidade.Valor);
            yield return new DbParameterDefinition(TalhaoTableMapping.Bloco, value.Bloco.Valor);
            yield return new DbParameterDefinition(TalhaoTableMapping.Nome, value.Nome.Valor);
            // A missing area is sent as a null parameter, not as zero.
            yield return new DbParameterDefinition(TalhaoTableMapping.Area, value.Area?.Value);
            // The outline bytes are copied into a new array. A missing Contorno, or a Contorno
            // with no bytes, is sent as null.
            yield return new DbParameterDefinition(TalhaoTableMapping.Contorno, value.Contorno?.Valor == null ? null : value.Contorno.Valor.ToArray());
        }
        /// <summary>
        /// The version is not among the parameters, because the snapshot is written as a plain
        /// Talhao.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TalhaoSnapshot value) {
            return this.ToDbParameters((Talhao)value);
        }
    }
}
