// Stand-in for the domain's operational contract: a service order's contract for an operation.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloContrato.AgregadoContratoOperacional;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloContrato;
using Solribex.Dominio.Modelo;

public class ContratoOperacional(IdentidadeContratoOperacional identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberto, object mapaAplicacao)
{
    public IdentidadeContratoOperacional Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public DateTime? DataInicio { get; } = dataInicio;

    public DateTime? DataFim { get; } = dataFim;

    public bool EstaAberto { get; } = estaAberto;

    public object MapaAplicacao { get; } = mapaAplicacao;
}
