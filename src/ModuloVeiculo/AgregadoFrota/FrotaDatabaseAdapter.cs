/*
 * Maps fleet rows to and from FrotaSnapshot objects. The reader builds a snapshot that carries its
 * version, and the writers turn an identity, a fleet or a snapshot into idfleet, name and
 * idvehiclechecklist parameters. Responsible persons are not mapped here; the repository handles
 * them separately.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataAccess;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloVeiculo.AgregadoFrota
{
    internal sealed class FrotaDatabaseAdapter : DatabaseAdapter<FrotaSnapshot>, DatabaseToObjectAdapter<FrotaSnapshot>, ObjectToDatabaseAdapter<FrotaSnapshot>, ObjectToDatabaseAdapter<Frota>, ObjectToDatabaseAdapter<IdentidadeFrota>
    {
        public FrotaSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // idvehiclechecklist may be null: a fleet without a vehicle checklist gets a null
            // ChecklistVeiculo, and ToDbParameters writes it back as a null parameter.
            var checklistVeiculo = reader.GetNullableInt32("idvehiclechecklist");
            return new FrotaSnapshot(
                identidade: new IdentidadeFrota(reader.GetInt32("idfleet")), 
                nome: new NomeEntidade(reader.GetNotNullString("name")),
                checklistVeiculo: checklistVeiculo != null ? new IdentidadeChecklistVeiculo(checklistVeiculo.Value) : null,
                version: reader.GetEntityVersion("version"));
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeFrota value)
        {
            yield return new DbParameterDefinition("idfleet", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Frota value)
        {
            yield return new DbParameterDefinition("idfleet", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("idvehiclechecklist", value.ChecklistVeiculo?.Valor);
        }

        /// <summary>
        /// The cast reuses the fleet parameters, so the snapshot's version is not written by this
        /// adapter.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(FrotaSnapshot value) => ToDbParameters((Frota)value);
    }
}
