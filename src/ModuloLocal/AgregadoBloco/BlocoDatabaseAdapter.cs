/*
 * Maps sector rows to BlocoSnapshot objects and maps blocks back to named database parameters.
 * FromDataReader reads the columns idsector, idfarm, name, area, boundary and version. The
 * ToDbParameters overloads yield either the key alone or the full column set, and the snapshot
 * overload casts to Bloco so both write the same parameters.
 */
using System.Collections.Generic;
using System.Linq;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoBloco
{
    internal sealed class BlocoDatabaseAdapter
        : DatabaseAdapter<BlocoSnapshot>,
          DatabaseToObjectAdapter<BlocoSnapshot>,
          ObjectToDatabaseAdapter<BlocoSnapshot>,
          ObjectToDatabaseAdapter<Bloco>,
          ObjectToDatabaseAdapter<IdentidadeBloco>
    {
        #region Métodos Públicos

        public BlocoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // A null area column becomes a null Hectare, not a zero area.
            float? areaNullable = reader.GetNullableFloat("area");

            // When the reader gives back null bytes, the block gets no Geometria at all instead of
            // an empty one.
            byte[] contorno = reader.GetBytes("boundary");

            return new BlocoSnapshot(
                    new IdentidadeBloco(reader.GetInt32("idsector")),
                    new IdentidadeFazenda(reader.GetInt32("idfarm")),
                    new NomeEntidade(reader.GetNotNullString("name")),
                    areaNullable == null ? (Hectare?)null : new Hectare((float)areaNullable),
                    contorno != null ? new Geometria(contorno) : null,
                    reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeBloco value)
        {
            yield return new DbParameterDefinition("idsector", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Bloco value)
        {
            yield return new DbParameterDefinition("idsector", value.Identidade.Valor);

            yield return new DbParameterDefinition("idfarm", value.Fazenda.Valor);

            yield return new DbParameterDefinition("name", value.Nome.Valor);

            // Mirrors the read path: a missing area is written as a null float, so it round-trips
            // as null and not as 0.
            yield return new DbParameterDefinition("area", value.Area == null ? (float?)null : (float)value.Area);

            // ToArray hands the parameter its own byte array, and a missing Contorno or a Contorno
            // with a null Valor is written as null.
            yield return new DbParameterDefinition("boundary", value.Contorno?.Valor == null ? null : value.Contorno.Valor.ToArray());
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(BlocoSnapshot value) => ToDbParameters((Bloco)value);

        #endregion Métodos Públicos
    }}
