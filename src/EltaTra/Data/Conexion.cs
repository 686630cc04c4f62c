using System.Data.SqlClient;
using System.Web;

namespace EltaTra.Data
{
    public class Conexion : AbstractConexion
    {
        SqlConnection conexionSql;

        public override SqlConnection abrirConexion(string servidor, string baseDatos)
        {
            bool resultado = false;

            string conectarDB = "Data Source = " + servidor + "; " + "Initial Catalog = " + baseDatos + ";" + "Integrated Security = True";            
            conexionSql = new SqlConnection(conectarDB);
            try
            {
                conexionSql.Open();                
                resultado = true;
            }
            catch (SqlException Excepcion)
            {
                throw;
            }

            return conexionSql;
        }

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
