/*
 * Translates between Implemento rows and objects. FromDataReader builds an ImplementoSnapshot from
 * a result row, and the ToDbParameters overloads turn an identity or a whole entity into named
 * parameters. Both directions use the same column names, so renaming a column means changing the
 * read side and the write side together. Manufacturer, width and leeway time are optional and
 * travel as null in both directions.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.ModuloAtividade.AgregadoImplemento;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloAtividade;
using Solribex.Capacidade.Dominio.Estrutura.Modelo.ModuloEmpresa;
using Solribex.Dominio.Modelo;
using Solribex.Domain.Infrastructure.Database;
using Solribex.Infrastructure.Database.DataTransfer;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloAtividade.AgregadoImplemento
{
	internal sealed class ImplementoDatabaseAdapter : DatabaseAdapter<ImplementoSnapshot>, DatabaseToObjectAdapter<ImplementoSnapshot>, ObjectToDatabaseAdapter<ImplementoSnapshot>, ObjectToDatabaseAdapter<Implemento>, ObjectToDatabaseAdapter<IdentidadeImplemento>
	{
		public ImplementoSnapshot FromDataReader(MappedDbDataReader reader)
		{
			// These three columns may be null. Each is turned into its value object only when a
			// value was read, so a null column yields a null Fabricante, Metre or Second.
			string? fabricante = reader.GetString("manufacturer");
			float? larguraMetros = reader.GetNullableFloat("width");
			float? tempoManobraSegundos = reader.GetNullableFloat("leewaytime");

			IdentidadeImplemento identidade = new IdentidadeImplemento(reader.GetInt32("idimplement"));
			IdentidadeTipoImplemento identidadeTipo = new IdentidadeTipoImplemento(reader.GetInt32("idimplementtype"));
			// The name is read with GetNotNullString, unlike the optional manufacturer column read
			// just above.
			NomeEntidade nome = new NomeEntidade(reader.GetNotNullString("name"));
			IdentidadeEmpresa empresa = new IdentidadeEmpresa(reader.GetInt32("idcompany"));
			Fabricante? fabricanteModelo = fabricante != null ? new Fabricante(fabricante) : default(Fabricante?);
			// Width is stored as a plain float in metres. A stored 2.5 becomes Metre(2.5), and
			// ToDbParameters writes Largura?.Value back as 2.5 again.
			Metre? largura = larguraMetros != null ? new Metre(larguraMetros.Value) : default(Metre?);
			Second? tempoManobra = tempoManobraSegundos != null ? new Second(tempoManobraSegundos.Value) : default(Second?);

			return new ImplementoSnapshot(identidade, identidadeTipo, nome, empresa, fabricanteModelo, largura, tempoManobra,
				reader.GetEntityVersion("version"));
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(IdentidadeImplemento value)
		{
			yield return new DbParameterDefinition("idimplement", value.Valor);
		}

		public IEnumerable<DbParameterDefinition> ToDbParameters(Implemento value)
		{
			yield return new DbParameterDefinition("idimplement", value.Identidade.Valor);
			yield return new DbParameterDefinition("idimplementtype", value.TipoImplemento.Valor);
			yield return new DbParameterDefinition("name", value.Nome.Valor);
			yield return new DbParameterDefinition("idcompany", value.Empresa.Valor);
			yield return new DbParameterDefinition("manufacturer", value.Fabricante?.Valor);
			yield return new DbParameterDefinition("width", value.Largura?.Value);
			yield return new DbParameterDefinition("leewaytime", value.TempoManobra?.Value);
		}

		/// <summary>
		/// A snapshot is written with the same parameters as a plain Implemento, and its Version is
		/// not among them.
		/// </summary>
		public IEnumerable<DbParameterDefinition> ToDbParameters(ImplementoSnapshot value)
		{
			return ToDbParameters((Implemento)value);
		}
	}
}
