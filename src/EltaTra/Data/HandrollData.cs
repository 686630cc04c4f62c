/*
 * Stores, changes, searches and lists Handroll records through stored procedures. Insert and
 * delete use sp_iudc_Tab_Handroll with an @modo letter and an output message. Update uses
 * sp_iud_Tab_Handroll with only id, description and price. Search uses sp_b_Tab_Handroll and full
 * listing uses sp_c_Tab_Handroll. Each call opens and closes its own connection through Conexion
 * with the class constants.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class HandrollData
    {
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        // Metodo para registrar un registro
        public static string InsertaHandroll(Handroll registro)
        {
            string qryMensaje;
            // registro de los datos del la Handroll  
            Conexion conn = new Conexion();
            // The connection is opened before the try. If it fails, the exception propagates and
            // cerrarConexion is not called.
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_Handroll", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "I");
            com.Parameters.AddWithValue("@IdHandroll", registro.IdHandroll);
            com.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            com.Parameters.AddWithValue("@Precio", registro.Precio);
            

            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                // A NULL output gives ""; output longer than the declared 50 characters arrives
                // cut to 50.
                qryMensaje = Convert.ToString(com.Parameters["@mensaje"].Value);
            }

            catch (SqlException ex)
            {
                return "Error en el registro : " + ex;
            }
            finally
            {
                conn.cerrarConexion();
            }
            return qryMensaje;

        }

        // Metodo para Actualizar un registro en especifico
        public static string ActualizaHandroll(Handroll registro)
        {
            string qryMensaje;
            // registro de los datos del la Handroll  
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            // Update calls a different procedure from insert and delete and sends neither @modo
            // nor @mensaje. Its result text therefore never comes from the database.
            SqlCommand com = new SqlCommand("sp_iud_Tab_Handroll", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@IdHandroll", registro.IdHandroll);
            com.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            com.Parameters.AddWithValue("@Precio", registro.Precio);

            try
            {
                // On success the method returns a fixed text, and on SqlException it returns the
                // exception text. With no row matching IdHandroll, the result still reads as a
                // success.
                com.ExecuteNonQuery();
                qryMensaje = "Registro actualizado correctamente...";
            }

            catch (SqlException ex)
            {
                return "Error en el registro : " + ex;
            }
            finally
            {
                conn.cerrarConexion();
            }
            return qryMensaje;
        }

        // Metodo para eliminar un registro en especifico
        public static string EliminaHandroll(Handroll registro)
        {
            string qryMensaje;
            // registro de los datos del la Handroll  
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_Handroll", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "D");
            com.Parameters.AddWithValue("@IdHandroll", registro.IdHandroll);
            // Mode D sends an empty description; the id and price still come from the record.
            com.Parameters.AddWithValue("@Descripcion", "");
            com.Parameters.AddWithValue("@Precio", registro.Precio);

            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                // Fixed text, returned whenever ExecuteNonQuery ends without a SqlException.
                qryMensaje = "Registro eliminado...";
            }

            catch (SqlException ex)
            {
                // Returns ex.ToString(), including the stack trace. Other exception types reach
                // the caller once finally has closed the connection.
                return "Error en el registro : " + ex;
            }
            finally
            {
                conn.cerrarConexion();
            }
            return qryMensaje;

        }

        // Metodo para buscar un registro en especifico, retorna una lista de resultados
        public static List<Handroll> ConsultaHandroll(string campo, string registro)
        {
            List<Handroll> resultado = new List<Handroll>();
            // consulta de la Handroll
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_b_Tab_Handroll", cnn);
            com.CommandType = CommandType.StoredProcedure;
            // campo selects the search column and registro the value, both passed unchanged as
            // strings.
            com.Parameters.AddWithValue("@cCampo", campo);
            com.Parameters.AddWithValue("@vBuscar", registro);
            try
            {
                // lee los datos de la consulta y los pasa a resultado.
                SqlDataReader dr = com.ExecuteReader();
                while (dr.Read())
                {
                    // IdHandroll and Precio need non-null int columns, or an InvalidCastException
                    // reaches the caller. Descripcion tolerates NULL through Convert.ToString and
                    // is trimmed.
                    Handroll Hr = new Handroll
                    {
                        IdHandroll = (int) dr["IdHandroll"],
                        Descripcion = Convert.ToString(dr["Descripcion"]).Trim(),
                        Precio = (int) dr["Precio"]
                    };
                    resultado.Add(Hr);
                }
            }
            finally
            {
                conn.cerrarConexion();
            }
            return resultado;
        }

        // Metodo para listar todos los registro en especifico
        public static List<Handroll> ListaHandrolls()
        {
            List<Handroll> resultado = new List<Handroll>();
            // lista Handroll con los registros actuales.
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_c_Tab_Handroll", cnn);
            com.CommandType = CommandType.StoredProcedure;
            try
            {
                // lee los datos del la consulta y los pasa a resultado.
                SqlDataReader dr = com.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Positional reads: columns 0 to 2 must be id, description and price, and
                        // GetString throws on NULL. The description is upper-cased but not
                        // trimmed, unlike in ConsultaHandroll, so " abc " reads as "abc" there and
                        // " ABC " here.
                        Handroll Hr = new Handroll
                        {
                            IdHandroll = dr.GetInt32(0),
                            Descripcion = dr.GetString(1).ToUpper(),
                            Precio = dr.GetInt32(2)
                        };
                        resultado.Add(Hr);
                    }
                }
            }
            finally
            {
                conn.cerrarConexion();
            }
            return resultado;
        }
    }
}
