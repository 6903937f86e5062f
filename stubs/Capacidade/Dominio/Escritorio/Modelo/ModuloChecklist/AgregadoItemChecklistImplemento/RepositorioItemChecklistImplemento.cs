// Stand-in for the domain's implement checklist item repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraItemChecklistImplemento : RepositorioLeituraEntidadeNomeada<ItemChecklistImplemento, IdentidadeItemChecklistImplemento>
{
    Task<bool> Existe(IdentidadeItemChecklistImplemento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioItemChecklistImplemento : RepositorioLeituraItemChecklistImplemento, RepositorioEntidadeNomeada<ItemChecklistImplemento, IdentidadeItemChecklistImplemento>;
