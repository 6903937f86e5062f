// Stand-in for the framework's immutable container builder, handing on to Microsoft.Extensions.DependencyInjection.
namespace Solribex.Infrastructure.DependencyInversion;

using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// A builder made either of other builders or of registrations. With the flag set, each singleton is
/// also reachable as its interfaces and base types.
/// </summary>
public class ImmutableContainerBuilder : ContainerBuilder
{
    private readonly ContainerBuilder[] builders = [];
    private readonly ContainerRegistration[] registrations = [];
    private readonly bool exposeContracts;

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) => this.builders = builders.ToArray();

    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations, bool exposeContracts)
    {
        this.registrations = registrations.ToArray();
        this.exposeContracts = exposeContracts;
    }

    public override void Register(IServiceCollection services)
    {
        foreach (ContainerBuilder builder in this.builders)
            builder.Register(services);
        foreach (ContainerRegistration registration in this.registrations)
            registration.Register(services, this.exposeContracts);
    }

    protected static ContainerRegistration CreateSingleton<T>() => CreateSingleton<T>(null);

    protected static ContainerRegistration CreateSingleton<T>(string name) => new(typeof(T), name);

    protected static ContainerRegistration CreateSingleton(Type type) => new(type, null);
}
