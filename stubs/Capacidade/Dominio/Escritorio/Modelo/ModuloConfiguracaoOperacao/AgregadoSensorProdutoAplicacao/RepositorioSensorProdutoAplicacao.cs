// Stand-in for the domain's applied product sensor repositories.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSensorProdutoAplicacao;

using System.Threading;
using System.Threading.Tasks;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;

public interface RepositorioLeituraSensorProdutoAplicacao : RepositorioLeituraEntidade<SensorProdutoAplicacao, IdentidadeSensorProdutoAplicacao>
{
    Task<bool> Existe(IdentidadeSensorProdutoAplicacao identidade, CancellationToken cancellationToken = default);
}

public interface RepositorioSensorProdutoAplicacao : RepositorioLeituraSensorProdutoAplicacao, RepositorioEntidade<SensorProdutoAplicacao, IdentidadeSensorProdutoAplicacao>
{
    Task<IdentidadeSensorProdutoAplicacao> CriarNovaIdentidade(CancellationToken cancellationToken = default);
}
