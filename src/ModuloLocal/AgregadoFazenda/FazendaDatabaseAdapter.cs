/*
 * Maps farm rows to FazendaSnapshot objects and maps farms back to named database parameters.
 * FromDataReader reads the columns idfarm, name, idcompany, area, boundary and version, and builds
 * a snapshot without any responsible people; the repository adds those later. The ToDbParameters
 * overloads yield either the idfarm key alone or the full column set, and the snapshot overload
 * casts to Fazenda so both write identical parameters.
 */
using System.Collections.Generic;
using System.Linq;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Area;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal.AgregadoFazenda
{
    internal sealed class FazendaDatabaseAdapter
        : DatabaseAdapter<FazendaSnapshot>,
          DatabaseToObjectAdapter<FazendaSnapshot>,
          ObjectToDatabaseAdapter<FazendaSnapshot>,
          ObjectToDatabaseAdapter<Fazenda>,
          ObjectToDatabaseAdapter<IdentidadeFazenda>
    {
        #region Métodos Públicos

        public FazendaSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // A null area column gives a null Hectare rather than zero.
            float? areaNullable = reader.GetNullableFloat("area");

            // Null bytes from the reader leave the farm with a null Geometria.
            byte[] contorno = reader.GetBytes("boundary");

            return new FazendaSnapshot(
                    new IdentidadeFazenda(reader.GetInt32("idfarm")),
                    new NomeEntidade(reader.GetNotNullString("name")),
                    new Estrutura.Modelo.ModuloEmpresa.IdentidadeEmpresa(reader.GetInt32("idcompany")),
                    areaNullable == null ? (Hectare?)null : new Hectare((float)areaNullable),
                    contorno != null ? new Geometria(contorno) : null,
                    reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFazenda value)
        {
            // Only the key is produced, for commands that address a single row by identity.
            yield return new DbParameterDefinition("idfarm", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Fazenda value)
        {
            yield return new DbParameterDefinition("idfarm", value.Identidade.Valor);

            yield return new DbParameterDefinition("name", value.Nome.Valor);

            // The company is stored only as its integer identity value.
            yield return new DbParameterDefinition("idcompany", value.Empresa.Valor);

            // A missing area is written as null, matching the read path, so no zero is stored in
            // its place.
            yield return new DbParameterDefinition("area", value.Area == null ? (float?)null : (float)value.Area);

            // ToArray gives the parameter its own copy of the bytes, and a missing Contorno or a
            // Contorno with a null Valor becomes null.
            yield return new DbParameterDefinition("boundary", value.Contorno?.Valor == null ? null : value.Contorno.Valor.ToArray());
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(FazendaSnapshot value) => ToDbParameters((Fazenda)value);

        #endregion Métodos Públicos
    }}
