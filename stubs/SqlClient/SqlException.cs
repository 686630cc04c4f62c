// Stand-in for System.Data.SqlClient.SqlException: every failure of MariaDB under the SqlClient
// stand-in, a procedure's missing parameter (MySqlConnector's ArgumentException) included, reaches
// the data classes as this exception, so that their catch blocks work as written.
using System;
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlException : Exception
    {
        private SqlException(Exception inner) : base(inner.Message, inner)
        {
        }

        internal static T Run<T>(Func<T> call)
        {
            try
            {
                return call();
            }
            catch (DbException e)
            {
                throw new SqlException(e);
            }
            catch (ArgumentException e)
            {
                throw new SqlException(e);
            }
        }
    }
}
