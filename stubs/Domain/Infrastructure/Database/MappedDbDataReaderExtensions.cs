// Stand-in for the framework's reading of a row's version.
namespace Solribex.Domain.Infrastructure.Database;

using Solribex.Domain.Model;
using Solribex.Infrastructure.Database.DataTransfer;

public static class MappedDbDataReaderExtensions
{
    public static EntityVersion GetEntityVersion(this MappedDbDataReader reader, string column) => new(reader.GetInt32(column));
}
