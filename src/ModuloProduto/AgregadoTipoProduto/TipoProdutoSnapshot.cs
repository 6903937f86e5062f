using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoTipoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoTipoProduto
{
    /// <summary>
    /// A product type as loaded, carrying the stored version so updates and deletes can detect a change
    /// made by another writer.
    /// </summary>
    internal sealed class TipoProdutoSnapshot : TipoProduto, OptimisticallyLocked
    {
        public TipoProdutoSnapshot(IdentidadeTipoProduto identidade, 
            NomeEntidade nome, 
            Domain.Model.EntityVersion version) : base(identidade, nome)
        {
            Version = version;
        }

        public Domain.Model.EntityVersion Version { get; }
    }
}
