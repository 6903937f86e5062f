// Stand-in for the domain's activity, of an activity type and an app.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAtividade;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public class Atividade(IdentidadeAtividade identidade, IdentidadeTipoAtividade tipoAtividade, NomeEntidade nome, IdentidadeAplicativo aplicativo)
    : EntidadeComResponsaveis
{
    public IdentidadeAtividade Identidade { get; } = identidade;

    public IdentidadeTipoAtividade TipoAtividade { get; } = tipoAtividade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeAplicativo Aplicativo { get; } = aplicativo;
}
