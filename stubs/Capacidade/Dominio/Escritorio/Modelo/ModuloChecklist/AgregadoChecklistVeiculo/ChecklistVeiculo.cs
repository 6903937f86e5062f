// Stand-in for the domain's vehicle checklist.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistVeiculo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public class ChecklistVeiculo(IdentidadeChecklistVeiculo identidade, NomeEntidade nome)
{
    public IdentidadeChecklistVeiculo Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
