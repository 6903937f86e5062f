/*
 * Converts a NumeroTelefone to and from one space-separated text column: the country code, then
 * the region code when present, then the subscriber number.
 */
namespace Solribex.Capacidade.Dominio.Escritorio.Modelo.Infrastructure.StaticAdapters
{
    using Solribex.Infrastructure.Database.DataTransfer;
    internal static class NumeroTelefoneAdapter
    {
        public static NumeroTelefone FromDataReader(MappedDbDataReader reader, string columnName)
        {
            string phoneStr = reader.GetString(columnName);
            if (phoneStr is null)
                return null;

            // For example, "1 23 4567" splits into three parts and fills the region, while "1
            // 4567" gives two parts and uses the constructor without a region.
            string[] parts = phoneStr.Split(' ');
            return parts.Length is 2 ?
                new NumeroTelefone(parts[0], parts[1]) :
                new NumeroTelefone(parts[0], parts[1], parts[2]);
        }

        public static DbParameterDefinition ToDbParameter(string columnName, NumeroTelefone telefone)
        {
            // A null phone is stored as null, and an empty region code drops that segment, so
            // reading it back takes the two-part branch.
            object value = telefone is null ?
                null :
                telefone.CodigoRegiao.Length is not 0 ?
                    $"{telefone.CodigoPais} {telefone.CodigoRegiao} {telefone.NumeroAssinante}" :
                    $"{telefone.CodigoPais} {telefone.NumeroAssinante}";
            return new DbParameterDefinition(columnName, value);
        }
    }
}
