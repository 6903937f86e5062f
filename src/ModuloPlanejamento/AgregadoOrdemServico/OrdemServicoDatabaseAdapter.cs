/*
 * Maps OrdemServico data between the database and objects. Reading builds an OrdemServicoSnapshot
 * from the order and micro-planning ids, the name, an optional short name, the creation time
 * stored as Unix time, and the row version. The identity overload emits only the order id. The
 * entity overload emits every stored column except the version, and the snapshot overload
 * delegates to it. The snapshot can also be given the responsible persons after loading: it keeps
 * that array as its originals and adds each person to the entity.
 */
using System.Collections.Generic;
using Solribex;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoOrdemServico
{
    internal sealed class OrdemServicoDatabaseAdapter :
        DatabaseAdapter<OrdemServicoSnapshot>,
        DatabaseToObjectAdapter<OrdemServicoSnapshot>,
        ObjectToDatabaseAdapter<OrdemServicoSnapshot>,
        ObjectToDatabaseAdapter<OrdemServico>,
        ObjectToDatabaseAdapter<IdentidadeOrdemServico>
    {
        public OrdemServicoSnapshot FromDataReader(MappedDbDataReader reader) =>
            new OrdemServicoSnapshot(
                new IdentidadeOrdemServico(
                    reader.GetInt32("idorderservice")),
                new IdentidadeMicroPlanejamento(
                    reader.GetInt32("idmicroplanning")),
                new NomeEntidade(
                    reader.GetNotNullString("name")),
                reader.GetString("shortname") is {} nomeCurto ? new NomeCurtoEntidade(nomeCurto) : null,
                new DataCriacaoOrdemServico(
                    reader.GetDateTimeFromUnixTime("datecreate")),
                reader.GetEntityVersion("version"));

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeOrdemServico value)
        {
            yield return new DbParameterDefinition("idorderservice", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(OrdemServico value)
        {
            // Unlike the identity overload, this one also writes the micro-planning id, name,
            // short name and creation date. The creation date is stored as milliseconds since the
            // Unix epoch in UTC.
            yield return new DbParameterDefinition("idmicroplanning", value.MicroPlanejamento.Valor);
            yield return new DbParameterDefinition("idorderservice", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("shortname", value.NomeCurto?.Valor);
            yield return new DbParameterDefinition("datecreate", value.DataCriacao.Data.ToUnixTimeMillisecondsUtc());
        }

        /// <summary>
        /// The cast picks the OrdemServico overload. Calling ToDbParameters(value) directly would
        /// bind to this method again and recurse without end.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(OrdemServicoSnapshot value) => ToDbParameters((OrdemServico)value);
    }

    internal sealed class OrdemServicoSnapshot : OrdemServico, OptimisticallyLocked
    {
        public OrdemServicoSnapshot(
            IdentidadeOrdemServico identidade,
            IdentidadeMicroPlanejamento identidadeMicroPlanejamento,
            NomeEntidade nome,
            NomeCurtoEntidade? nomeCurto,
            DataCriacaoOrdemServico dataCriacao,
            EntityVersion version) : base(identidade, identidadeMicroPlanejamento, nome, nomeCurto, dataCriacao)
        {
            Version = version;
        }

        /// <summary>
        /// This stays null until RestaurarResponsaveis runs. ResponsaveisOriginais reads it through
        /// OrEmptyIfNull instead of exposing the null.
        /// </summary>
        IdentidadePessoa[]? responsaveisSnapshot;

        public IEnumerable<IdentidadePessoa> ResponsaveisOriginais => responsaveisSnapshot.OrEmptyIfNull();

        public EntityVersion Version { get; }

        public void RestaurarResponsaveis(IdentidadePessoa[] responsaveisRecuperados)
        {
            // The array reference is stored, not copied, so later changes the caller makes to that
            // array show up in ResponsaveisOriginais. A second call replaces the stored originals
            // but passes every id to AdicionarResponsavel again.
            responsaveisSnapshot = responsaveisRecuperados;
            foreach (IdentidadePessoa identidade in responsaveisRecuperados)
                AdicionarResponsavel(identidade);
        }
    }
}
