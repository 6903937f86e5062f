// Stand-in for the domain's vehicle checklist repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoChecklistVeiculo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraChecklistVeiculo : RepositorioLeituraEntidadeNomeada<ChecklistVeiculo, IdentidadeChecklistVeiculo>
{
    Task<bool> Existe(IdentidadeChecklistVeiculo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioChecklistVeiculo : RepositorioLeituraChecklistVeiculo, RepositorioEntidadeNomeada<ChecklistVeiculo, IdentidadeChecklistVeiculo>;
