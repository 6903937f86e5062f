/*
 * Converts between operation set-up rows and domain objects. FromDataReader builds a versioned
 * snapshot from the set-up id, operation id, name and version columns. The ToDbParameters
 * overloads turn an identity into its key parameter, and a set-up or snapshot into key, operation
 * and name parameters. The snapshot overload reuses the plain one, so both send identical columns.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoConfiguracaoOperacao
{
    /// <summary>
    /// Maps operation set-up rows to snapshots, and operation set-up ids and values to column-named parameters.
    /// </summary>
    internal sealed class ConfiguracaoOperacaoDatabaseAdapter : DatabaseAdapter<ConfiguracaoOperacaoSnapshot>, DatabaseToObjectAdapter<ConfiguracaoOperacaoSnapshot>, ObjectToDatabaseAdapter<ConfiguracaoOperacaoSnapshot>, ObjectToDatabaseAdapter<ConfiguracaoOperacao>, ObjectToDatabaseAdapter<IdentidadeConfiguracaoOperacao>
    {
        public ConfiguracaoOperacaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // Named arguments bind each column to its constructor parameter by name, so reordering
            // that constructor's parameters cannot silently swap the two Int32 ids.
            return new ConfiguracaoOperacaoSnapshot(
                identidade: new IdentidadeConfiguracaoOperacao(reader.GetInt32("idoperationconfiguration")),
                operacao: new IdentidadeOperacao(reader.GetInt32("idoperation")),
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeConfiguracaoOperacao value)
        {
            // For an identity, only the key column is sent.
            yield return new DbParameterDefinition("idoperationconfiguration", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(ConfiguracaoOperacao value)
        {
            // Column order is key, operation, name; the key comes from the set-up's own
            // Identidade, and the names match those that FromDataReader reads.
            yield return new DbParameterDefinition("idoperationconfiguration", value.Identidade.Valor);
            yield return new DbParameterDefinition("idoperation", value.Operacao.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
        }

        /// <summary>
        /// The version is not written from here; only the columns of a plain operation set-up are sent.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(ConfiguracaoOperacaoSnapshot value) => ToDbParameters((ConfiguracaoOperacao)value);
    }
}
