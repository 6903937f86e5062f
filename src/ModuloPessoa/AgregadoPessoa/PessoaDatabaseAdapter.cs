/*
 * Maps person rows to and from domain objects. Reading builds a PessoaSnapshot with the stored
 * version, turning absent optional columns into null parts and the access level text into the
 * NivelAcesso enum. Writing emits one named parameter per column, using null for any absent
 * optional part. Phone and date columns go through shared static adapters on both the read and
 * write side. The version is read but not among the written parameters.
 */
using System;
using System.Collections.Generic;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoCargo;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloPessoa.AgregadoPessoa;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.StaticAdapters;
using Solribex.Capacidade.Dominio.Estrutura.Modelo;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.Infraestrutura.StaticAdapters;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloPessoa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloPessoa.AgregadoPessoa
{
    sealed class PessoaDatabaseAdapter :
        DatabaseAdapter<PessoaSnapshot>,
        DatabaseToObjectAdapter<PessoaSnapshot>,
        ObjectToDatabaseAdapter<PessoaSnapshot>,
        ObjectToDatabaseAdapter<Pessoa>,
        ObjectToDatabaseAdapter<IdentidadePessoa>
    {
        public PessoaSnapshot FromDataReader(MappedDbDataReader reader)
        {
            // Access level is stored as the enum member name written by ToString in ToDbParameters
            // and parsed back below; Enum.Parse throws if the text names no member.
            var strNivelAcesso = reader.GetNotNullString("access_level");
            var strEmail = reader.GetString("email");
            var strIdioma = reader.GetString("language");
            // Credential and access control are stored as null when absent, so a null login or
            // fail count becomes a null part.
            var strLogin = reader.GetString("login");
            var numeroTentativas = reader.GetNullableInt32("fail_count");

            // Password is read only when a login is present, and the locked flag only when a fail
            // count is present, so each pair has to be written together. Country, state and city
            // go to EnderecoSimplificado.Construir as a group.
            return new PessoaSnapshot(
                new IdentidadePessoa(reader.GetInt32("idperson")),
                new NomeEntidade(reader.GetNotNullString("name")),
                new IdentidadeEmpresa(reader.GetInt32("idcompany")),
                new IdentidadeCargo(reader.GetInt32("idjobtitle")),
                (NivelAcesso)Enum.Parse(typeof(NivelAcesso), strNivelAcesso),
                strLogin != null ? new CredencialPessoa(new LoginUsuario(strLogin), new SenhaUsuario(reader.GetNotNullString("password"))) : null,
                numeroTentativas != null ? new ControleAcessoPessoa(reader.GetBoolean("locked"), numeroTentativas.Value) : null,
                EnderecoSimplificado.Construir(reader.GetString("country"), reader.GetString("state"), reader.GetString("city")),
                strEmail != null ? new Email(strEmail) : null,
                NumeroTelefoneAdapter.FromDataReader(reader, "main_phone"),
                NumeroTelefoneAdapter.FromDataReader(reader, "other_phone"),
                strIdioma != null ? new Idioma(strIdioma) : null,
                DateTimeAdapter.FromDataReaderNotNull(reader, "register_date"),
                DateTimeAdapter.FromDataReader(reader, "last_access"),
                reader.GetEntityVersion("version")
            );
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadePessoa value)
        {
            yield return new DbParameterDefinition("idperson", value.Valor);
        }

        public IEnumerable<DbParameterDefinition> ToDbParameters(Pessoa value)
        {
            yield return new DbParameterDefinition("idperson", value.Identidade.Valor);
            yield return new DbParameterDefinition("name", value.Nome.Valor);
            yield return new DbParameterDefinition("idcompany", value.Empresa.Valor);
            yield return new DbParameterDefinition("idjobtitle", value.Cargo.Valor);
            yield return new DbParameterDefinition("access_level", value.NivelAcesso.ToString());
            // Null-conditional access turns an absent credential into null for both login and
            // password, which FromDataReader then reads back as no credential.
            yield return new DbParameterDefinition("login", value.Credencial?.Login.Valor);
            yield return new DbParameterDefinition("password", value.Credencial?.Senha.Valor);
            yield return new DbParameterDefinition("locked", value.ControleAcesso?.Bloqueado);
            // Likewise, an absent access control writes a null fail count, which reads back as no
            // ControleAcessoPessoa.
            yield return new DbParameterDefinition("fail_count", value.ControleAcesso?.NumeroTentativas);
            yield return new DbParameterDefinition("country", value.Endereco?.Pais);
            yield return new DbParameterDefinition("state", value.Endereco?.Estado);
            yield return new DbParameterDefinition("city", value.Endereco?.Cidade);
            yield return new DbParameterDefinition("email", value.Email?.Address);

            yield return NumeroTelefoneAdapter.ToDbParameter("main_phone", value.TelefonePrincipal);
            yield return NumeroTelefoneAdapter.ToDbParameter("other_phone", value.TelefoneSecundario);

            // Language is stored as the culture's Name and rebuilt on read through new Idioma.
            yield return new DbParameterDefinition("language", value.Idioma?.Cultura.Name);

            yield return DateTimeAdapter.ToDbParameter("register_date", value.DataCadastro);
            yield return DateTimeAdapter.ToDbParameter("last_access", value.DataUltimoAcesso);
        }

        /// <summary>
        /// A snapshot is written as a plain Pessoa, so its Version is not among the parameters.
        /// </summary>
        public IEnumerable<DbParameterDefinition> ToDbParameters(PessoaSnapshot value)
        {
            return ToDbParameters((Pessoa)value);
        }
    }
}
