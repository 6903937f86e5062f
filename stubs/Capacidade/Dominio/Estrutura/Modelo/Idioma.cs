// Stand-in for the domain's language, by culture name.
namespace Solribex.Capacidade.Dominio.Estrutura.Modelo;

using System.Globalization;

public sealed class Idioma(string nomeCultura)
{
    public CultureInfo Cultura { get; } = CultureInfo.GetCultureInfo(nomeCultura);
}
