// Stand-in for the domain's tactical contract: a micro-plan's contract for an activity.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoTatico;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public class ContratoTatico(IdentidadeContratoTatico identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberto)
{
    public IdentidadeContratoTatico Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public DateTime? DataInicio { get; } = dataInicio;

    public DateTime? DataFim { get; } = dataFim;

    public bool EstaAberto { get; } = estaAberto;
}
