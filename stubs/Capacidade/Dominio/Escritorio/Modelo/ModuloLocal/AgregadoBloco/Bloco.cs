// Stand-in for the domain's block of a farm.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoBloco;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Area;

public class Bloco(IdentidadeBloco identidade, IdentidadeFazenda identidadeFazenda, NomeEntidade nome, Hectare? area, Geometria contorno) : EntidadeComResponsaveis
{
    public IdentidadeBloco Identidade { get; } = identidade;

    public IdentidadeFazenda Fazenda { get; } = identidadeFazenda;

    public NomeEntidade Nome { get; } = nome;

    public Hectare? Area { get; } = area;

    public Geometria Contorno { get; } = contorno;
}
