// Stand-in for the mathematics library's speed quantity in kilometres per hour.
namespace Solribex.Mathematics.Model.Dimensions.Speed;

public readonly record struct KilometrePerHour(float Value);
