// Stand-in for the framework's criteria of dynamic queries: each criterion is a column equal to a value.
namespace Solribex.Infrastructure.Database.Sql;

using System.Collections.Generic;
using Solribex.Infrastructure.Database.DataTransfer;

public sealed class MatchCriteriaCollection(IEnumerable<DbParameterDefinition> criteria)
{
    public IEnumerable<DbParameterDefinition> Criteria { get; } = criteria;
}

public static class MatchCriteriaFactory
{
    public static MatchCriteriaCollection ColumnEqualsTo(string column, object value) => new([new DbParameterDefinition(column, value)]);
}
