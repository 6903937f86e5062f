// Stand-in for the framework's column description of a table mapping.
namespace Solribex.Infrastructure.Database.DataMapping;

using System.Data;

/// <summary>
/// One column: its name and type, whether it belongs to the primary key, whether a value is
/// required, and its size where one is given. The change-control, unique and default-value
/// arguments are taken in the callers' form; no stand-in reads them.
/// </summary>
public sealed class ColumnInfo(string name, DbType type, bool primaryKey = false, bool isChangeControl = false,
    bool isUnique = false, bool isRequired = false, object defaultValue = null, int size = 0)
{
    public string Name { get; } = name;

    public DbType Type { get; } = type;

    public bool PrimaryKey { get; } = primaryKey;

    public bool IsRequired { get; } = isRequired;

    public int Size { get; } = size;
}
