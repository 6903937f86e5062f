// Stand-in for the mathematics library's power quantity in horsepower.
namespace Solribex.Mathematics.Model.Dimensions.Power;

public readonly record struct Horsepower(float Value);
