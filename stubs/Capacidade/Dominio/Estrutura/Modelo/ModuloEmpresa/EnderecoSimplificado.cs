// Stand-in for the domain's simplified address: country, state and city, each optional.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;

public sealed record EnderecoSimplificado(string Pais, string Estado, string Cidade)
{
    /// <summary>
    /// No address when none of its parts is given.
    /// </summary>
    public static EnderecoSimplificado Construir(string pais, string estado, string cidade) =>
        pais is null && estado is null && cidade is null ? null : new EnderecoSimplificado(pais, estado, cidade);
}
