// Stand-in for the domain's operational contract recipe repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoReceitaContratoOperacional;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraReceitaContratoOperacional : RepositorioLeituraEntidade<ReceitaContratoOperacional, IdentidadeReceitaContratoOperacional>
{
    Task<bool> Existe(IdentidadeReceitaContratoOperacional identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioReceitaContratoOperacional : RepositorioLeituraReceitaContratoOperacional,
    RepositorioEntidade<ReceitaContratoOperacional, IdentidadeReceitaContratoOperacional>;
