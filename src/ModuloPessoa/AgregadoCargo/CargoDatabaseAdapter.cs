/*
 * Converts job title data between database rows and domain objects. Reading a row yields a
 * CargoSnapshot carrying the stored version. Writing yields named parameters for the identity
 * alone, or for the identity and the name. The version column is read but never emitted as a
 * parameter, and the responsible persons are not part of this row.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoCargo
{
    sealed class CargoDatabaseAdapter :
        DatabaseAdapter<CargoSnapshot>,
        DatabaseToObjectAdapter<CargoSnapshot>,
        ObjectToDatabaseAdapter<CargoSnapshot>,
        ObjectToDatabaseAdapter<Cargo>,
        ObjectToDatabaseAdapter<IdentidadeCargo>
    {
        public CargoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The column names read here match those written by ToDbParameters, so a row written
            // by this adapter reads back into the same identity and name.
            return new CargoSnapshot(
                new IdentidadeCargo(reader.GetInt32("idjobtitle")),
                new NomeEntidade(reader.GetNotNullString("name")),
                reader.GetEntityVersion("version")
            );
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeCargo value)
        {
            yield return new DbParameterDefinition("idjobtitle", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Cargo value)
        {
            yield return new DbParameterDefinition("idjobtitle", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// A snapshot is written as a plain Cargo, so only the identity and name are emitted and
        /// its Version is left out.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(CargoSnapshot value)
        {
            return ToDbParameters((Cargo)value);
        }
    }
}
