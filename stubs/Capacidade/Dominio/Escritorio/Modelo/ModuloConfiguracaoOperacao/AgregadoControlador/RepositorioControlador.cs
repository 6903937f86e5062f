// Stand-in for the domain's controller repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraControlador : RepositorioLeituraEntidadeNomeada<Controlador, IdentidadeControlador>
{
    Task<bool> Existe(IdentidadeControlador identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioControlador : RepositorioLeituraControlador, RepositorioEntidadeNomeada<Controlador, IdentidadeControlador>;
