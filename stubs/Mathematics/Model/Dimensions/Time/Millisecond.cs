// Stand-in for the mathematics library's time quantity in milliseconds.
namespace Solribex.Mathematics.Model.Dimensions.Time;

public sealed record Millisecond(double Value);
