/*
 * Converts between workshift objects and database rows. FromDataReader builds a TurnoSnapshot from
 * a row and turns the start and end integers back into times of day. The ToDbParameters overloads
 * produce either the key parameter alone for an identity, or the five column values for a
 * workshift. The column and parameter names are literal strings equal to the constants
 * TurnoTableMapping declares.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoTurno;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Mathematics.Model.TimeDate;
using Solribex.Validation;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoTurno
{
    internal sealed class TurnoDatabaseAdapter
        : DatabaseAdapter<TurnoSnapshot>,
        DatabaseToObjectAdapter<TurnoSnapshot>,
        ObjectToDatabaseAdapter<TurnoSnapshot>,
        ObjectToDatabaseAdapter<Turno>,
        ObjectToDatabaseAdapter<IdentidadeTurno>
    {
        /// <summary>
        /// Start and end are stored as milliseconds since midnight, so a stored 30600000 becomes
        /// 08:30. The version column is passed into the snapshot so it can carry it.
        /// </summary>
        public TurnoSnapshot FromDataReader(MappedDbDataReader reader)
        {
            return new TurnoSnapshot(
                new IdentidadeTurno(
                    reader.GetInt32("idworkshift")),
                new NomeEntidade(
                    reader.GetNotNullString("name")),
                new IdentidadeEmpresa(
                    reader.GetInt32("idcompany")),
                TimeOfDay.FromTimeElapsedFromMidnight(
                    new Millisecond(reader.GetInt32("start"))),
                TimeOfDay.FromTimeElapsedFromMidnight(
                    new Millisecond(reader.GetInt32("end"))),
                reader.GetEntityVersion("version"));
        }

        /// <summary>
        /// Yields only the key parameter, for operations addressed by identity alone.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(
            IdentidadeTurno value)
        {
            yield return new DbParameterDefinition(
                "idworkshift",
                value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(
            Turno value)
        {
            yield return new DbParameterDefinition(
                "idworkshift",
                value.Identidade.Valor);

            yield return new DbParameterDefinition(
                "name",
                value.Nome.Valor);

            yield return new DbParameterDefinition(
                "idcompany",
                value.Empresa.Valor);

            // Written as milliseconds since midnight in an Int32. For example, 08:30 gives 8.5 ×
            // 3,600,000 = 30,600,000, and even a full day of 86,400,000 fits well within Int32.
            // The cast drops any fractional part.
            yield return new DbParameterDefinition(
                "start",
                (Int32)value.Inicio.TotalMilliseconds.Value);

            yield return new DbParameterDefinition(
                "end",
                (Int32)value.Fim.TotalMilliseconds.Value);
        }

        /// <summary>
        /// Goes through the Turno overload, so the snapshot's Version is not among the parameters
        /// produced.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(TurnoSnapshot value)
        {
            return this.ToDbParameters((Turno)value);
        }
    }
}
