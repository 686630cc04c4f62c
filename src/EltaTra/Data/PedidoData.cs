/*
 * Writes and reads Pedido rows through SQL Server stored procedures. Every method builds a new
 * Conexion, opens it against the Servidor and BaseDatos constants, runs one procedure and closes
 * the connection in a finally block, so nothing survives between calls and the methods can run in
 * any order. The three writes share one procedure, differ only in the @modo letter, and turn a
 * SqlException into returned text. The two reads share one search procedure and build a Pedido per
 * row, one by column name and one by column position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class PedidoData
    {
        /// <summary>
        /// Server and database used by every method in this class; changing them redirects all
        /// calls at once.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaPedido(Pedido registro)
        {
            string cMensaje;
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Pedido", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            // All three write methods call the same procedure with the same four inputs; @modo is
            // the only value that differs.
            sqlComando.Parameters.AddWithValue("@modo", "I");
            sqlComando.Parameters.AddWithValue("@IdPedido", registro.idPedido);
            sqlComando.Parameters.AddWithValue("@FechaPedido", registro.fechaPedido);
            sqlComando.Parameters.AddWithValue("@TotalPedido", registro.totalPedido);

            // Output parameters need an explicit type and size, so this one is added with Add
            // rather than AddWithValue, as VarChar of length 50.
            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output; //para que la capa de data devuelva un mensaje a la API

            try
            {
                sqlComando.ExecuteNonQuery();
                // The output value is only filled in once ExecuteNonQuery has finished, which is
                // why it is read here and not earlier.
                cMensaje = Convert.ToString(sqlComando.Parameters["@mensaje"].Value);
            }
            catch (SqlException error)
            {
                // Returning from the catch still runs the finally block, so the connection is
                // closed on this path too.
                return "Error en el registro : " + error;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return cMensaje;
        }
        public static string ActualizaPedido(Pedido registro)
        {
            string cMensaje;
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Pedido", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            sqlComando.Parameters.AddWithValue("@modo", "U");
            sqlComando.Parameters.AddWithValue("@IdPedido", registro.idPedido);
            sqlComando.Parameters.AddWithValue("@FechaPedido", registro.fechaPedido);
            sqlComando.Parameters.AddWithValue("@TotalPedido", registro.totalPedido);

            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output; //para que la capa de data devuelva un mensaje a la API

            try
            {
                sqlComando.ExecuteNonQuery();
                cMensaje = "Registro actualizado correctamente...";
            }
            catch (SqlException error)
            {
                cMensaje = "Error en el registro : " + error;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return cMensaje;
        }
        /// <summary>
        /// Sends every field, not only idPedido, so the parameter set matches the other modes of
        /// the shared procedure.
        /// </summary>
        public static string EliminaPedido(Pedido registro)
        {
            string cMensaje;
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Pedido", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            sqlComando.Parameters.AddWithValue("@modo", "D");
            sqlComando.Parameters.AddWithValue("@IdPedido", registro.idPedido);
            sqlComando.Parameters.AddWithValue("@FechaPedido", registro.fechaPedido);
            sqlComando.Parameters.AddWithValue("@TotalPedido", registro.totalPedido);

            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output; //para que la capa de data devuelva un mensaje a la API

            try
            {
                sqlComando.ExecuteNonQuery();
                cMensaje = "Registro eliminado...";
            }
            catch (SqlException error)
            {
                cMensaje = "Error en el registro : " + error;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return cMensaje;
        }

        public static List<Pedido> ConsultaPedido(string campo, string texto)
        {
            List<Pedido> listaPedidos = new List<Pedido>();
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_b_Tab_Pedido", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;
            sqlComando.Parameters.AddWithValue("@cCampo", campo);
            sqlComando.Parameters.AddWithValue("@vBuscar", texto);
            try
            {

                SqlDataReader registros = sqlComando.ExecuteReader();
                // The (int) casts need idPedido and TotalPedido to hold non-null integers, and
                // Convert.ToDateTime throws on DBNull, so any such row ends the whole read with an
                // InvalidCastException.
                while (registros.Read())
                {
                    //Mapeo al ADO.NET 
                    Pedido pedido = new Pedido()
                    {
                        idPedido = (int)registros["idPedido"],
                        fechaPedido = Convert.ToDateTime(registros["fechaPedido"]),
                        totalPedido = (int)registros["TotalPedido"]
                    };
                    //Se agrega el registo del mapeo a una lista
                    listaPedidos.Add(pedido);
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return listaPedidos;
        }

        /// <summary>
        /// Same procedure and parameters as ConsultaPedido, but columns are read by position, so
        /// the result set must return id, date and total in that order as int, datetime and int.
        /// </summary>
        public static List<Pedido> ListaPedidos(string campo, string registro)
        {
            List<Pedido> listaPedidos = new List<Pedido>();
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_b_Tab_Pedido", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;
            sqlComando.Parameters.AddWithValue("@cCampo", campo);
            sqlComando.Parameters.AddWithValue("@vBuscar", registro);
            try
            {
                SqlDataReader registros = sqlComando.ExecuteReader();
                // With no rows the loop is skipped and an empty list is returned.
                if (registros.HasRows)
                {
                    while (registros.Read())
                    {
                        //Mapeo al ADO.NET 
                        Pedido pedido = new Pedido()
                        {
                            idPedido = registros.GetInt32(0),
                            fechaPedido = registros.GetDateTime(1),
                            totalPedido = registros.GetInt32(2)
                        };
                        //Se agrega el registo del mapeo a una lista
                        listaPedidos.Add(pedido);
                    }
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return listaPedidos;
        }

    }
}
