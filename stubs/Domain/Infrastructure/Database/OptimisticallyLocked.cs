// Stand-in for the framework's mark of an entity as loaded at a version, for optimistic locking.
namespace Solribex.Domain.Infrastructure.Database;

using Solribex.Domain.Model;

public interface OptimisticallyLocked
{
    EntityVersion Version { get; }
}
