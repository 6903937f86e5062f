/*
 * Extends a loaded ReceitaMissao with the EntityVersion read from its version column and exposes
 * it through OptimisticallyLocked. ReceitaMissaoDatabaseAdapter creates it, and the repository's
 * find, update and delete factories are typed on it, while inserts use the plain aggregate.
 */
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao.AgregadoReceitaMissao
{
    internal sealed class ReceitaMissaoSnapshot :
        Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao.ReceitaMissao,
        OptimisticallyLocked
    {
        public ReceitaMissaoSnapshot(IdentidadeReceitaMissao identidade, NumeroControladorConfiguracao numeroControlador, Dosagem dosagem, QuantidadeProduto totalProduto, EntityVersion version)
            : base(identidade, numeroControlador, dosagem, totalProduto)
        {
            Version = version;
        }

        public EntityVersion Version { get; }
    }
}
