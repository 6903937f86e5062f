// Stand-in for the framework's adapters between rows and objects.
namespace Solribex.Infrastructure.Database.DataTransfer;

using System.Collections.Generic;

public interface DatabaseToObjectAdapter<T>
{
    T FromDataReader(MappedDbDataReader reader);
}

public interface ObjectToDatabaseAdapter<T>
{
    IEnumerable<DbParameterDefinition> ToDbParameters(T value);
}

public interface DatabaseAdapter<T> : DatabaseToObjectAdapter<T>, ObjectToDatabaseAdapter<T>
{
}
