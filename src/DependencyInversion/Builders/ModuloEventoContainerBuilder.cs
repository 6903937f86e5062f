/*
 * Supplies the dependency container for the event module with a fixed list of registrations for
 * ten aggregates: five TipoEvento aggregates and five Evento aggregates, for Alarme, Gasto,
 * Manutencao, Ocupacao and Sensor. Each aggregate contributes the same group of four
 * registrations, in a fixed order: a table-mapping provider for the model, one for its snapshot, a
 * database adapter and a database repository. The constructor passes the lazily built sequence
 * straight to ImmutableContainerBuilder, together with the flag true.
 */
using System.Collections.Generic;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.DependencyInversion;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoAlarme;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoAlarme;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoGasto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoManutencao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoOcupacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoTipoEventoSensor;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoAlarme;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoGasto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoManutencao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoOcupacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEvento.AgregadoEventoSensor;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoGasto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoManutencao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoOcupacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoTipoEventoSensor;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoAlarme;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoGasto;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoManutencao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoOcupacao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEvento.AgregadoEventoSensor;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    /// <summary>
    /// Sealed and internal, so its registration set can change only by editing GetRegistrations
    /// below.
    /// </summary>
    internal sealed class ModuloEventoContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// GetRegistrations is an iterator, so this call only creates the sequence. Its body runs
        /// as the sequence is enumerated, and each enumeration calls CreateSingleton again, which
        /// builds new ContainerRegistration objects.
        /// </summary>
        public ModuloEventoContainerBuilder() : base(GetRegistrations(), true) { }

        /// <summary>
        /// Yields exactly 40 registrations, four per aggregate, always in the order model mapping,
        /// snapshot mapping, adapter, repository. To add an aggregate, copy the whole group of four
        /// so the pattern stays the same.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // The model and snapshot providers of one aggregate take the same TableMapping type
            // argument. Only the first generic argument differs, so TipoEventoAlarme and
            // TipoEventoAlarmeSnapshot are both paired with TipoEventoAlarmeTableMapping.
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoAlarme, TipoEventoAlarmeTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoAlarmeSnapshot, TipoEventoAlarmeTableMapping>>();
            yield return CreateSingleton<TipoEventoAlarmeDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioTipoEventoAlarme>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoGasto, TipoEventoGastoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoGastoSnapshot, TipoEventoGastoTableMapping>>();
            yield return CreateSingleton<TipoEventoGastoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioTipoEventoGasto>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoManutencao, TipoEventoManutencaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoManutencaoSnapshot, TipoEventoManutencaoTableMapping>>();
            yield return CreateSingleton<TipoEventoManutencaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioTipoEventoManutencao>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoOcupacao, TipoEventoOcupacaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoOcupacaoSnapshot, TipoEventoOcupacaoTableMapping>>();
            yield return CreateSingleton<TipoEventoOcupacaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioTipoEventoOcupacao>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoSensor, TipoEventoSensorTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<TipoEventoSensorSnapshot, TipoEventoSensorTableMapping>>();
            yield return CreateSingleton<TipoEventoSensorDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioTipoEventoSensor>();
            // The five Evento aggregates start here. They come in the same Alarme, Gasto,
            // Manutencao, Ocupacao, Sensor order as the TipoEvento aggregates above, and each
            // again pairs its model and snapshot with one shared mapping.
            yield return CreateSingleton<ModelTableMappingProvider<EventoAlarme, EventoAlarmeTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoAlarmeSnapshot, EventoAlarmeTableMapping>>();
            yield return CreateSingleton<EventoAlarmeDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioEventoAlarme>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoGasto, EventoGastoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoGastoSnapshot, EventoGastoTableMapping>>();
            yield return CreateSingleton<EventoGastoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioEventoGasto>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoManutencao, EventoManutencaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoManutencaoSnapshot, EventoManutencaoTableMapping>>();
            yield return CreateSingleton<EventoManutencaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioEventoManutencao>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoOcupacao, EventoOcupacaoTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoOcupacaoSnapshot, EventoOcupacaoTableMapping>>();
            yield return CreateSingleton<EventoOcupacaoDatabaseAdapter>();
            yield return CreateSingleton<DatabaseRepositorioEventoOcupacao>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoSensor, EventoSensorTableMapping>>();
            yield return CreateSingleton<ModelTableMappingProvider<EventoSensorSnapshot, EventoSensorTableMapping>>();
            yield return CreateSingleton<EventoSensorDatabaseAdapter>();
            // This is the last yield, so enumeration ends after the 40th item.
            yield return CreateSingleton<DatabaseRepositorioEventoSensor>();
        }
    }
}
