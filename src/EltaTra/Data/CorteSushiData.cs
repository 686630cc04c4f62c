/*
 * Maintains sushi-cut rows through stored procedures; each call opens its own Conexion to the
 * fixed local database and closes it in finally. Insert goes through a mode-based procedure and
 * returns its @mensaje output, while update and delete call a second procedure with no mode or
 * output and return fixed texts. A SqlException in any write becomes the returned string; the two
 * reads map rows to CorteSushi lists and let exceptions reach the caller.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace EltaTra.Data
{
    public class CorteSushiData
    {
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaCorteSushi(CorteSushi registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirDB = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_CortesSushi", abrirDB);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "I");
            procedimiento.Parameters.AddWithValue("@IdCortesSushi", registro.IdCortesSushi);
            procedimiento.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            procedimiento.Parameters.AddWithValue("@Precio", registro.Precio);
            procedimiento.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            procedimiento.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                procedimiento.ExecuteNonQuery();
                mensaje = Convert.ToString(procedimiento.Parameters["@mensaje"].Value);
            }
            catch (SqlException error)
            {
                // The finally block closes the connection before this error text, which contains
                // the exception's full ToString, reaches the caller.
                return ("Error en el registro : " + error);
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return mensaje;
        }

        /// <summary>
        /// Sends the four fields to the update/delete procedure and returns a fixed success text
        /// unless a SqlException occurs; the affected-row count from ExecuteNonQuery is not
        /// checked.
        /// </summary>
        public static string ActualizaCorteSushi(CorteSushi registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirBD = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iud_Tab_CortesSushi", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@IdCortesSushi", registro.IdCortesSushi);
            procedimiento.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            procedimiento.Parameters.AddWithValue("@Precio", registro.Precio);

            try
            {
                procedimiento.ExecuteNonQuery();
                mensaje = "Registro actualizado correctamente...";
            }
            catch (SqlException error)
            {
                mensaje = ("Error en el registro : " + error);
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return mensaje;
        }
        public static string EliminaCorteSushi(CorteSushi registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirDB = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iud_Tab_CortesSushi", abrirDB);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@IdCortesSushi", registro.IdCortesSushi);
            procedimiento.Parameters.AddWithValue("@Descripcion", "Delete");            
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            procedimiento.Parameters.AddWithValue("@Precio", registro.Precio);

            try
            {
                procedimiento.ExecuteNonQuery();
                mensaje = "Registro eliminado...";
            }
            catch (SqlException error)
            {
                mensaje = ("Error en el registro : " + error);
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return mensaje;
        }

        /// <summary>
        /// campo and buscar are forwarded as the field code and the search text. Descripcion is
        /// trimmed, and a NULL value becomes empty through Convert.ToString, but the int casts
        /// throw on NULL or non-int columns. With no catch, such errors and any SqlException reach
        /// the caller after the connection is closed.
        /// </summary>
        public static List<CorteSushi> ConsultaCorteSushi(string campo, string buscar)
        {
            List<CorteSushi> listaRegistros = new List<CorteSushi>();
            Conexion bD = new Conexion();
            SqlConnection abrirBD = bD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_b_Tab_CortesSushi", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@cCampo", campo);
            procedimiento.Parameters.AddWithValue("@vBuscar", buscar);
            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();

                while (registros.Read())
                {
                    CorteSushi corteSushi = new CorteSushi();

                    corteSushi.IdCortesSushi = ((int)registros["IdCortesSushi"]);
                    corteSushi.Descripcion = Convert.ToString(registros["Descripcion"]).Trim();
                    corteSushi.Cantidad = ((int)registros["Cantidad"]);
                    corteSushi.Precio = ((int)registros["Precio"]);

                    listaRegistros.Add(corteSushi);
                }
            }
            finally
            {
                bD.cerrarConexion();
            }

            return listaRegistros;
        }

        /// <summary>
        /// Relies on column order: ordinal 0 is the id, 1 the description, 2 the quantity and 3 the
        /// price, so any change in the procedure's select order would fill the wrong properties or
        /// throw. Descriptions are uppercased, and an empty result returns an empty list.
        /// </summary>
        public static List<CorteSushi> ListaCortesSushi()
        {
            List<CorteSushi> listaRegistros = new List<CorteSushi>();
            Conexion baseD = new Conexion();
            SqlConnection abrirBase = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_c_Tab_CortesSushi", abrirBase);
            procedimiento.CommandType = CommandType.StoredProcedure;

            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();
                {
                    if (registros.HasRows)
                    {
                        while (registros.Read())
                        {
                            CorteSushi corteSushi = new CorteSushi();

                            // GetInt32 and GetString throw on NULL, so every column in the listing
                            // must be populated.
                            corteSushi.IdCortesSushi = registros.GetInt32(0);
                            corteSushi.Descripcion = registros.GetString(1).ToUpper();
                            corteSushi.Cantidad = registros.GetInt32(2);
                            corteSushi.Precio = registros.GetInt32(3);

                            listaRegistros.Add(corteSushi);
                        }
                    }
                }
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return listaRegistros;
        }
    }
}
