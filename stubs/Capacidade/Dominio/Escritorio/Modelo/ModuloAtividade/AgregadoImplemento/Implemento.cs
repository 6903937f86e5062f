// Stand-in for the domain's implement of a company, and its manufacturer's name.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Time;

public class Implemento(IdentidadeImplemento identidade, IdentidadeTipoImplemento identidadeTipo, NomeEntidade nome, IdentidadeEmpresa empresa,
    Fabricante fabricante, Metre? largura, Second? tempoManobra)
{
    public IdentidadeImplemento Identidade { get; } = identidade;

    public IdentidadeTipoImplemento TipoImplemento { get; } = identidadeTipo;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeEmpresa Empresa { get; } = empresa;

    public Fabricante Fabricante { get; } = fabricante;

    public Metre? Largura { get; } = largura;

    public Second? TempoManobra { get; } = tempoManobra;
}

public sealed record Fabricante(string Valor);
