/*
 * Registers the responsible-link repository with the container. Its open generic type is given
 * once to CreateSingleton, so closed forms such as DatabaseRepositorioResponsavel<Atividade> come
 * from this one registration.
 */
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DatabaseMapping;
using Solribex.Infrastructure.DependencyInversion;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.DependencyInversion.Builders
{
    internal sealed class DatabaseMappingContainerBuilder : ImmutableContainerBuilder
    {
        public DatabaseMappingContainerBuilder() : base(GetRegistrations(), true)
        {
        }

        private static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton(typeof(DatabaseRepositorioResponsavel<>));
        }
    }
}
