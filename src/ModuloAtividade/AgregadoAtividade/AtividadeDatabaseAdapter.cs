using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoAtividade
{
    /// <summary>
    /// Converts between activity rows and activity objects. The column names must match
    /// AtividadeTableMapping; the responsible people are stored by their own repository.
    /// </summary>
    internal sealed class AtividadeDatabaseAdapter : DatabaseAdapter<AtividadeSnapshot>, DatabaseToObjectAdapter<AtividadeSnapshot>, ObjectToDatabaseAdapter<AtividadeSnapshot>,
        ObjectToDatabaseAdapter<Atividade>, ObjectToDatabaseAdapter<IdentidadeAtividade>
    {
        public AtividadeSnapshot FromDataReader(MappedDbDataReader reader) =>
            new AtividadeSnapshot(
                new IdentidadeAtividade(reader.GetInt32("idactivity")),
                new IdentidadeTipoAtividade(reader.GetInt32("idactivitytype")),
                new NomeEntidade(reader.GetNotNullString("name")),
                new IdentidadeAplicativo(reader.GetInt32("idapp")),
                reader.GetEntityVersion("version")
            );

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeAtividade value)
        {
            yield return new DbParameterDefinition("idactivity", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Atividade value)
        {
            yield return new DbParameterDefinition("idactivity", value.Identidade.Valor);
            yield return new DbParameterDefinition("idactivitytype", value.TipoAtividade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("idapp", value.Aplicativo.Valor);
        }

        /// <summary>
        /// A snapshot writes the same columns as a plain activity. Its version is not added here.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(AtividadeSnapshot value) => ToDbParameters(value as Atividade);
    }
}
