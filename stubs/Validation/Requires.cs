// Stand-in for the framework's argument checks.
namespace Solribex.Validation;

using System;

public static class Requires
{
    public static T NotNull<T>(T value, string parameterName) where T : class =>
        value ?? throw new ArgumentNullException(parameterName);
}
