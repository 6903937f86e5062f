// Stand-in for the framework's row version of an entity.
namespace Solribex.Domain.Model;

public readonly record struct EntityVersion(int Value);
