// Stand-in for the domain's implement checklist repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistImplemento;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraChecklistImplemento : RepositorioLeituraEntidadeNomeada<ChecklistImplemento, IdentidadeChecklistImplemento>
{
    Task<bool> Existe(IdentidadeChecklistImplemento identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioChecklistImplemento : RepositorioLeituraChecklistImplemento, RepositorioEntidadeNomeada<ChecklistImplemento, IdentidadeChecklistImplemento>;
