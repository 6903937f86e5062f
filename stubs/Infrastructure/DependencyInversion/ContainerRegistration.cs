// Stand-in for the framework's container registration, handing on to Microsoft.Extensions.DependencyInjection.
namespace Solribex.Infrastructure.DependencyInversion;

using System;
using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// One singleton registration: a type, optionally under a name, and, when exposed, the same instance
/// under each of its interfaces and base types.
/// </summary>
public sealed class ContainerRegistration(Type type, string name)
{
    public void Register(IServiceCollection services, bool exposeContracts)
    {
        if (type.IsGenericTypeDefinition)
        {
            services.AddSingleton(type, type);
            return;
        }

        services.AddKeyedSingleton(type, name, type);
        if (!exposeContracts)
            return;

        for (Type baseType = type.BaseType; baseType != null && baseType != typeof(object); baseType = baseType.BaseType)
            services.AddKeyedSingleton(baseType, name, (provider, key) => provider.GetRequiredKeyedService(type, key));
        foreach (Type contract in type.GetInterfaces())
            services.AddKeyedSingleton(contract, name, (provider, key) => provider.GetRequiredKeyedService(type, key));
    }
}
