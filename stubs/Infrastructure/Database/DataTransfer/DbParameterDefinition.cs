// Stand-in for the framework's parameter definition: a column name and the value written to it.
namespace Solribex.Infrastructure.Database.DataTransfer;

public sealed class DbParameterDefinition(string name, object value)
{
    public string Name { get; } = name;

    public object Value { get; } = value;
}
