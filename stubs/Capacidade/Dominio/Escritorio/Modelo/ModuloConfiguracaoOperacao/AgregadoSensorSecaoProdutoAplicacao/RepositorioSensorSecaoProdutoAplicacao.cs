// Stand-in for the domain's applied product section sensor repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorSecaoProdutoAplicacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraSensorSecaoProdutoAplicacao : RepositorioLeituraEntidade<SensorSecaoProdutoAplicacao, IdentidadeSensorSecaoProdutoAplicacao>
{
    Task<bool> Existe(IdentidadeSensorSecaoProdutoAplicacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioSensorSecaoProdutoAplicacao : RepositorioLeituraSensorSecaoProdutoAplicacao, RepositorioEntidade<SensorSecaoProdutoAplicacao, IdentidadeSensorSecaoProdutoAplicacao>
{
    Task<IdentidadeSensorSecaoProdutoAplicacao> CriarNovaIdentidade(CancellationToken cancellationToken = default);
}
