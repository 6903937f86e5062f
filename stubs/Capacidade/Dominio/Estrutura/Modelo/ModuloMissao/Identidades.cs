// Stand-in for the domain's identities of the mission module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloProduto;

/// <summary>
/// A mission is an operational contract carried out on a field.
/// </summary>
public sealed record IdentidadeMissao(IdentidadeContratoOperacional ContratoOperacional, IdentidadeTalhao Talhao);

/// <summary>
/// A recipe applied in a mission.
/// </summary>
public sealed record IdentidadeReceitaMissao(IdentidadeReceita Receita, IdentidadeMissao Missao);
