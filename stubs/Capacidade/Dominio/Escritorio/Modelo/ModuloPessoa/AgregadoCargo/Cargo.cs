// Stand-in for the domain's job title.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public class Cargo(IdentidadeCargo identidade, NomeEntidade nome) : EntidadeComResponsaveis
{
    public IdentidadeCargo Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
