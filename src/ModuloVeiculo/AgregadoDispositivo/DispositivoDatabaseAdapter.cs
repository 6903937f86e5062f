/*
 * Maps device rows to and from snapshot objects. FromDataReader builds a DispositivoSnapshot from
 * a reader row, and the ToDbParameters overloads turn an identity, a device or a snapshot into
 * named database parameters. The column names used for reading and for writing match, except that
 * version is only read here.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataAccess;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoDispositivo
{
    internal sealed class DispositivoDatabaseAdapter : DatabaseAdapter<DispositivoSnapshot>, DatabaseToObjectAdapter<DispositivoSnapshot>, ObjectToDatabaseAdapter<DispositivoSnapshot>, ObjectToDatabaseAdapter<Dispositivo>, ObjectToDatabaseAdapter<IdentidadeDispositivo>
    {
        public DispositivoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // idworkfront is nullable: a row with no work front yields a snapshot whose
            // frenteTrabalho is null, not an identity wrapping zero.
            var frenteTrabalho = reader.GetNullableInt32("idworkfront");
            return new DispositivoSnapshot(
                identidade: new IdentidadeDispositivo(reader.GetInt32("iddevice")), 
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                empresa: new IdentidadeEmpresa(reader.GetInt32("idcompany")),
                frenteTrabalho: frenteTrabalho != null ? new IdentidadeFrenteTrabalho(frenteTrabalho.Value) : null,
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeDispositivo value)
        {
            yield return new DbParameterDefinition("iddevice", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Dispositivo value)
        {
            yield return new DbParameterDefinition("iddevice", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("idcompany", value.Empresa.Valor);
            // The null-conditional writes a null parameter when the device has no work front,
            // which matches the nullable read in FromDataReader.
            yield return new DbParameterDefinition("idworkfront", value.FrenteTrabalho?.Valor);
        }

        /// <summary>
        /// A snapshot is written with the same parameters as any device, by casting it to the base
        /// type, so its Version adds no parameter in this adapter.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(DispositivoSnapshot value) => ToDbParameters((Dispositivo)value);
    }
}
