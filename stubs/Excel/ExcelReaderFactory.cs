// Stand-in for the ExcelDataReader 2.x API (namespace Excel) that DAL was written against; no registry here serves 2.x.
// It holds only what DAL calls and hands the reading on to ExcelDataReader 3.6.0.
using System;
using System.Data;
using System.IO;

namespace Excel
{
    public interface IExcelDataReader : IDisposable
    {
        bool IsFirstRowAsColumnNames { get; set; }

        // A DataTable for each sheet, read from the start on every call.
        DataSet AsDataSet();
    }

    public static class ExcelReaderFactory
    {
        public static IExcelDataReader CreateOpenXmlReader(Stream fileStream)
        {
            return new ExcelReader(ExcelDataReader.ExcelReaderFactory.CreateOpenXmlReader(fileStream));
        }

        public static IExcelDataReader CreateBinaryReader(Stream fileStream)
        {
            return new ExcelReader(ExcelDataReader.ExcelReaderFactory.CreateBinaryReader(fileStream));
        }
    }

    class ExcelReader : IExcelDataReader
    {
        private readonly ExcelDataReader.IExcelDataReader reader;

        public ExcelReader(ExcelDataReader.IExcelDataReader reader)
        {
            this.reader = reader;
        }

        public bool IsFirstRowAsColumnNames { get; set; }

        public DataSet AsDataSet()
        {
            DataSet result = new DataSet();
            reader.Reset();
            do
            {
                DataTable sheet = result.Tables.Add(reader.Name);
                for (int i = 0; i < reader.FieldCount; i++)
                { sheet.Columns.Add(null, typeof(object)); }

                bool header = IsFirstRowAsColumnNames;
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        // 3.6.0's GetValues is not supported: each cell is read on its own.
                        row[i] = reader.GetValue(i);
                        if (header && row[i] != null) { sheet.Columns[i].ColumnName = row[i].ToString(); }
                    }
                    if (!header) { sheet.Rows.Add(row); }
                    header = false;
                }
            } while (reader.NextResult());
            return result;
        }

        public void Dispose()
        {
            reader.Dispose();
        }
    }
}
