/*
 * Exercises DAL's engine list, TestConnection and GetData against a PostgreSQL server on the port
 * in JUXTAPOSE_PG_PORT, using engine 2, Redshift, to reach it. Another test saves a connection
 * with engine 1 and checks that GetData routes it to the Oracle client, whose Open refuses.
 * Connections that GetData uses are written to the registry through JuxWinReg and deleted in
 * finally.
 */
using System;
using System.Data;
using Xunit;

namespace Juxtapose.Tests
{
    // Against the local PostgreSQL that tests/run starts and reaches through the Redshift driver's name.
    public class RedshiftTests
    {
        private readonly DAL Dal = new DAL();
        private readonly string Port = Environment.GetEnvironmentVariable("JUXTAPOSE_PG_PORT");

        [Fact]
        public void NamesTheThreeEngines()
        {
            // The order matters: engines 1 and 2 are used by their positions in this list.
            Assert.Equal(new[] { "Microsoft SQL Server", "Oracle 11g", "Redshift" }, Dal.ConnectionList());
        }

        [Fact]
        public void TestConnectionReachesRedshiftWithTheRightPasswordOnly()
        {
            // Arguments are engine, server, database, trusted flag, user, password and port;
            // failures come back as false, not as exceptions.
            Assert.True(Dal.TestConnection(2, "localhost", "juxtapose", false, "juxtapose", "s3cret", Port));
            Assert.False(Dal.TestConnection(2, "localhost", "juxtapose", false, "juxtapose", "wrong", Port));
            // Engine -1, the value getConnection leaves for an unknown connection, fails even with
            // the right credentials.
            Assert.False(Dal.TestConnection(-1, "localhost", "juxtapose", false, "juxtapose", "s3cret", Port));
        }

        [Fact]
        public void GetDataReturnsTheQuerysRowsOrItsError()
        {
            JuxWinReg WinReg = new JuxWinReg();
            // GetData takes a connection by name and reads its settings from the registry, so they
            // are saved first; no trusted setting is written.
            WinReg.SaveCnnSetting("jxt test redshift", JuxWinReg.CnnSettings.server, "localhost");
            WinReg.SaveCnnSetting("jxt test redshift", JuxWinReg.CnnSettings.initialCatalog, "juxtapose");
            WinReg.SaveCnnSetting("jxt test redshift", JuxWinReg.CnnSettings.engine, "2");
            WinReg.SaveCnnSetting("jxt test redshift", JuxWinReg.CnnSettings.usr, "juxtapose");
            // "s3cret", encrypted once with JxtEncryption's built-in pass phrase.
            WinReg.SaveCnnSetting("jxt test redshift", JuxWinReg.CnnSettings.pass, "iIpvmsO5/zFGniuabkoXjA==");
            WinReg.SaveCnnSetting("jxt test redshift", JuxWinReg.CnnSettings.port, Port);
            try
            {
                string errMessage = null;
                // The column names come from the query's aliases, and the union gives two rows in
                // order.
                DataTable rows = Dal.GetData("select 1 as id, 'apple' as name union all select 2, 'pear'", "jxt test redshift", ref errMessage);
                Assert.Equal("", errMessage);
                Assert.Equal("id", rows.Columns[0].ColumnName);
                Assert.Equal("name", rows.Columns[1].ColumnName);
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal("pear", rows.Rows[1]["name"]);

                // The same error string is reused; on failure GetData returns an empty table and
                // puts the server's message, which names the table, into it.
                rows = Dal.GetData("select * from no_such_table", "jxt test redshift", ref errMessage);
                Assert.Equal(0, rows.Rows.Count);
                Assert.Contains("no_such_table", errMessage);
            }
            finally
            {
                WinReg.deleteConnection("jxt test redshift");
            }
        }

        [Fact]
        public void GetDataSendsAnOracleConnectionToOraclesClient()
        {
            JuxWinReg WinReg = new JuxWinReg();
            // Only the engine is saved, which is enough to pick the Oracle client before any
            // server setting is needed.
            WinReg.SaveCnnSetting("jxt test oracle", JuxWinReg.CnnSettings.engine, "1");
            try
            {
                string errMessage = null;
                // The exception from Open becomes the error message, and an empty table is
                // returned.
                Assert.Equal(0, Dal.GetData("select 1 from dual", "jxt test oracle", ref errMessage).Rows.Count);
                Assert.Contains("No Oracle server", errMessage);
            }
            finally
            {
                WinReg.deleteConnection("jxt test oracle");
            }
        }
    }
}
