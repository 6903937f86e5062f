// Stand-in for the framework's provider of the table mapping that stores a model type.
namespace Solribex.Infrastructure.Database.DataTransfer;

using Solribex.Infrastructure.Database.DataMapping;

public abstract class ModelTableMappingProvider<TModel>(TableMapping tableMapping)
{
    public TableMapping TableMapping { get; } = tableMapping;
}

public sealed class ModelTableMappingProvider<TModel, TMapping>(TMapping tableMapping)
    : ModelTableMappingProvider<TModel>(tableMapping)
    where TMapping : TableMapping;
