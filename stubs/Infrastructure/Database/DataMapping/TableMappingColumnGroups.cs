// Stand-in for the framework's column groups of a table mapping: the name, short-name and version roles.
namespace Solribex.Infrastructure.Database.DataMapping;

public sealed record TableMappingColumnGroups
{
    public string NameColumn { get; init; }

    public string ShortNameColumn { get; init; }

    public string VersionColumn { get; init; }
}

public static class NamedModelColumnGroup
{
    public static TableMappingColumnGroups AddNameColumn(this TableMappingColumnGroups groups, string column) =>
        groups with { NameColumn = column };
}

public static class VersionedModelColumnGroup
{
    public static TableMappingColumnGroups AddVersionColumn(this TableMappingColumnGroups groups, string column) =>
        groups with { VersionColumn = column };
}
