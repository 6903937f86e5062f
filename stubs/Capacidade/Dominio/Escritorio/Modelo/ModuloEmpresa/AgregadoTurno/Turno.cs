// Stand-in for the domain's work shift of a company.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoTurno;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Mathematics.Model.TimeDate;

public class Turno(IdentidadeTurno identidade, NomeEntidade nome, IdentidadeEmpresa empresa, TimeOfDay inicio, TimeOfDay fim) : EntidadeComResponsaveis
{
    public IdentidadeTurno Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeEmpresa Empresa { get; } = empresa;

    public TimeOfDay Inicio { get; } = inicio;

    public TimeOfDay Fim { get; } = fim;
}
