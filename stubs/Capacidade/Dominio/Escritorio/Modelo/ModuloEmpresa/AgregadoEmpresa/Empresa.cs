// Stand-in for the domain's company.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoEmpresa;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public class Empresa(IdentidadeEmpresa identidade, NomeEntidade nome, EnderecoSimplificado endereco) : EntidadeComResponsaveis
{
    public IdentidadeEmpresa Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public EnderecoSimplificado Endereco { get; } = endereco;
}
