/*
 * Represents a person as loaded from the database. It passes every stored value to the Pessoa base
 * unchanged and adds the entity version read with the row. That version is exposed through the
 * OptimisticallyLocked contract. PessoaDatabaseAdapter is what creates these objects, one per row
 * read.
 */
using System;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Domain.Model;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoPessoa
{
    sealed class PessoaSnapshot : Pessoa,
        OptimisticallyLocked
    {
        public PessoaSnapshot(
            IdentidadePessoa identidade,
            NomeEntidade nome,
            IdentidadeEmpresa empresa,
            IdentidadeCargo cargo,
            NivelAcesso nivelAcesso,
            CredencialPessoa credencial,
            ControleAcessoPessoa controleAcesso,
            EnderecoSimplificado? endereco,
            Email? email,
            NumeroTelefone telefonePrincipal,
            NumeroTelefone telefoneSecundario,
            Idioma? idioma,
            DateTime dataCadastro,
            DateTime? dataUltimoAcesso,
            EntityVersion version
        ) : base(identidade, nome, empresa, cargo, nivelAcesso, credencial, controleAcesso, endereco, email, telefonePrincipal, telefoneSecundario, idioma, dataCadastro, dataUltimoAcesso)
        {
            Version = version;
        }

        /// <summary>
        /// Set once from the row's version column and read-only afterwards; the adapter's
        /// ToDbParameters does not include it.
        /// </summary>
        public EntityVersion Version { get; }
    }
}
