// Stand-in for the domain's repositories of a vehicle's records on work fronts.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoRegistroFrenteTrabalhoVeiculo;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraRegistroFrenteTrabalhoVeiculo : RepositorioLeituraEntidade<RegistroFrenteTrabalhoVeiculo, IdentidadeRegistroFrenteTrabalhoVeiculo>
{
    Task<bool> Existe(IdentidadeRegistroFrenteTrabalhoVeiculo identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioRegistroFrenteTrabalhoVeiculo : RepositorioLeituraRegistroFrenteTrabalhoVeiculo,
    RepositorioEntidade<RegistroFrenteTrabalhoVeiculo, IdentidadeRegistroFrenteTrabalhoVeiculo>;
