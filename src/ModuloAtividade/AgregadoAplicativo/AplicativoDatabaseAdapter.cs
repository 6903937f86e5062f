/*
 * Converts between database rows and Aplicativo values. FromDataReader builds an
 * AplicativoSnapshot from the idapp, name and version columns. The ToDbParameters overloads turn
 * an identity, an entity or a snapshot into named parameters.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAplicativo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Infrastructure.Database.DataTransfer;
using static Solribex.Domain.Infrastructure.Database.MappedDbDataReaderExtensions;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAplicativo
{
    internal sealed class AplicativoDatabaseAdapter : DatabaseAdapter<AplicativoSnapshot>, DatabaseToObjectAdapter<AplicativoSnapshot>, ObjectToDatabaseAdapter<AplicativoSnapshot>,
        ObjectToDatabaseAdapter<Aplicativo>, ObjectToDatabaseAdapter<IdentidadeAplicativo>
    {
        public AplicativoSnapshot FromDataReader(MappedDbDataReader reader) =>
            new AplicativoSnapshot(
                new IdentidadeAplicativo(reader.GetInt32("idapp")),
                new Solribex.Dominio.Modelo.NomeEntidade(reader.GetNotNullString("name")),
                reader.GetEntityVersion("version")
            );

        /// <summary>
        /// Emits only the key column, with no name or version.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeAplicativo value)
        {
            yield return new DbParameterDefinition("idapp", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Aplicativo value)
        {
            yield return new DbParameterDefinition("idapp", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The cast makes overload resolution pick the Aplicativo overload; without it, the call
        /// would bind to this same method and recurse. As a result, a snapshot yields idapp and
        /// name but never its version.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(AplicativoSnapshot value) => ToDbParameters(value as Aplicativo);
    }
}
