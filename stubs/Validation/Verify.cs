// Stand-in for the framework's state checks: a false condition fails the operation with the formatted message.
namespace Solribex.Validation;

using System;
using System.Globalization;

public static class Verify
{
    public static bool Operation(bool condition, string message, params object[] args) =>
        condition ? true : throw new InvalidOperationException(string.Format(CultureInfo.CurrentCulture, message, args));
}
