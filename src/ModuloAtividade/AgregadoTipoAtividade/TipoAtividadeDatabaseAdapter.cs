using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoTipoAtividade
{
    /// <summary>
    /// One adapter covers reading a snapshot back and writing the parameters for an activity type,
    /// its snapshot or just its identity. The column names used here must match the table mapping.
    /// </summary>
    internal sealed class TipoAtividadeDatabaseAdapter : DatabaseAdapter<TipoAtividadeSnapshot>, DatabaseToObjectAdapter<TipoAtividadeSnapshot>, ObjectToDatabaseAdapter<TipoAtividadeSnapshot>,
        ObjectToDatabaseAdapter<TipoAtividade>, ObjectToDatabaseAdapter<IdentidadeTipoAtividade>
    {
        public TipoAtividadeSnapshot FromDataReader(MappedDbDataReader reader) =>
            new TipoAtividadeSnapshot(
                new IdentidadeTipoAtividade(reader.GetInt32("idactivitytype")),
                new NomeEntidade(reader.GetNotNullString("name")),
                reader.GetEntityVersion("version")
            );

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoAtividade value)
        {
            yield return new DbParameterDefinition("idactivitytype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoAtividade value)
        {
            yield return new DbParameterDefinition("idactivitytype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// A snapshot writes the same columns as a plain activity type. Its version is not added
        /// here.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoAtividadeSnapshot value) => ToDbParameters(value as TipoAtividade);
    }
}
