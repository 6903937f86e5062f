// Stand-in for the domain's access of a person: level (stored by member name), credential and access control.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;

public enum NivelAcesso
{
    Operador,
    Supervisor,
    Administrador,
}

public sealed record LoginUsuario(string Valor);

public sealed record SenhaUsuario(string Valor);

public sealed record CredencialPessoa(LoginUsuario Login, SenhaUsuario Senha);

public sealed record ControleAcessoPessoa(bool Bloqueado, int NumeroTentativas);
