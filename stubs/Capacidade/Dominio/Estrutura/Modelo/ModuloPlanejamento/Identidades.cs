// Stand-in for the domain's identities of the planning module.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;

public sealed record IdentidadePlanejamento(int Valor);

public sealed record IdentidadeMicroPlanejamento(int Valor);

public sealed record IdentidadeOrdemServico(int Valor);

/// <summary>
/// A work front's link to a plan is known by the two; its constructor names them as its callers do.
/// </summary>
public sealed record IdentidadeFrenteTrabalhoPlanejamento
{
    public IdentidadeFrenteTrabalhoPlanejamento(IdentidadeFrenteTrabalho identidadeFrenteTrabalho, IdentidadePlanejamento identidadePlanejamento) =>
        (FrenteTrabalho, Planejamento) = (identidadeFrenteTrabalho, identidadePlanejamento);

    public IdentidadeFrenteTrabalho FrenteTrabalho { get; }

    public IdentidadePlanejamento Planejamento { get; }
}

public sealed record IdentidadeFrenteTrabalhoMicroPlanejamento(IdentidadeFrenteTrabalho FrenteTrabalho, IdentidadeMicroPlanejamento MicroPlanejamento);

public sealed record IdentidadeFrenteTrabalhoOrdemServico(IdentidadeFrenteTrabalho FrenteTrabalho, IdentidadeOrdemServico OrdemServico);

/// <summary>
/// A driver is a person at a vehicle.
/// </summary>
public sealed record IdentidadeMotorista(IdentidadePessoa Pessoa, IdentidadeVeiculo Veiculo);
