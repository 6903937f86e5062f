// Stand-in for the domain's plot of a block.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoTalhao;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Area;

public class Talhao(IdentidadeTalhao identidade, IdentidadeBloco identidadeBloco, NomeEntidade nome, Hectare? area, Geometria contorno) : EntidadeComResponsaveis
{
    public IdentidadeTalhao Identidade { get; } = identidade;

    public IdentidadeBloco Bloco { get; } = identidadeBloco;

    public NomeEntidade Nome { get; } = nome;

    public Hectare? Area { get; } = area;

    public Geometria Contorno { get; } = contorno;
}
