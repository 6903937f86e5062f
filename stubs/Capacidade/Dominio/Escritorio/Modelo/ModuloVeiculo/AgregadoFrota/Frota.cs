// Stand-in for the domain's fleet, with a vehicle checklist or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoFrota;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

public class Frota(IdentidadeFrota identidade, NomeEntidade nome, IdentidadeChecklistVeiculo checklistVeiculo) : EntidadeComResponsaveis
{
    public IdentidadeFrota Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeChecklistVeiculo ChecklistVeiculo { get; } = checklistVeiculo;
}
