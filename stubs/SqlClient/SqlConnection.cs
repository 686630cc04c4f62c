// Stand-in for System.Data.SqlClient.SqlConnection: SQL Server can't be had here, so the connection
// goes to MariaDB through MySqlConnector. Initial Catalog names the database; Data Source=localhost
// with Integrated Security=True means MariaDB's local socket as the current OS user.
using System;
using System.Data.Common;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly MySqlConnection Connection;

        public SqlConnection(string connectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = connectionString };
            var target = new MySqlConnectionStringBuilder { Database = (string)source["Initial Catalog"] };
            if ((string)source["Data Source"] == "localhost" && Convert.ToBoolean(source["Integrated Security"]))
            {
                target.ConnectionProtocol = MySqlConnectionProtocol.UnixSocket;
                target.Server = "/run/mysqld/mysqld.sock";
                target.UserID = Environment.UserName;
            }
            else
            {
                target.Server = (string)source["Data Source"];
            }
            Connection = new MySqlConnection(target.ConnectionString);
        }

        public void Open()
        {
            SqlException.Run(() => { Connection.Open(); return 0; });
        }

        public void Close()
        {
            Connection.Close();
        }

        public void Dispose()
        {
            Connection.Dispose();
        }
    }
}
