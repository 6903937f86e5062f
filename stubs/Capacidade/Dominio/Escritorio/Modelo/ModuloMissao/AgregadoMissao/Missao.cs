// Stand-in for the domain's mission: an operational contract carried out on a field.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloMissao.AgregadoMissao;

using System;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloMissao;
using Solribex.Dominio.Modelo;

public class Missao(IdentidadeMissao identidade, NomeEntidade nome, DateTime? dataInicio, DateTime? dataFim, bool estaAberta, object mapaAplicacao)
{
    public IdentidadeMissao Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public DateTime? DataInicio { get; } = dataInicio;

    public DateTime? DataFim { get; } = dataFim;

    public bool EstaAberta { get; } = estaAberta;

    public object MapaAplicacao { get; } = mapaAplicacao;
}
