/*
 * Maps the workshift table. It declares an Int32 key, a required association from the company
 * column to the company key, a name, start and end columns, and an Int32 version. Name and version
 * are also registered in column groups. The adapter reads and writes these columns by literal
 * strings, so renaming a constant here also needs the matching string changed there.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Solribex.Infrastructure.Database.DataMapping;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloEmpresa
{
    public sealed class TurnoTableMapping : IndexedTableMapping
    {
        public const string TableName = "workshift";
        public const string Identidade = "idworkshift";
        public const string Empresa = "idcompany";
        public const string Nome = "name";
        public const string Inicio = "start";
        public const string Fim = "end";
        public const string Version = "version";

        public TurnoTableMapping() : base(
            TableName,
            ColumnsIterator(),
            AssociationsIterator(),
            ColumnGroupsIterator())
        {
        }

        private static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            yield return new ColumnInfo(
                Identidade,
                DbType.Int32,
                true,
                false,
                false,
                true);

            // Holds the owning company's id. Unlike the key, its first flag is false, and the
            // required association below ties it to the company table.
            yield return new ColumnInfo(
                Empresa,
                DbType.Int32,
                false,
                false,
                false,
                true);

            yield return new ColumnInfo(
                Nome,
                DbType.String,
                false,
                true,
                false,
                true);

            // Start and end are Int32 columns that hold milliseconds since midnight, as the
            // adapter writes them. A day of 86,400,000 ms fits in the type.
            yield return new ColumnInfo(
                Inicio,
                DbType.Int32,
                false,
                false,
                false,
                true);

            yield return new ColumnInfo(
                Fim,
                DbType.Int32,
                false,
                false,
                false,
                true);

            yield return new ColumnInfo(
                Version,
                DbType.Int32,
                false,
                false,
                false,
                true);
        }

        /// <summary>
        /// The only association is to the company key. The responsible people are kept in the
        /// separate workshift-responsible table.
        /// </summary>
        private static IEnumerable<AssociationInfo> AssociationsIterator()
        {
            yield return new AssociationInfo(
                Empresa,
                typeof(EmpresaTableMapping),
                EmpresaTableMapping.Identidade,
                isRequired: true);
        }

        /// <summary>
        /// Each Add call's result is assigned back and passed to the next call, so the name group
        /// and then the version group end up in the returned value.
        /// </summary>
        private static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();

            groups = NamedModelColumnGroup.AddNameColumn(groups, Nome);
            groups = VersionedModelColumnGroup.AddVersionColumn(groups, Version);

            return groups;
        }
    }
}
