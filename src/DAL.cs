/*
 * Opens database connections for three engines and loads either query results or the first sheet
 * of an Excel file into a DataTable. An engine is chosen by its position in the driver list, so a
 * stored engine number, such as the one read back through JuxWinReg, is an index into that list.
 * GetData looks up a named connection through JuxWinReg, builds the matching connection, runs the
 * query and loads the reader into a table. Errors come back through the ref message string, and
 * the table is then left empty. The TestConnection path builds the same connection objects, opens
 * and closes them, and reports only true or false.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.SqlClient;
using Oracle.ManagedDataAccess.Client;
using Excel;
using System.IO;
namespace Juxtapose
{
    class DAL : IDisposable
    {
        /// <summary>
        /// Order matters here. Positions 0, 1 and 2 are the engine numbers that TestConnection and
        /// GetData compare against, so inserting or reordering entries changes which engine a
        /// stored number selects.
        /// </summary>
        List<string> CnnDriverList = new List<string> {"Microsoft SQL Server","Oracle 11g","Redshift"};


        void IDisposable.Dispose()
        { }

        public List<string> ConnectionList()
        {
            // Hands out the list itself, so a caller that changes it also changes the engine
            // numbering this instance uses.
            return CnnDriverList;
        }

        public bool TestConnection(int Cnntype, string USRServer, string USRInitCatalog, bool USRTrusted, string USRlogin, string USRPass, string USRPort)
        {
            // Cnntype 0 picks SQL Server, 1 picks Oracle and 2 picks Redshift. Any other value,
            // including -1, falls through to false.
            if (Cnntype == CnnDriverList.IndexOf("Microsoft SQL Server"))
            { return TestConnection_MSSQL(USRServer, USRInitCatalog, USRTrusted, USRlogin, USRPass); }
            if (Cnntype == CnnDriverList.IndexOf("Oracle 11g"))
            { return TestConnection_Oracle(USRServer,USRPort,USRlogin,USRPass); }
            if (Cnntype == CnnDriverList.IndexOf("Redshift"))
            { return TestConnection_ODBC_Redshift(USRServer, USRInitCatalog, USRPort, USRlogin, USRPass); }
            return false;
        }

        public DataTable GetData(string strQuery, string CnnName, ref string errMessage)
        {
            DataTable dltable = new DataTable();
            // Cleared first, so an empty string on return means no exception was raised.
            errMessage = "";
            try
            {
                JuxWinReg WinReg = new JuxWinReg();
                WinReg.getConnection(CnnName);
                // int.Parse throws on non-numeric text, and the catch below turns that into
                // errMessage.
                int Cnntype = int.Parse(WinReg.CnnEngine);
                // If the engine number matches no list entry, Cnn stays null and the Open call
                // throws. The catch then reports this through errMessage and returns an empty
                // table.
                DbConnection Cnn = null;
                if (Cnntype == CnnDriverList.IndexOf("Microsoft SQL Server"))
                { Cnn = Connection_MSSQL(WinReg.CnnServer, WinReg.InitialCatalog, WinReg.CnnTrusted, WinReg.CnnUsr, WinReg.CnnPass); }
                if (Cnntype == CnnDriverList.IndexOf("Oracle 11g"))
                { Cnn = Connection_Oracle(WinReg.CnnServer, WinReg.CnnPort, WinReg.CnnUsr, WinReg.CnnPass); }
                if (Cnntype == CnnDriverList.IndexOf("Redshift"))
                { Cnn = Connection_ODBC_Redshift(WinReg.CnnServer, WinReg.InitialCatalog, WinReg.CnnPort, WinReg.CnnUsr, WinReg.CnnPass); }

                // Disposes the connection when the block is left, including when the query throws.
                using (Cnn)
                {
                    Cnn.Open();
                    DbCommand Cmd = Cnn.CreateCommand();
                    Cmd.CommandText = strQuery;
                    // Load reads the whole reader, so the table is filled before the connection is
                    // disposed.
                    dltable.Load(Cmd.ExecuteReader());
                }
            }
            catch (Exception ex)
            {
                errMessage = ex.Message;
            }
            return dltable;
        }



        /// <summary>
        /// Opens a connection and closes it at once. Any exception, such as bad credentials, an
        /// unreachable server or bad arguments, yields false with no message.
        /// </summary>
        private bool TestConnection_MSSQL(string USRServer, string USRInitCatalog, bool USRTrusted, string USRlogin, string USRPass)
        {
            try
            {
                SqlConnection Cnn = Connection_MSSQL(USRServer, USRInitCatalog, USRTrusted, USRlogin, USRPass);
                Cnn.Open();
                Cnn.Close();
                return true;
            }
            catch 
            {
                return false;
            }
        }

        /// <summary>
        /// With USRTrusted set, Windows authentication is used and USRlogin and USRPass are left
        /// out of the string. Otherwise both are written as SQL login credentials.
        /// </summary>
        private SqlConnection Connection_MSSQL(string USRServer, string USRInitCatalog, bool USRTrusted, string USRlogin, string USRPass)
        {
            SqlConnection Cnn = new SqlConnection();
            SqlConnectionStringBuilder SQLBuilder = new SqlConnectionStringBuilder();
            SQLBuilder.DataSource = USRServer;
            SQLBuilder.InitialCatalog = USRInitCatalog;
            SQLBuilder.IntegratedSecurity = USRTrusted;
          
            if (!USRTrusted)
            {
                SQLBuilder.UserID = USRlogin;
                SQLBuilder.Password = USRPass;
            }

            // The builder quotes values, so a password that contains a semicolon stays a single
            // value.
            Cnn.ConnectionString = SQLBuilder.ConnectionString;
            return Cnn;
        }

        private bool TestConnection_Oracle(string USRServer, string USRPort, string USRlogin, string USRPass)
        {
            try
            {
                OracleConnection Cnn = Connection_Oracle(USRServer, USRPort, USRlogin, USRPass);
                Cnn.Open();
                Cnn.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private OracleConnection Connection_Oracle(string USRServer, string USRPort, string USRlogin, string USRPass)
        {
            OracleConnection Cnn = new OracleConnection();
            // The data source is the server and port joined by a colon. For example, server dbhost
            // and port 1521 give "data source=dbhost:1521".
            Cnn.ConnectionString = "user id=" + USRlogin + ";password=" + USRPass + ";data source=" + USRServer + ":" + USRPort;
            return Cnn;
        }

        private bool TestConnection_ODBC_Redshift(string USRServer, string USRInitCatalog, string USRPort, string USRlogin, string USRPass)
        {
            try
            {
                OdbcConnection Cnn = Connection_ODBC_Redshift(USRServer, USRInitCatalog, USRPort, USRlogin, USRPass);
                Cnn.Open();
                Cnn.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private OdbcConnection Connection_ODBC_Redshift(string USRServer, string USRInitCatalog, string USRPort, string USRlogin, string USRPass)
        {
            OdbcConnection Cnn = new OdbcConnection();
            // Doubled braces produce a literal {Amazon Redshift (x64)} driver name. Placeholders
            // follow the argument order, so {4} is the port even though the port is the third
            // parameter. SSL is required, and MaxVarchar is set to 1000.
            Cnn.ConnectionString = string.Format("Driver={{Amazon Redshift (x64)}};"+
                              "Server={0};"+
                              "Database={1};"+
                              "UID={2};"+
                              "PWD={3};"+
                              "Port={4};"+
                              "SSL=true;"+
                              "Sslmode=Require;"+
                              "MaxVarchar=1000;"+
                              "UseUnicode=1", USRServer,USRInitCatalog,USRlogin,USRPass,USRPort);
            return Cnn;
        }


        /// <summary>
        /// Files over 5,000,000 bytes are refused: jxtErrorMessage is set to "size" and an empty
        /// table is returned. Any other failure puts the exception text in jxtErrorMessage.
        /// </summary>
        public DataTable Get_Excel_DT(string FileName, ref string jxtErrorMessage)
        {
            DataTable dltable=new DataTable();
            jxtErrorMessage = "";
            try
            {
                FileInfo NewFile = new FileInfo(FileName);

                if (NewFile.Length > 5000000)
                {
                    jxtErrorMessage = "size";
                    return dltable;
                }
                
                IExcelDataReader excelReader;
                using (FileStream stream = File.Open(FileName, FileMode.Open, FileAccess.Read))
                {
                    // Only the last character decides the format. "book.xlsx" ends in x and gets
                    // the Open XML reader, while "book.xls" or any other ending gets the binary
                    // reader.
                    if (FileName.Substring(FileName.Length - 1, 1).ToLower() == "x")
                    { excelReader = ExcelReaderFactory.CreateOpenXmlReader(stream); }
                    else
                    { excelReader = ExcelReaderFactory.CreateBinaryReader(stream); }

                    using (excelReader)
                    {
                        //3. DataSet - The result of each spreadsheet will be created in the result.Tables
                        excelReader.IsFirstRowAsColumnNames = true;
                        excelReader.AsDataSet();
                        // Only the first worksheet is returned, with its first row used as column
                        // names. Any other sheets are dropped.
                        dltable = excelReader.AsDataSet().Tables[0];
                    }
                }
            }
            catch(Exception ex)
            {
                jxtErrorMessage = ex.Message;
            }
            return dltable;
        }

    }
}
