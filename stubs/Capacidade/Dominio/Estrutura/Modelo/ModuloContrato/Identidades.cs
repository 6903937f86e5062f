// Stand-in for the domain's identities of the contract module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;

/// <summary>
/// A strategic contract is a plan's contract for an activity type.
/// </summary>
public sealed record IdentidadeContratoEstrategico(IdentidadePlanejamento Planejamento, IdentidadeTipoAtividade TipoAtividade);

/// <summary>
/// A tactical contract is a micro-plan's contract for an activity.
/// </summary>
public sealed record IdentidadeContratoTatico(IdentidadeMicroPlanejamento MicroPlanejamento, IdentidadeAtividade Atividade);

/// <summary>
/// An operational contract is a service order's contract for an operation.
/// </summary>
public sealed record IdentidadeContratoOperacional(IdentidadeOrdemServico OrdemServico, IdentidadeOperacao Operacao);

/// <summary>
/// A recipe applied under an operational contract.
/// </summary>
public sealed record IdentidadeReceitaContratoOperacional(IdentidadeReceita Receita, IdentidadeContratoOperacional ContratoOperacional);
