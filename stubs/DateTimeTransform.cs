// Stand-in for the framework's conversions between dates and Unix time in milliseconds.
namespace Solribex;

using System;

public static class DateTimeTransform
{
    public static DateTime FromUnixTimeMilliseconds(long milliseconds) => DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).UtcDateTime;

    public static long ToUnixTimeMillisecondsUtc(this DateTime date) => new DateTimeOffset(date.ToUniversalTime()).ToUnixTimeMilliseconds();
}
