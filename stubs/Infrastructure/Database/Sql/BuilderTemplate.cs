// Stand-in for the framework's SQL dialect: SQLite's.
namespace Solribex.Infrastructure.Database.Sql;

using System.Collections.Generic;
using System.Linq;

public sealed class BuilderTemplate
{
    public string QuoteIdentifier(string identifier) => "\"" + identifier.Replace("\"", "\"\"") + "\"";

    public string ParameterName(string column) => "@" + column;

    /// <summary>
    /// Each column set equal to the parameter of its name, joined by the separator (" AND " for a
    /// condition, ", " for assignments).
    /// </summary>
    public string Equalities(IEnumerable<string> columns, string separator) =>
        string.Join(separator, columns.Select(column => $"{this.QuoteIdentifier(column)} = {this.ParameterName(column)}"));
}
