// Stand-in for Oracle.ManagedDataAccess (Oracle's ADO.NET client), which no registry here serves for net48.
// It holds only the members that DAL calls; no Oracle server can be reached through it, so Open always refuses.
using System;

namespace Oracle.ManagedDataAccess.Client
{
    public class OracleConnection
    {
        public string ConnectionString { get; set; }

        public void Open()
        {
            throw new InvalidOperationException("No Oracle server can be reached through this stand-in of Oracle.ManagedDataAccess.");
        }

        public void Close()
        { }
    }
}
