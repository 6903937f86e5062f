// Stand-in for the framework's data reader that reads the current row's columns by name.
namespace Solribex.Infrastructure.Database.DataTransfer;

using System.Data.Common;

public sealed class MappedDbDataReader(DbDataReader reader)
{
    public string GetString(string column)
    {
        int ordinal = reader.GetOrdinal(column);
        return reader.IsDBNull(ordinal) ? null : reader.GetString(ordinal);
    }

    public long GetInt64(string column) => reader.GetInt64(reader.GetOrdinal(column));
}
