/*
 * Converts between occupation event type rows and objects. Reading builds a snapshot from the id,
 * name, classification and version columns. Writing yields named parameters, either the id alone
 * or the id, name and classification. The snapshot overload reuses the plain-entity mapping, so no
 * version parameter is produced here. The column strings are literal in both directions, so a
 * rename must change them in every method.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEvento;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoOcupacao
{
    /// <summary>
    /// Maps occupation event type rows to snapshots, and occupation event type ids and values to column-named parameters.
    /// </summary>
    internal sealed class TipoEventoOcupacaoDatabaseAdapter : DatabaseAdapter<TipoEventoOcupacaoSnapshot>, DatabaseToObjectAdapter<TipoEventoOcupacaoSnapshot>, ObjectToDatabaseAdapter<TipoEventoOcupacaoSnapshot>, ObjectToDatabaseAdapter<TipoEventoOcupacao>, ObjectToDatabaseAdapter<IdentidadeTipoEventoOcupacao>
    {
        public TipoEventoOcupacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // GetNotNullString is used for the name, while the classification is an int cast
            // straight to the enum. An int that matches no ClassificacaoOcupacao member still
            // loads as an unnamed enum value instead of failing.
            return new TipoEventoOcupacaoSnapshot(
                identidade: new IdentidadeTipoEventoOcupacao(reader.GetInt32("idocupationeventtype")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                classificacao: (ClassificacaoOcupacao)reader.GetInt32("classification"),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeTipoEventoOcupacao value)
        {
            // Yields a single parameter for calls that have only the key.
            yield return new DbParameterDefinition("idocupationeventtype", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoOcupacao value)
        {
            yield return new DbParameterDefinition("idocupationeventtype", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            // The cast to int mirrors the cast on read, so an enum member whose value is 2 is
            // written as 2 and read back as the same member.
            yield return new DbParameterDefinition("classification", (int)value.Classificacao);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain occupation event type are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TipoEventoOcupacaoSnapshot value) => ToDbParameters((TipoEventoOcupacao)value);
    }
}
