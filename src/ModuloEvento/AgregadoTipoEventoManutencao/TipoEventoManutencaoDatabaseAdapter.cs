using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoManutencao
{
    /// <summary>
    /// Maps maintenance event type rows to snapshots, and maintenance event type ids and values to column-named parameters.
    /// </summary>
    internal sealed class TipoEventoManutencaoDatabaseAdapter : DatabaseAdapter<TipoEventoManutencaoSnapshot>, DatabaseToObjectAdapter<TipoEventoManutencaoSnapshot>, ObjectToDatabaseAdapter<TipoEventoManutencaoSnapshot>, ObjectToDatabaseAdapter<TipoEventoManutencao>, ObjectToDatabaseAdapter<IdentidadeTipoEventoManutencao>
    {
        public TipoEventoManutencaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new TipoEventoManutencaoSnapshot(
                identidade: new IdentidadeTipoEventoManutencao(reader.GetInt32("idmaintenanceeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoEventoManutencao value)
        {
            yield return new DbParameterDefinition("idmaintenanceeventtype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoManutencao value)
        {
            yield return new DbParameterDefinition("idmaintenanceeventtype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain maintenance event type are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoManutencaoSnapshot value) => ToDbParameters((TipoEventoManutencao)value);
    }
}
