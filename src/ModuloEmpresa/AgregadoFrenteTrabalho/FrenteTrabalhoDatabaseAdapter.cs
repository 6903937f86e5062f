/*
 * Maps FrenteTrabalho rows to and from database values. FromDataReader builds a
 * FrenteTrabalhoSnapshot from a reader, and the ToDbParameters overloads turn an identity or an
 * entity into named parameters. Both permission enums are stored as their member names: they are
 * written with ToString and read back with Enum.Parse, so the two directions must agree on those
 * names.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

using System.Collections.Generic;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoFrenteTrabalho
{
    internal sealed class FrenteTrabalhoDatabaseAdapter : DatabaseAdapter<FrenteTrabalhoSnapshot>, ObjectToDatabaseAdapter<FrenteTrabalho>, ObjectToDatabaseAdapter<IdentidadeFrenteTrabalho>
    {
        public FrenteTrabalhoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // Enum.Parse throws if the stored text is not the name of a member, so renaming an
            // enum member makes existing rows unreadable.
            var permissaoPlanejamento = reader.GetNotNullString("planning_permission");
            var visualizacaoPlanejamento = reader.GetNotNullString("planning_permission_visualization");

            return new FrenteTrabalhoSnapshot(
                identidade: new IdentidadeFrenteTrabalho(reader.GetInt32("idworkfront")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                permissaoPlanejamento: (PermissaoPlanejamento)System.Enum.Parse(typeof(PermissaoPlanejamento), permissaoPlanejamento),
                permissaoVisualizacaoPlanejamento: (PermissaoVisualizacaoPlanejamento)System.Enum.Parse(typeof(PermissaoVisualizacaoPlanejamento), visualizacaoPlanejamento),

                version: reader.GetEntityVersion("version")
            );
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFrenteTrabalho value)
        {
            // Only the key is emitted, for commands that locate a row by its identity.
            yield return new DbParameterDefinition("idworkfront", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalho value)
        {
            yield return new DbParameterDefinition("idworkfront", value.Identidade.Valor);

            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("planning_permission", value.PermissaoPlanejamento.ToString());
            yield return new DbParameterDefinition("planning_permission_visualization", value.PermissaoVisualizacaoPlanejamento.ToString());
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(FrenteTrabalhoSnapshot value)
        {
            // The cast makes overload resolution pick the FrenteTrabalho overload. Without it,
            // this call would resolve to itself and recurse forever.
            return ToDbParameters((FrenteTrabalho)value);
        }
    }
}
