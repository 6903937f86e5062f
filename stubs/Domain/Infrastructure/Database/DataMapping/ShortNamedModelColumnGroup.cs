// Stand-in for the framework's short-name role among a table mapping's column groups.
namespace Solribex.Domain.Infrastructure.Database.DataMapping;

using Solribex.Infrastructure.Database.DataMapping;

public static class ShortNamedModelColumnGroup
{
    public static TableMappingColumnGroups AddShortNameColumn(this TableMappingColumnGroups groups, string column) =>
        groups with { ShortNameColumn = column };
}
