/*
 * Abstract contract to open a SqlConnection by server and database names, then close it.
 */
using System.Data.SqlClient;

namespace EltaTra.Data
{
    public abstract class AbstractConexion
    {
        public abstract SqlConnection abrirConexion(string servidor, string baseDatos);
        public abstract bool cerrarConexion();
    }
}
