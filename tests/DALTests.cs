/*
 * Tests DAL.Get_Excel_DT on .xlsx and .xls files, on a file over the size limit, on an unreadable
 * file and on a missing one, checking the returned table, the ref error string and that the file
 * is let go afterwards.
 */
using System.IO;
using Xunit;

namespace Juxtapose.Tests
{
    public class DALTests
    {
        private readonly DAL Dal = new DAL();

        [Theory]
        [InlineData("data/fruit.xlsx")]
        [InlineData("data/fruit.xls")]
        public void ReadsTheFirstSheetWithItsHeaderRow(string FileName)
        {
            string errMessage = null;
            System.Data.DataTable sheet = Dal.Get_Excel_DT(FileName, ref errMessage);

            // On success the error comes back as an empty string, not the null it started as.
            Assert.Equal("", errMessage);
            Assert.Equal("Name", sheet.Columns[0].ColumnName);
            Assert.Equal("Qty", sheet.Columns[1].ColumnName);
            Assert.Equal(2, sheet.Rows.Count);
            Assert.Equal("Pear", sheet.Rows[1]["Name"]);
            // A numeric cell comes back as a double, not as text.
            Assert.Equal(5.0, sheet.Rows[1]["Qty"]);
            // FileShare.None throws if DAL still holds the file open, so this checks that reading
            // released it.
            File.Open(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
        }

        [Fact]
        public void RefusesAFileOverFiveMillionBytes()
        {
            string FileName = Path.GetTempFileName() + ".xlsx";
            // 5,000,001 bytes is one over the limit; the file has no valid content, so "size"
            // shows it was refused on size before any parsing.
            using (FileStream big = File.Create(FileName)) { big.SetLength(5000001); }
            try
            {
                string errMessage = null;
                Assert.Equal(0, Dal.Get_Excel_DT(FileName, ref errMessage).Rows.Count);
                Assert.Equal("size", errMessage);
            }
            finally
            {
                File.Delete(FileName);
            }
        }

        [Fact]
        public void ReleasesAFileItCannotRead()
        {
            string FileName = Path.GetTempFileName() + ".xlsx";
            // Plain text under an .xlsx name, which the Excel reader cannot parse.
            File.WriteAllText(FileName, "Name,Qty");
            try
            {
                string errMessage = null;
                Dal.Get_Excel_DT(FileName, ref errMessage);
                Assert.NotEqual("", errMessage);
                File.Open(FileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None).Dispose();
            }
            finally
            {
                File.Delete(FileName);
            }
        }

        [Fact]
        public void GivesTheErrorOfAMissingFile()
        {
            string errMessage = null;
            // A missing file still yields an empty table rather than null, and the message names
            // the file.
            Assert.Equal(0, Dal.Get_Excel_DT("data/missing.xlsx", ref errMessage).Rows.Count);
            Assert.Contains("missing.xlsx", errMessage);
        }
    }
}
