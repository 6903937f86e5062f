// Stand-in for the framework's query: a request in, a result out.
namespace Solribex.Infrastructure.Database.RepositoryServicing;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Infrastructure.Database.DataAccess;

public interface RepositoryQuery<TRequest, TResult>
{
    Task<TResult> Execute(TRequest request, DbCommandProvider dbCommandProvider = null, CancellationToken cancellationToken = default);

    Task<TResult> Execute(TRequest request, CancellationToken cancellationToken) => this.Execute(request, null, cancellationToken);
}
