// Stand-in for the framework's sequence helpers.
namespace Solribex;

using System.Collections.Generic;
using System.Linq;

public static class Enumerables
{
    public static IEnumerable<T> OrEmptyIfNull<T>(this IEnumerable<T> source) => source ?? [];

    public static Difference<T> Difference<T>(this IEnumerable<T> source, IEnumerable<T> other) => new(source, other);
}

/// <summary>
/// What tells a source sequence from another: the elements only the other has, and those only the
/// source has.
/// </summary>
public sealed class Difference<T>(IEnumerable<T> source, IEnumerable<T> other)
{
    public IEnumerable<T> ElementsNotInSource { get; } = other.Except(source).ToArray();

    public IEnumerable<T> ElementsOnlyInSource { get; } = source.Except(other).ToArray();
}
