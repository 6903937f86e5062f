// Stand-in for the mathematics library's length quantity in metres.
namespace Solribex.Mathematics.Model.Dimensions.Length;

public readonly record struct Metre(float Value);
