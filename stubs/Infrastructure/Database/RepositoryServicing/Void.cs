// Stand-in for the framework's empty request or value.
namespace Solribex.Infrastructure.Database.RepositoryServicing;

public readonly struct Void;
