// Stand-in for the domain's repositories of a vehicle's records on work fronts.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Domain.Model;

public interface RepositorioLeituraRegistroFrenteTrabalhoVeiculo
{
    Task<RegistroFrenteTrabalhoVeiculo> Restaurar(IdentidadeRegistroFrenteTrabalhoVeiculo identidade, CancellationToken cancellationToken = default);

    Task<bool> Existe(IdentidadeRegistroFrenteTrabalhoVeiculo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioRegistroFrenteTrabalhoVeiculo : RepositorioLeituraRegistroFrenteTrabalhoVeiculo
{
    Task Adicionar(RegistroFrenteTrabalhoVeiculo registro, WorkContext context = null);

    Task Salvar(RegistroFrenteTrabalhoVeiculo registro, WorkContext context = null);

    Task Remover(RegistroFrenteTrabalhoVeiculo registro, WorkContext context = null);
}
