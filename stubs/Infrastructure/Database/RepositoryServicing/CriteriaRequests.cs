// Stand-in for the framework's requests of the dynamic-criteria queries.
namespace Solribex.Infrastructure.Database.RepositoryServicing;

using Solribex.Infrastructure.Database.Sql;

public sealed class NonPagedFindAllWithCriteriaRequest(MatchCriteriaCollection criteria)
{
    public MatchCriteriaCollection Criteria { get; } = criteria;
}

public sealed class CountAllByCriteriaRequest(MatchCriteriaCollection criteria)
{
    public MatchCriteriaCollection Criteria { get; } = criteria;
}
