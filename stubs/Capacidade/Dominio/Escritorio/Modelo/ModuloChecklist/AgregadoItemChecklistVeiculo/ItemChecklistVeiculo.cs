// Stand-in for the domain's item of a vehicle checklist.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public class ItemChecklistVeiculo(IdentidadeItemChecklistVeiculo identidade, IdentidadeChecklistVeiculo checklistVeiculo, NomeEntidade nome)
{
    public IdentidadeItemChecklistVeiculo Identidade { get; } = identidade;

    public IdentidadeChecklistVeiculo ChecklistVeiculo { get; } = checklistVeiculo;

    public NomeEntidade Nome { get; } = nome;
}
