using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloConfiguracaoOperacao.AgregadoControlador;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloConfiguracaoOperacao;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloConfiguracaoOperacao.AgregadoControlador
{
    /// <summary>
    /// A controller as loaded from storage, with the version that optimistic locking compares against
    /// on update and delete.
    /// </summary>
    internal sealed class ControladorSnapshot : Controlador, OptimisticallyLocked
    {
        public ControladorSnapshot(IdentidadeControlador identidade, IdentidadeSecaoProdutoAplicacao secaoProdutoAplicacao, NumeroControladorConfiguracao numeroControlador, NomeEntidade nome, EntityVersion version) : base(identidade, secaoProdutoAplicacao, numeroControlador, nome)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
