// Stand-in for System.Data.SqlClient.SqlCommand, SqlParameterCollection and SqlParameter: the
// stored procedure runs on MariaDB through MySqlConnector, which binds "@x" to the parameter x.
using System;
using MySqlConnector;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand
    {
        private readonly MySqlCommand command;

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            command = new MySqlCommand(cmdText, connection.Connection);
            Parameters = new SqlParameterCollection(command.Parameters);
        }

        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }

        public SqlParameterCollection Parameters { get; }

        public int ExecuteNonQuery()
        {
            return SqlException.Run(command.ExecuteNonQuery);
        }

        public SqlDataReader ExecuteReader()
        {
            return SqlException.Run(() => new SqlDataReader(command.ExecuteReader()));
        }
    }

    public sealed class SqlParameterCollection
    {
        private readonly MySqlParameterCollection parameters;

        internal SqlParameterCollection(MySqlParameterCollection parameters)
        {
            this.parameters = parameters;
        }

        public SqlParameter this[string parameterName]
        {
            get { return new SqlParameter(parameters[parameterName]); }
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return new SqlParameter(parameters.AddWithValue(parameterName, value));
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            // Unlike SqlClient, which accepts every SqlDbType, this stub maps the type by name
            // into MySqlDbType, so a SqlDbType whose name MySqlDbType lacks makes Enum.Parse throw
            // ArgumentException here.
            var dbType = (MySqlDbType)Enum.Parse(typeof(MySqlDbType), sqlDbType.ToString());
            return new SqlParameter(parameters.Add(parameterName, dbType, size));
        }
    }

    public sealed class SqlParameter
    {
        private readonly MySqlParameter parameter;

        internal SqlParameter(MySqlParameter parameter)
        {
            this.parameter = parameter;
        }

        public ParameterDirection Direction
        {
            get { return parameter.Direction; }
            set { parameter.Direction = value; }
        }

        public object Value
        {
            get { return parameter.Value; }
            set { parameter.Value = value; }
        }
    }
}
