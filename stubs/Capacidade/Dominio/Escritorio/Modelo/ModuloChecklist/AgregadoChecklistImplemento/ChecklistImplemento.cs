// Stand-in for the domain's implement checklist.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistImplemento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public class ChecklistImplemento(IdentidadeChecklistImplemento identidade, NomeEntidade nome)
{
    public IdentidadeChecklistImplemento Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
