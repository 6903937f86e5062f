// Stand-in for the domain's date adapter: dates are stored as Int64 Unix times in milliseconds, UTC.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.Infraestrutura.StaticAdapters;

using System;
using Solribex.Infrastructure.Database.DataTransfer;

public static class DateTimeAdapter
{
    public static DateTime FromDataReaderNotNull(MappedDbDataReader reader, string column) =>
        DateTimeOffset.FromUnixTimeMilliseconds(reader.GetInt64(column)).UtcDateTime;

    public static DateTime? FromDataReader(MappedDbDataReader reader, string column) =>
        reader.IsNull(column) ? null : FromDataReaderNotNull(reader, column);

    public static DbParameterDefinition ToDbParameter(string column, DateTime value) =>
        new(column, new DateTimeOffset(value.ToUniversalTime()).ToUnixTimeMilliseconds());

    public static DbParameterDefinition ToDbParameter(string column, DateTime? value) =>
        value.HasValue ? ToDbParameter(column, value.Value) : new DbParameterDefinition(column, null);
}
