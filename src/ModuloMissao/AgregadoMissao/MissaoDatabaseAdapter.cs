/*
 * Converts between Missao objects and database rows. FromDataReader builds a MissaoSnapshot from
 * named columns, and the ToDbParameters overloads turn an identity, a Missao or a snapshot into
 * named parameters. The whole-object overloads reuse the identity overload, so the three key
 * columns are written the same way on every path.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoMissao
{
    internal sealed class MissaoDatabaseAdapter :
        DatabaseAdapter<MissaoSnapshot>,
        ObjectToDatabaseAdapter<Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao>,
        ObjectToDatabaseAdapter<IdentidadeMissao>
    {
        public MissaoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // The key spans three columns nested two levels deep: idorderservice and idoperation
            // form the operational contract, and idfield adds the field. For example, 7, 3 and 12
            // rebuild the identity that ToDbParameters turns back into those same three
            // parameters.
            var identidade = new IdentidadeMissao(
                new IdentidadeContratoOperacional(
                    new IdentidadeOrdemServico(reader.GetInt32("idorderservice")),
                    new IdentidadeOperacao(reader.GetInt32("idoperation"))),
                new IdentidadeTalhao(reader.GetInt32("idfield")));
            var nomeValor = reader.GetString("name");
            var dataInicio = reader.GetDateTimeFromNullableUnixTime("startdate");
            var dataFim = reader.GetDateTimeFromNullableUnixTime("enddate");
            var estaAberta = reader.GetBoolean("isopen");
            var mapaAplicacao = reader.GetValue("applicationmap", typeof(object));

            // A null name column becomes a null NomeEntidade rather than an empty one. The version
            // is read here but is never written by ToDbParameters.
            return new MissaoSnapshot(
                identidade,
                nomeValor != null ? new NomeEntidade(nomeValor) : null,
                dataInicio,
                dataFim,
                estaAberta,
                mapaAplicacao,
                reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Lazy iterator, so the parameter values are taken from the identity only when the caller
        /// enumerates.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeMissao value)
        {
            yield return new DbParameterDefinition("idorderservice", value.ContratoOperacional.OrdemServico.Valor);
            yield return new DbParameterDefinition("idoperation", value.ContratoOperacional.Operacao.Valor);
            yield return new DbParameterDefinition("idfield", value.Talhao.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao value)
        {
            foreach (var parameter in ToDbParameters(value.Identidade))
            {
                yield return parameter;
            }

            yield return new DbParameterDefinition("name", value.Nome?.Valor);
            // Dates go out as Unix milliseconds in UTC, and ?. turns a missing date into a null
            // parameter.
            yield return new DbParameterDefinition("startdate", value.DataInicio?.ToUnixTimeMillisecondsUtc());
            yield return new DbParameterDefinition("enddate", value.DataFim?.ToUnixTimeMillisecondsUtc());
            yield return new DbParameterDefinition("isopen", value.EstaAberta);
            yield return new DbParameterDefinition("applicationmap", value.MapaAplicacao);
        }

        /// <summary>
        /// The upcast to Missao always succeeds because the snapshot derives from it. Snapshots
        /// therefore emit the same parameters as plain aggregates, with no version among them.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(MissaoSnapshot value)
            => ToDbParameters((Escritorio.Modelo.ModuloMissao.AgregadoMissao.Missao)value);
    }
}
