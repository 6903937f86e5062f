// Stand-in for the framework's awaiting without the caller's synchronization context.
namespace Solribex.Infrastructure.Database.RepositoryServicing;

using System.Runtime.CompilerServices;
using System.Threading.Tasks;

public static class TaskExtensions
{
    public static ConfiguredTaskAwaitable NoSync(this Task task) => task.ConfigureAwait(false);

    public static ConfiguredTaskAwaitable<T> NoSync<T>(this Task<T> task) => task.ConfigureAwait(false);
}
