// Stand-in for the framework's data reader that reads the current row's columns by name.
namespace Solribex.Infrastructure.Database.DataTransfer;

using System;
using System.Data;
using System.Data.Common;

public sealed class MappedDbDataReader(DbDataReader reader)
{
    public bool IsNull(string column) => reader.IsDBNull(reader.GetOrdinal(column));

    public string GetString(string column) => this.IsNull(column) ? null : reader.GetString(reader.GetOrdinal(column));

    public string GetNotNullString(string column) =>
        this.GetString(column) ?? throw new DataException($"Column {column} is null.");

    public short? GetNullableInt16(string column) => this.IsNull(column) ? null : reader.GetInt16(reader.GetOrdinal(column));

    public int GetInt32(string column) => reader.GetInt32(reader.GetOrdinal(column));

    public int? GetNullableInt32(string column) => this.IsNull(column) ? null : this.GetInt32(column);

    public long GetInt64(string column) => reader.GetInt64(reader.GetOrdinal(column));

    public DateTime GetDateTimeFromUnixTime(string column) => DateTimeTransform.FromUnixTimeMilliseconds(this.GetInt64(column));

    public DateTime? GetDateTimeFromNullableUnixTime(string column) => this.IsNull(column) ? null : this.GetDateTimeFromUnixTime(column);

    public float GetFloat(string column) => reader.GetFloat(reader.GetOrdinal(column));

    public float? GetNullableFloat(string column) => this.IsNull(column) ? null : this.GetFloat(column);

    public byte[] GetBytes(string column) => this.IsNull(column) ? null : reader.GetFieldValue<byte[]>(reader.GetOrdinal(column));

    public object GetValue(string column, Type type)
    {
        var value = this.IsNull(column) ? null : reader.GetValue(reader.GetOrdinal(column));
        return value is null || type.IsInstanceOfType(value) ? value : Convert.ChangeType(value, type);
    }

    public bool GetBoolean(string column) => reader.GetBoolean(reader.GetOrdinal(column));
}
