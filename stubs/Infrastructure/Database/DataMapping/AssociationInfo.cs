// Stand-in for the framework's association (foreign key) of a table mapping.
namespace Solribex.Infrastructure.Database.DataMapping;

using System;

/// <summary>
/// A column of this table that refers to a column of the table that another mapping describes.
/// The required flag is taken in the callers' form: nullability comes from the column alone.
/// </summary>
public sealed class AssociationInfo(string thisColumn, Type otherTableMappingType, string otherIdName, bool isRequired = false)
{
    public string ColumnName { get; } = thisColumn;

    public Type ForeignTableMappingType { get; } = otherTableMappingType;

    public string ForeignColumnName { get; } = otherIdName;
}
