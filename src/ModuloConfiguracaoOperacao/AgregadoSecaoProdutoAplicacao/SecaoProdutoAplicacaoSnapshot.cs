using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoSecaoProdutoAplicacao
{
    /// <summary>
    /// An applied product section as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class SecaoProdutoAplicacaoSnapshot : SecaoProdutoAplicacao, OptimisticallyLocked
    {
        public SecaoProdutoAplicacaoSnapshot(IdentidadeSecaoProdutoAplicacao identidade, IdentidadeProdutoAplicacao produtoAplicacao, NomeEntidade nome, float deslocamentoX, float deslocamentoY, float largura, EntityVersion version) : base(identidade, produtoAplicacao, nome, deslocamentoX, deslocamentoY, largura)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
