// Stand-in for the framework's container builder, handing on to Microsoft.Extensions.DependencyInjection.
namespace Solribex.Infrastructure.DependencyInversion;

using Microsoft.Extensions.DependencyInjection;

/// <summary>
/// A set of registrations. A caller composes builders and builds the container from them.
/// </summary>
public abstract class ContainerBuilder
{
    public abstract void Register(IServiceCollection services);

    public ServiceProvider Build()
    {
        var services = new ServiceCollection();
        this.Register(services);
        return services.BuildServiceProvider();
    }
}
