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
        private static string Servidor = "localhost";
        private static string BaseDatos = "db_DraveRa";
        public static string InsertaDetallePedido(DetallePedido registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "I");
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
                mensaje = Convert.ToString(cmd.Parameters["@mensaje"].Value);
            }
            catch (SqlException ex)
            {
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
                mensaje = "Registro actualizado correctamente...";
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

        public static string EliminaDetallePedido(DetallePedido registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_DetallePedido", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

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

            try
            {
                SqlDataReader sqlReadEmpleado = cmd.ExecuteReader();
                while (sqlReadEmpleado.Read())
                {
                    DetallePedido registro = new DetallePedido()
                    {
                        idDetallePedido = (int)sqlReadEmpleado["idDetallePedido"],
                        Descripcion = Convert.ToString(sqlReadEmpleado["Descripcion"]).Trim(),
                        Cantidad = Convert.ToString(sqlReadEmpleado["Cantidad"]).Trim(),
                        Total = (int)sqlReadEmpleado["Total"],
                        idPedido = (int)sqlReadEmpleado["idPedido"],

                    };
                    lista.Add(registro);
                }
            }
            catch (Exception ex)
            {
                throw;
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
            cmd.Parameters.AddWithValue("@cCampo", "T");
            cmd.Parameters.AddWithValue("@vBuscar", "");
            try
            {
                SqlDataReader sqlReadGenero = cmd.ExecuteReader();
                if (sqlReadGenero.HasRows)
                {

                    while (sqlReadGenero.Read())
                    {
                        DetallePedido registro = new DetallePedido()
                        {
                            idDetallePedido = sqlReadGenero.GetInt32(0),
                            Descripcion = sqlReadGenero.GetString(1).ToUpper(),
                            Cantidad = sqlReadGenero.GetString(2).ToUpper(),
                            Total = sqlReadGenero.GetInt32(3),
                            idPedido = sqlReadGenero.GetInt32(4)
                        };
                        lista.Add(registro);
                    }
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                con.cerrarConexion();
            }
            return lista;
        }
    }
}
