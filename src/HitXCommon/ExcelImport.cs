using System;
using System.Data;
using System.IO;
using System.Linq;
using ExcelDataReader;

namespace HitXCommon
{
    /// <summary>
    /// Reads .xls and .xlsx workbooks: one table per sheet, the first row as column names when
    /// hasHeaders is set. Rows with no value are left out.
    /// </summary>
    public class ExcelImport
    {
        public static DataSet ImportExcelXLS(string path, bool hasHeaders)
        {
            var dataSet = new DataSet();
            using (var stream = File.Open(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    var table = new DataTable(reader.Name);
                    bool headerRow = hasHeaders;
                    while (reader.Read())
                    {
                        var values = Enumerable.Range(0, reader.FieldCount).Select(reader.GetValue).ToArray();
                        if (values.All(v => v == null))
                        {
                            continue;
                        }
                        while (table.Columns.Count < values.Length)
                        {
                            table.Columns.Add(headerRow ? Convert.ToString(values[table.Columns.Count]) : null, typeof(object));
                        }
                        if (!headerRow)
                        {
                            table.Rows.Add(values.Select(v => v ?? DBNull.Value).ToArray());
                        }
                        headerRow = false;
                    }
                    table.AcceptChanges();
                    dataSet.Tables.Add(table);
                }
                while (reader.NextResult());
            }
            return dataSet;
        }
    }

    public class LoadFromExcel
    {
        /// <summary>
        /// The first sheet of a K-factor table: Nbr, Frequency and a K-factor column whose header
        /// names the units, e.g. "K-Factor (Pulses/gal)".
        /// </summary>
        public DataTable OpenExcel(string path)
        {
            return ExcelImport.ImportExcelXLS(path, true).Tables[0];
        }
    }
}
