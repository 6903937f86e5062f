// Stand-in for the domain's version repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVersionamento.AgregadoVersao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Domain.Model;

public interface RepositorioLeituraVersao
{
    Task<Versao> Restaurar(CancellationToken cancellationToken = default);
}

public interface RepositorioVersao : RepositorioLeituraVersao
{
    Task Adicionar(Versao versao, WorkContext context = null);

    Task Salvar(Versao versao, WorkContext context = null);
}
