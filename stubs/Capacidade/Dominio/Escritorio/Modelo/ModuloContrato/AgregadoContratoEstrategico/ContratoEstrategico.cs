// Stand-in for the domain's strategic contract: a plan's contract for an activity type.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoEstrategico;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public class ContratoEstrategico(IdentidadeContratoEstrategico identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberto)
{
    public IdentidadeContratoEstrategico Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public DateTime? DataInicio { get; } = dataInicio;

    public DateTime? DataFim { get; } = dataFim;

    public bool EstaAberto { get; } = estaAberto;
}
