// Stand-in for the framework's view of a table mapping through its associations.
namespace Solribex.Infrastructure.Database.DataMapping;

using System.Collections.Generic;

public interface AssociationMapping
{
    IEnumerable<AssociationInfo> GetAssociations();
}
