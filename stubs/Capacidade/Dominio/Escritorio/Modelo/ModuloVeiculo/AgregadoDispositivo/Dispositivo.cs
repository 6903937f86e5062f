// Stand-in for the domain's device of a company, on a work front or none.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloVeiculo.AgregadoDispositivo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloVeiculo;
using Solribex.Dominio.Modelo;

public class Dispositivo(IdentidadeDispositivo identidade, NomeEntidade nome, IdentidadeEmpresa empresa, IdentidadeFrenteTrabalho frenteTrabalho)
{
    public IdentidadeDispositivo Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeEmpresa Empresa { get; } = empresa;

    public IdentidadeFrenteTrabalho FrenteTrabalho { get; } = frenteTrabalho;
}
