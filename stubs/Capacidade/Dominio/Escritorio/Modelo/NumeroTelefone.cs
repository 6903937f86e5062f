// Stand-in for the domain's phone number: country code, region code (empty when there is none) and subscriber number.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo;

public sealed record NumeroTelefone(string CodigoPais, string CodigoRegiao, string NumeroAssinante)
{
    public NumeroTelefone(string codigoPais, string numeroAssinante) : this(codigoPais, "", numeroAssinante)
    {
    }
}
