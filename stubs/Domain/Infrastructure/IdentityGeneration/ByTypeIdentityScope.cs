// Stand-in for the framework's identity scope of one type: identities are numbered per type T.
namespace Solribex.Domain.Infrastructure.IdentityGeneration;

public sealed class ByTypeIdentityScope<T>;
