/*
 * Static data-access methods for order-detail rows (DetallePedido). Each method builds its own
 * Conexion and SqlCommand against the server and database named by the two static fields. Insert,
 * update and delete all call sp_iudc_Tab_DetallePedido and differ only in the @modo value they
 * send. They turn a SqlException into a returned status string instead of throwing it. The two
 * read methods call sp_b_Tab_DetallePedido with a field code and a search text, and map each row
 * into a DetallePedido. Every method calls cerrarConexion in a finally block, so that call happens
 * whether the command succeeds or throws.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class DetallePedidoData
    {
        /// <summary>
        /// Server and database names shared by every method here. Each call passes them to
        /// abrirConexion, so changing them redirects every read and write of this class.
        /// </summary>
        private static string Servidor = "localhost";
        private static string BaseDatos = "db_DraveRa";
        public static string InsertaDetallePedido(DetallePedido registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            // Mode "I" sends every field of the record, including idDetallePedido as the caller
            // set it. The returned text comes from the procedure's @mensaje output, so its wording
            // is decided on the database side.
            cmd.Parameters.AddWithValue("@modo", "I");
            cmd.Parameters.AddWithValue("@IdDetallePedido", registro.idDetallePedido);
            cmd.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            cmd.Parameters.AddWithValue("@Total", registro.Total);
            cmd.Parameters.AddWithValue("@idPedido", registro.idPedido);
            // The output is declared as a 50-character VarChar, so longer text written by the
            // procedure comes back cut to 50 characters.
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
                // Output parameters hold their values only after ExecuteNonQuery returns, so this
                // read must follow the call. A DBNull output converts to an empty string.
                mensaje = Convert.ToString(cmd.Parameters["@mensaje"].Value);
            }
            catch (SqlException ex)
            {
                // On a SqlException the method returns at once with the exception's full ToString
                // text, stack trace included. The finally block still runs before the return
                // completes.
                return "Error en el registro : " + ex;
            }
            finally
            {
                con.cerrarConexion();
            }
            return mensaje;
        }

        public static string ActualizaDetallePedido(DetallePedido registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            // Update sends the same parameter list as insert, with mode "U".
            cmd.Parameters.AddWithValue("@modo", "U");
            cmd.Parameters.AddWithValue("@IdDetallePedido", registro.idDetallePedido);
            cmd.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            cmd.Parameters.AddWithValue("@Total", registro.Total);
            cmd.Parameters.AddWithValue("@idPedido", registro.idPedido);
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
                // Success is reported with a fixed text, whatever the procedure writes to
                // @mensaje.
                mensaje = "Registro actualizado correctamente...";
            }
            catch (SqlException ex)
            {
                // Here the error text is stored and returned after the finally block, unlike
                // insert's early return; the caller gets the same kind of string either way.
                mensaje = "Error en el registro : " + ex;
            }
            finally
            {
                con.cerrarConexion();
            }
            return mensaje;
        }

        public static string EliminaDetallePedido(DetallePedido registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            // Delete uses mode "D" and still sends every field of the record, with its real
            // values, to the shared procedure.
            cmd.Parameters.AddWithValue("@modo", "D");
            cmd.Parameters.AddWithValue("@IdDetallePedido", registro.idDetallePedido);
            cmd.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            cmd.Parameters.AddWithValue("@Total", registro.Total);
            cmd.Parameters.AddWithValue("@idPedido", registro.idPedido);
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
                mensaje = "Registro eliminado...";
            }
            catch (SqlException ex)
            {
                mensaje = "Error en el registro : " + ex;
            }
            finally
            {
                con.cerrarConexion();
            }
            return mensaje;
        }

        public static List<DetallePedido> ConsultaDetallePedido(string campo, string texto)
        {
            List<DetallePedido> lista = new List<DetallePedido>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_b_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@cCampo", campo);
            cmd.Parameters.AddWithValue("@vBuscar", texto);

            // There is no catch here: a SqlException or a cast failure reaches the caller once the
            // finally block has run.
            try
            {
                SqlDataReader sqlReadDetallePedido = cmd.ExecuteReader();
                while (sqlReadDetallePedido.Read())
                {
                    // The (int) casts unbox directly, so a NULL (DBNull) or a non-int column
                    // throws InvalidCastException. Text columns go through Convert.ToString and
                    // Trim, so NULL becomes an empty string. Cantidad is kept as a string.
                    DetallePedido registro = new DetallePedido()
                    {
                        idDetallePedido = (int)sqlReadDetallePedido["idDetallePedido"],
                        Descripcion = Convert.ToString(sqlReadDetallePedido["Descripcion"]).Trim(),
                        Cantidad = Convert.ToString(sqlReadDetallePedido["Cantidad"]).Trim(),
                        Total = (int)sqlReadDetallePedido["Total"],
                        idPedido = (int)sqlReadDetallePedido["idPedido"],

                    };
                    lista.Add(registro);
                }
            }
            finally
            {
                con.cerrarConexion();
            }
            return lista;
        }

        public static List<DetallePedido> ListaDetallePedido()
        {
            List<DetallePedido> lista = new List<DetallePedido>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_b_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            // Field code "T" with an empty search text asks the same search procedure for its full
            // listing. What that pair selects is left to the procedure.
            cmd.Parameters.AddWithValue("@cCampo", "T");
            cmd.Parameters.AddWithValue("@vBuscar", "");
            try
            {
                SqlDataReader sqlReadDetallePedido = cmd.ExecuteReader();
                // With no rows, the HasRows check skips the loop and the empty list is returned.
                if (sqlReadDetallePedido.HasRows)
                {

                    while (sqlReadDetallePedido.Read())
                    {
                        // Columns are read by position 0 to 4, so the procedure's column order
                        // must match. GetString throws on NULL. Text is upper-cased rather than
                        // trimmed, so " pan " comes back as " PAN ".
                        DetallePedido registro = new DetallePedido()
                        {
                            idDetallePedido = sqlReadDetallePedido.GetInt32(0),
                            Descripcion = sqlReadDetallePedido.GetString(1).ToUpper(),
                            Cantidad = sqlReadDetallePedido.GetString(2).ToUpper(),
                            Total = sqlReadDetallePedido.GetInt32(3),
                            idPedido = sqlReadDetallePedido.GetInt32(4)
                        };
                        lista.Add(registro);
                    }
                }
            }
            finally
            {
                // Runs even when ExecuteReader or a Get call throws, so the exception reaches the
                // caller after cerrarConexion.
                con.cerrarConexion();
            }
            return lista;
        }
    }
}
