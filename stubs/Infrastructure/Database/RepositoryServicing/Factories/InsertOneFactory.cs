// Stand-in for the framework's factory of the command that inserts one row with the adapter's parameters.
namespace Solribex.Infrastructure.Database.RepositoryServicing.Factories;

using System.Linq;
using Solribex.Infrastructure.Database.DataAccess;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Infrastructure.Database.Sql;

public sealed class InsertOneFactory<T>(ModelTableMappingProvider<T> tableMappingProvider, ObjectToDatabaseAdapter<T> adapter,
    ConnectionManager connectionManager, BuilderTemplate builderTemplate)
{
    public RepositoryCommand<T> Create()
    {
        string table = builderTemplate.QuoteIdentifier(tableMappingProvider.TableMapping.TableName);
        return new SqlRepositoryCommand<T>(connectionManager, value =>
        {
            DbParameterDefinition[] parameters = adapter.ToDbParameters(value).ToArray();
            string columns = string.Join(", ", parameters.Select(parameter => builderTemplate.QuoteIdentifier(parameter.Name)));
            string values = string.Join(", ", parameters.Select(parameter => builderTemplate.ParameterName(parameter.Name)));
            return ($"INSERT INTO {table} ({columns}) VALUES ({values})", parameters);
        });
    }
}
