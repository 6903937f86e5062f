/*
 * Describes the mission table to the database mapping layer: its column names, each column's type
 * and required flag, the foreign key links to two other table mappings, and which columns serve as
 * the name and version columns. The constructor hands the base class three sources. The column and
 * association methods are iterators, so they run lazily when the base class enumerates them. The
 * column group method builds its object immediately. Column names are public constants so other
 * code can refer to them without repeating string literals.
 */
using System.Collections.Generic;
using System.Data;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloContrato;
using Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloLocal;
using Solribex.Infrastructure.Database.DataMapping;

namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.ModuloMissao
{
    public sealed class MissaoTableMapping :
        IndexedTableMapping
    {
        /// <summary>
        /// Table name passed to the base mapping.
        /// </summary>
        public const string TableName = "mission";

        /// <summary>
        /// Column identifiers for the table; the association list below reuses these same constants
        /// on both sides of each link.
        /// </summary>
        public const string OrdemServico = "idorderservice";
        public const string Operacao = "idoperation";
        public const string Talhao = "idfield";
        public const string Nome = "name";
        public const string DataInicio = "startdate";
        public const string DataFim = "enddate";
        public const string EstaAberta = "isopen";
        public const string MapaAplicacao = "applicationmap";
        public const string Version = "version";

        public MissaoTableMapping() : base(TableName, ColumnsIterator(), AssociationsIterator(), ColumnGroupsIterator())
        {
            
        }

        static IEnumerable<ColumnInfo> ColumnsIterator()
        {
            // The three foreign key columns are required and together form the mission's key.
            yield return new ColumnInfo(OrdemServico, DbType.Int32, true, isRequired: true);
            yield return new ColumnInfo(Operacao, DbType.Int32, true, isRequired: true);
            yield return new ColumnInfo(Talhao, DbType.Int32, true, isRequired: true);
            yield return new ColumnInfo(Nome, DbType.String, false, true);
            // Start and end dates are stored as 64-bit integers, not a date type, and are declared
            // without a required flag.
            yield return new ColumnInfo(DataInicio, DbType.Int64);
            yield return new ColumnInfo(DataFim, DbType.Int64);
            yield return new ColumnInfo(EstaAberta, DbType.Boolean, isRequired: true);
            // The application map is kept as raw binary and is also declared without a required
            // flag.
            yield return new ColumnInfo(MapaAplicacao, DbType.Binary);
            yield return new ColumnInfo(Version, DbType.Int32, isRequired: true);
        }

        static TableMappingColumnGroups ColumnGroupsIterator()
        {
            var groups = new TableMappingColumnGroups();

            // Marks the Nome and Version columns, both declared in ColumnsIterator, as the name
            // and version columns; the calls chain because each returns the groups object.
            return groups.AddNameColumn(Nome).AddVersionColumn(Version);
        }

        static IEnumerable<AssociationInfo> AssociationsIterator()
        {
            // Order service and operation both link to the operational contract mapping, each to
            // the column of the same name there; the field column links to the field table
            // mapping.
            yield return new AssociationInfo(OrdemServico, typeof(ContratoOperacionalTableMapping), OrdemServico, true);
            yield return new AssociationInfo(Operacao, typeof(ContratoOperacionalTableMapping), Operacao, true);
            yield return new AssociationInfo(Talhao, typeof(TalhaoTableMapping), Talhao, true);
        }
    }
}
