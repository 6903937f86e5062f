// Stand-in for the domain's entities that have responsible people.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;

using System.Collections.Generic;

public abstract class EntidadeComResponsaveis
{
    private readonly List<IdentidadePessoa> responsaveis = [];

    public IEnumerable<IdentidadePessoa> Responsaveis => this.responsaveis;

    public void AdicionarResponsavel(IdentidadePessoa responsavel) => this.responsaveis.Add(responsavel);
}
