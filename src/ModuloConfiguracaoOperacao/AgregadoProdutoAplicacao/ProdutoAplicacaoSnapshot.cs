using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoProdutoAplicacao
{
    /// <summary>
    /// An applied product as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class ProdutoAplicacaoSnapshot : ProdutoAplicacao, OptimisticallyLocked
    {
        public ProdutoAplicacaoSnapshot(IdentidadeProdutoAplicacao identidade, IdentidadeConfiguracaoOperacao configuracao, NomeEntidade nome, EntityVersion version) : base(identidade, configuracao, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
