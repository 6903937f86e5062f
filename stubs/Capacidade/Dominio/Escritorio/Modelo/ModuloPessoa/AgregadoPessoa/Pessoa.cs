// Stand-in for the domain's person.
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;

using System;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;

public class Pessoa(IdentidadePessoa identidade, NomeEntidade nome, IdentidadeEmpresa empresa, IdentidadeCargo cargo, NivelAcesso nivelAcesso,
    CredencialPessoa credencial, ControleAcessoPessoa controleAcesso, EnderecoSimplificado endereco, Email email, NumeroTelefone telefonePrincipal,
    NumeroTelefone telefoneSecundario, Idioma idioma, DateTime dataCadastro, DateTime? dataUltimoAcesso)
{
    public IdentidadePessoa Identidade { get; } = identidade;

    public NomeEntidade Nome { get; } = nome;

    public IdentidadeEmpresa Empresa { get; } = empresa;

    public IdentidadeCargo Cargo { get; } = cargo;

    public NivelAcesso NivelAcesso { get; } = nivelAcesso;

    public CredencialPessoa Credencial { get; } = credencial;

    public ControleAcessoPessoa ControleAcesso { get; } = controleAcesso;

    public EnderecoSimplificado Endereco { get; } = endereco;

    public Email Email { get; } = email;

    public NumeroTelefone TelefonePrincipal { get; } = telefonePrincipal;

    public NumeroTelefone TelefoneSecundario { get; } = telefoneSecundario;

    public Idioma Idioma { get; } = idioma;

    public DateTime DataCadastro { get; } = dataCadastro;

    public DateTime? DataUltimoAcesso { get; } = dataUltimoAcesso;
}
