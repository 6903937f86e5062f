// Stand-in for the domain's recipe of a mission, with its controller, dosage and product total.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoReceitaMissao;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;

public class ReceitaMissao(IdentidadeReceitaMissao identidade, NumeroControladorConfiguracao numeroControlador, Dosagem dosagem, QuantidadeProduto totalProduto)
{
    public IdentidadeReceitaMissao Identidade { get; } = identidade;

    public NumeroControladorConfiguracao NumeroControlador { get; } = numeroControlador;

    public Dosagem Dosagem { get; } = dosagem;

    public QuantidadeProduto TotalProduto { get; } = totalProduto;
}
