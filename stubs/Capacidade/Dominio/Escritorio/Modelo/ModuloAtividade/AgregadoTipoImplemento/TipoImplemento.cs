// Stand-in for the domain's implement type, with an implement checklist or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoTipoImplemento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public class TipoImplemento(IdentidadeTipoImplemento identidade, NomeEntidade nome, IdentidadeChecklistImplemento checklistImplemento)
{
    public IdentidadeTipoImplemento Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeChecklistImplemento ChecklistImplemento { get; } = checklistImplemento;
}
