// Stand-in for the domain's work front repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraFrenteTrabalho : RepositorioLeituraEntidadeNomeada<FrenteTrabalho, IdentidadeFrenteTrabalho>
{
    Task<bool> Existe(IdentidadeFrenteTrabalho identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioFrenteTrabalho : RepositorioLeituraFrenteTrabalho, RepositorioEntidadeNomeada<FrenteTrabalho, IdentidadeFrenteTrabalho>;
