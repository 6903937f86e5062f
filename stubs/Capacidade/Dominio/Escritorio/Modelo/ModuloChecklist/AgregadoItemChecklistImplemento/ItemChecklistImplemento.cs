// Stand-in for the domain's item of an implement checklist.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistImplemento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public class ItemChecklistImplemento(IdentidadeItemChecklistImplemento identidade, IdentidadeChecklistImplemento checklistImplemento, NomeEntidade nome)
{
    public IdentidadeItemChecklistImplemento Identidade { get; } = identidade;

    public IdentidadeChecklistImplemento ChecklistImplemento { get; } = checklistImplemento;

    public NomeEntidade Nome { get; } = nome;
}
