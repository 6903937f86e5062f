// Stand-in for the domain's service order of a micro-plan, with a short name or none, and the date it was created.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPlanejamento.AgregadoOrdemServico;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPlanejamento;
using Solribex.Dominio.Modelo;

public class OrdemServico(IdentidadeOrdemServico identidade, IdentidadeMicroPlanejamento identidadeMicroPlanejamento, NomeEntidade nome,
    NomeCurtoEntidade nomeCurto, DataCriacaoOrdemServico dataCriacao) : EntidadeComResponsaveis
{
    public IdentidadeOrdemServico Identidade { get; } = identidade;

    public IdentidadeMicroPlanejamento MicroPlanejamento { get; } = identidadeMicroPlanejamento;

    public NomeEntidade Nome { get; } = nome;

    public NomeCurtoEntidade NomeCurto { get; } = nomeCurto;

    public DataCriacaoOrdemServico DataCriacao { get; } = dataCriacao;
}

public sealed record DataCriacaoOrdemServico(DateTime Data);
