// Stand-in for the domain's recipe of an operational contract, with its controller, dosage and product total.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoReceitaContratoOperacional;

using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloProduto.AgregadoProduto;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;

public class ReceitaContratoOperacional(IdentidadeReceitaContratoOperacional identidade, NumeroControladorConfiguracao numeroControlador, Dosagem dosagem,
    QuantidadeProduto totalProduto)
{
    public IdentidadeReceitaContratoOperacional Identidade { get; } = identidade;

    public NumeroControladorConfiguracao NumeroControlador { get; } = numeroControlador;

    public Dosagem Dosagem { get; } = dosagem;

    public QuantidadeProduto TotalProduto { get; } = totalProduto;
}
