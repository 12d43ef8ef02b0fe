// Stand-in for Oracle.ManagedDataAccess (Oracle's ADO.NET client), which no registry here serves for net48.
// Like the real class it is a DbConnection; no Oracle server can be reached through it, so Open always refuses
// and nothing reaches the members that DbConnection makes it write beside ConnectionString, Open and Close.
using System;
using System.Data;
using System.Data.Common;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleConnection : DbConnection
    {
        public override string ConnectionString { get; set; }

        public override void Open()
        {
            throw new InvalidOperationException("No Oracle server can be reached through this stand-in of Oracle.ManagedDataAccess.");
        }

        public override void Close()
        { }

        /// <summary>
        /// State is always Closed here, unlike the real class, whose state follows Open and Close.
        /// </summary>
        public override ConnectionState State { get { return ConnectionState.Closed; } }
        public override string Database { get { throw new NotSupportedException(); } }
        public override string DataSource { get { throw new NotSupportedException(); } }
        public override string ServerVersion { get { throw new NotSupportedException(); } }
        public override void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { throw new NotSupportedException(); }
        protected override DbCommand CreateDbCommand() { throw new NotSupportedException(); }
    }
}
