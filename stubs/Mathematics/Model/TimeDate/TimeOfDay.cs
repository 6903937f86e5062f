// Stand-in for the mathematics library's time of day, as the time elapsed from midnight.
namespace Solribex.Mathematics.Model.TimeDate;

using Solribex.Mathematics.Model.Dimensions.Time;

public sealed record TimeOfDay(Millisecond TotalMilliseconds)
{
    public static TimeOfDay FromTimeElapsedFromMidnight(Millisecond elapsed) => new(elapsed);
}
