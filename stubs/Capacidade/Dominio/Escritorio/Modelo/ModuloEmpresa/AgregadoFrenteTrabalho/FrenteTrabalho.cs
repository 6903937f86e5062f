// Stand-in for the domain's work front and its planning permissions (stored by member name).
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloEmpresa.AgregadoFrenteTrabalho;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public enum PermissaoPlanejamento
{
    Negada,
    Permitida,
}

public enum PermissaoVisualizacaoPlanejamento
{
    Propria,
    Todas,
}

public class FrenteTrabalho(IdentidadeFrenteTrabalho identidade, NomeEntidade nome, PermissaoPlanejamento permissaoPlanejamento,
    PermissaoVisualizacaoPlanejamento permissaoVisualizacaoPlanejamento) : EntidadeComResponsaveis
{
    public IdentidadeFrenteTrabalho Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public PermissaoPlanejamento PermissaoPlanejamento { get; } = permissaoPlanejamento;

    public PermissaoVisualizacaoPlanejamento PermissaoVisualizacaoPlanejamento { get; } = permissaoVisualizacaoPlanejamento;
}
