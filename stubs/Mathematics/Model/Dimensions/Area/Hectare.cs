// Stand-in for the mathematics library's area quantity in hectares.
namespace Solribex.Mathematics.Model.Dimensions.Area;

public readonly record struct Hectare(float Value)
{
    public static explicit operator float(Hectare area) => area.Value;
}
