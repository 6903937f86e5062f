// Stand-in for the mathematics library's time quantity in seconds.
namespace Solribex.Mathematics.Model.Dimensions.Time;

public readonly record struct Second(float Value);
