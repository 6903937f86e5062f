/*
 * Builds the dependency container for the company module from a fixed list of registrations for
 * three aggregates: Empresa, FrenteTrabalho and Turno. The constructor gives the sequence from
 * GetRegistrations and the flag true to the base builder. Each aggregate yields six
 * CreateSingleton entries, 18 in all. The first four are model mapping provider, snapshot mapping
 * provider, database adapter and database repository. The last two are an adapter and a mapping
 * provider for the generic DatabaseMapping.AssociacaoResponsavel type, closed over that
 * aggregate's model type.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa;
    using System.Collections.Generic;
    using Solribex.Infrastructure.Database.DataTransfer;
    using Solribex.Infrastructure;
    using Solribex.Infrastructure.DependencyInversion;
    using DE = Solribex.Capacidade.Dominio.Escritorio;
    using AgregadoEmpresa = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoEmpresa;
    using AgregadoFrenteTrabalho = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoFrenteTrabalho;
    using AgregadoTurno = Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa.AgregadoTurno;

    /// <summary>
    /// Cria os componentes do módulo Empresa.
    /// </summary>
    internal sealed class ModuloEmpresaContainerBuilder : ImmutableContainerBuilder
    {
        /// <summary>
        /// Cria uma nova instância de <see cref="ModuloEmpresaContainerBuilder"/>.
        /// </summary>
        public ModuloEmpresaContainerBuilder()
            : base(GetRegistrations(), true)
        {
            // Nada a fazer.
        }

        /// <summary>
        /// Obtém os registros de dependências.
        /// </summary>
        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            // Registrations are produced lazily and only run when the base builder enumerates this
            // iterator. DE.Modelo names the domain model type because the AgregadoEmpresa alias
            // points into the Infrastructure namespace.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloEmpresa.AgregadoEmpresa.Empresa, EmpresaTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoEmpresa.EmpresaSnapshot, EmpresaTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoEmpresa.EmpresaDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoEmpresa.DatabaseRepositorioEmpresa>(null);

            // The association adapter is a closed generic over the Empresa model type, so each
            // aggregate gets a distinct registration. In these extra pairs the adapter comes
            // before its mapping provider, the reverse of the model and snapshot ordering above.
            yield return ImmutableContainerBuilder.CreateSingleton<DatabaseMapping.AssociacaoResponsavelDatabaseAdapter<DE.Modelo.ModuloEmpresa.AgregadoEmpresa.Empresa>>(null);
            // The provider is keyed by AssociacaoResponsavel over Empresa rather than by a
            // snapshot type. It uses the aggregate-specific
            // AssociacaoEmpresaResponsavelTableMapping, not EmpresaTableMapping.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DatabaseMapping.AssociacaoResponsavel<DE.Modelo.ModuloEmpresa.AgregadoEmpresa.Empresa>, AssociacaoEmpresaResponsavelTableMapping>>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho.FrenteTrabalho, FrenteTrabalhoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoFrenteTrabalho.FrenteTrabalhoSnapshot, FrenteTrabalhoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoFrenteTrabalho.FrenteTrabalhoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoFrenteTrabalho.DatabaseRepositorioFrenteTrabalho>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<DatabaseMapping.AssociacaoResponsavelDatabaseAdapter<DE.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho.FrenteTrabalho>>(null);
            // FrenteTrabalho follows the same six-entry pattern, with its own
            // AssociacaoFrenteTrabalhoResponsavelTableMapping for the association.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DatabaseMapping.AssociacaoResponsavel<DE.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho.FrenteTrabalho>, AssociacaoFrenteTrabalhoResponsavelTableMapping>>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DE.Modelo.ModuloEmpresa.AgregadoTurno.Turno, TurnoTableMapping>>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<AgregadoTurno.TurnoSnapshot, TurnoTableMapping>>(null);

            // Database
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoTurno.TurnoDatabaseAdapter>(null);
            yield return ImmutableContainerBuilder.CreateSingleton<AgregadoTurno.DatabaseRepositorioTurno>(null);

            yield return ImmutableContainerBuilder.CreateSingleton<DatabaseMapping.AssociacaoResponsavelDatabaseAdapter<DE.Modelo.ModuloEmpresa.AgregadoTurno.Turno>>(null);
            // Last of the 18 entries. Turno's association mapping is
            // AssociacaoTurnoResponsavelTableMapping, so each aggregate keeps a separate mapping
            // class for its association.
            yield return ImmutableContainerBuilder.CreateSingleton<ModelTableMappingProvider<DatabaseMapping.AssociacaoResponsavel<DE.Modelo.ModuloEmpresa.AgregadoTurno.Turno>, AssociacaoTurnoResponsavelTableMapping>>(null);
        }
    }
}
