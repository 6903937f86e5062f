// Stand-in for the domain's vehicle checklist item repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloChecklist.AgregadoItemChecklistVeiculo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloChecklist;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraItemChecklistVeiculo : RepositorioLeituraEntidadeNomeada<ItemChecklistVeiculo, IdentidadeItemChecklistVeiculo>
{
    Task<bool> Existe(IdentidadeItemChecklistVeiculo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioItemChecklistVeiculo : RepositorioLeituraItemChecklistVeiculo, RepositorioEntidadeNomeada<ItemChecklistVeiculo, IdentidadeItemChecklistVeiculo>;
