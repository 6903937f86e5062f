/*
 * Maps Motorista data between the database and objects. Reading builds a MotoristaSnapshot from
 * the person and vehicle ids, the creation time stored as Unix time, and the row version. Writing
 * emits parameters named like the columns that are read back. The identity overload yields only
 * the two id columns, and the entity overload adds the creation date. The snapshot overload reuses
 * the entity overload, so the version is never emitted as a parameter here.
 */
using System.Collections.Generic;
using Solribex;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoMotorista;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPlanejamento.AgregadoMotorista
{
    internal sealed class MotoristaDatabaseAdapter :
        DatabaseAdapter<MotoristaSnapshot>,
        DatabaseToObjectAdapter<MotoristaSnapshot>,
        ObjectToDatabaseAdapter<MotoristaSnapshot>,
        ObjectToDatabaseAdapter<Motorista>,
        ObjectToDatabaseAdapter<IdentidadeMotorista>
    {
        public MotoristaSnapshot FromDataReader(MappedDbDataReader reader) =>
            new MotoristaSnapshot(
                new IdentidadeMotorista(
                    new IdentidadePessoa(
                        reader.GetInt32("idperson")),
                    new IdentidadeVeiculo(
                        reader.GetInt32("idvehicle"))),
                reader.GetDateTimeFromUnixTime("datecreate"),
                reader.GetEntityVersion("version"));

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeMotorista value)
        {
            // The identity is composite, made of a person id and a vehicle id together, so both
            // parameters are always emitted as a pair.
            yield return new DbParameterDefinition("idperson", value.Pessoa.Valor);
            yield return new DbParameterDefinition("idvehicle", value.Veiculo.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Motorista value)
        {
            yield return new DbParameterDefinition("idperson", value.Identidade.Pessoa.Valor);
            yield return new DbParameterDefinition("idvehicle", value.Identidade.Veiculo.Valor);
            // The date is written as milliseconds since the Unix epoch in UTC. FromDataReader
            // turns it back into a DateTime with GetDateTimeFromUnixTime.
            yield return new DbParameterDefinition("datecreate", value.DataCriacao.ToUnixTimeMillisecondsUtc());
        }

        /// <summary>
        /// The cast selects the Motorista overload. Without it, the call would resolve to this same
        /// method and recurse without end.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(MotoristaSnapshot value) => ToDbParameters((Motorista)value);
    }

    /// <summary>
    /// This is a Motorista that also carries the EntityVersion of the row it was read from. The
    /// repository demands this type before it saves or removes.
    /// </summary>
    internal sealed class MotoristaSnapshot : Motorista, OptimisticallyLocked
    {
        public MotoristaSnapshot(
            IdentidadeMotorista identidade,
            System.DateTime dataCriacao,
            EntityVersion version) : base(identidade, dataCriacao)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
