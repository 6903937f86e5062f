// Stand-in for the domain's farm.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloLocal.AgregadoFazenda;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloLocal;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.Dimensions.Area;

public class Fazenda(IdentidadeFazenda identidade, NomeEntidade nome, IdentidadeEmpresa empresa, Hectare? area, Geometria contorno) : EntidadeComResponsaveis
{
    public IdentidadeFazenda Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeEmpresa Empresa { get; } = empresa;

    public Hectare? Area { get; } = area;

    public Geometria Contorno { get; } = contorno;
}
