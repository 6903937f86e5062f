// Stand-in for the domain's app.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoAplicativo;

using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Dominio.Modelo;

public class Aplicativo(IdentidadeAplicativo identidade, NomeEntidade nome)
{
    public IdentidadeAplicativo Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;
}
