// Stand-in for the framework's SQL dialect: SQLite's.
namespace Solribex.Infrastructure.Database.Sql;

public sealed class BuilderTemplate
{
    public string QuoteIdentifier(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

    public string ParameterName(string column) => "@" + column;
}
