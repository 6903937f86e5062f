/*
 * Product as loaded from storage: a Produto built from the row's identity, product type, name and
 * unit, plus the EntityVersion read with it, exposed through OptimisticallyLocked.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Dominio.Modelo;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloProduto.AgregadoProduto
{
    internal sealed class ProdutoSnapshot : Produto, OptimisticallyLocked
        {
            public ProdutoSnapshot(IdentidadeProduto identidade,
                                 IdentidadeTipoProduto identidadeTipoProduto,
                                 NomeEntidade nome,
                                 UnidadeProduto unidade, 
                                 Domain.Model.EntityVersion version) : base(identidade, identidadeTipoProduto, nome, unidade)
            {
                Version = version;
            }

            /// <summary>
            /// Fixed at construction; it is the version the row had when the snapshot was read.
            /// </summary>
            public Domain.Model.EntityVersion Version { get; }
        }
}
