/*
 * Opens and closes one SQL Server connection per instance using Windows integrated authentication.
 * abrirConexion stores the connection in a field that cerrarConexion later closes and disposes, so
 * a close must follow an open on the same instance.
 */
using System.Data.SqlClient;
using System.Web;

namespace EltaTra.Data
{
    public class Conexion : AbstractConexion
    {
        SqlConnection conexionSql;

        public override SqlConnection abrirConexion(string servidor, string baseDatos)
        {
            string conectarDB = "Data Source = " + servidor + "; " + "Initial Catalog = " + baseDatos + ";" + "Integrated Security = True";            
            conexionSql = new SqlConnection(conectarDB);
            conexionSql.Open();

            return conexionSql;
        }

        /// <summary>
        /// Returns false only when Close throws a SqlException, which is swallowed here.
        /// </summary>
        public override bool cerrarConexion()
        {
            bool resultado = false;
            try
            {
                conexionSql.Close();
                resultado = true;
                conexionSql.Dispose();
            }
            catch (SqlException excepcion)
            {
                excepcion.ToString();
            }

            return resultado;
        }



    }
}
