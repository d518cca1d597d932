/*
 * Checks that the .xls and .xlsx copies of the same K-factor sheet load through both Excel
 * readers, once with the first row taken as headers and once without.
 */
using System.IO;
using HitXCommon;
using Xunit;

namespace HitXMaster.Tests
{
    public class ExcelTests
    {
        /// <summary>
        /// Sample sheets are looked up in the Data folder beside the test assembly.
        /// </summary>
        private static string DataFile(string name)
        {
            return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "Data", name);
        }

        [Theory]
        [InlineData("KFactor.xls")]
        [InlineData("KFactor.xlsx")]
        public void OpenExcelReadsKFactorTableWithHeaders(string file)
        {
            var table = new LoadFromExcel().OpenExcel(DataFile(file));

            Assert.Equal("K-Factor (Pulses/gal)", table.Columns[2].ColumnName);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(20.0, System.Convert.ToDouble(table.Rows[1]["Frequency"]));
            Assert.Equal(1001.5, System.Convert.ToDouble(table.Rows[1][2]));
        }

        [Theory]
        [InlineData("KFactor.xls")]
        [InlineData("KFactor.xlsx")]
        public void ImportExcelXlsWithoutHeadersKeepsFirstRowAsData(string file)
        {
            // Passing false keeps the header row as data, so the sheet's two data rows become
            // three rows.
            var dataSet = ExcelImport.ImportExcelXLS(DataFile(file), false);

            Assert.Equal(3, dataSet.Tables[0].Rows.Count);
            Assert.Equal("Nbr", dataSet.Tables[0].Rows[0][0]);
        }
    }
}
