// Stand-in for System.Data.SqlClient.SqlDataReader: reads the result of a MariaDB procedure through
// MySqlConnector's reader (INT as int, DECIMAL as decimal, BOOLEAN as bool, DATETIME as DateTime).
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader
    {
        private readonly MySqlDataReader reader;

        internal SqlDataReader(MySqlDataReader reader)
        {
            this.reader = reader;
        }

        public bool HasRows
        {
            get { return reader.HasRows; }
        }

        public object this[string name]
        {
            get { return reader[name]; }
        }

        public bool Read()
        {
            return SqlException.Run(reader.Read);
        }

        public int GetInt32(int ordinal)
        {
            return reader.GetInt32(ordinal);
        }

        public string GetString(int ordinal)
        {
            return reader.GetString(ordinal);
        }

        public bool GetBoolean(int ordinal)
        {
            return reader.GetBoolean(ordinal);
        }

        public DateTime GetDateTime(int ordinal)
        {
            return reader.GetDateTime(ordinal);
        }
    }
}
