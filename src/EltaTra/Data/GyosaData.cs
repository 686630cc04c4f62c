/*
 * Stores, changes, searches and lists Gyosa records through stored procedures: sp_iudc_Tab_Gyosas
 * handles insert, update and delete, chosen by the @modo letter; sp_b_Tab_Gyosas searches by a
 * field the caller picks; and sp_c_Tab_Gyosas lists every row. Each method opens and closes its
 * own connection through Conexion. Write methods turn a SqlException into a returned text, while
 * read methods let exceptions propagate. Insert returns the procedure's @mensaje, while update and
 * delete return fixed texts on success.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class GyosaData
    {
        /// <summary>
        /// Connection target handed to abrirConexion. This class keeps its own copy of these
        /// values, separate from the other data classes.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        // Metodo para registrar un registro
        public static string InsertaGyosa(Gyosa registro)
        {
            string qryMensaje;
            // registro de los datos del la Gyosa  
            Conexion conn = new Conexion();
            // The connection is opened outside the try. If opening fails, the exception propagates
            // and cerrarConexion is never reached.
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_Gyosas", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "I");
            com.Parameters.AddWithValue("@IdGyosa", registro.IdGyosa);
            com.Parameters.AddWithValue("@DescripcionGyosa", registro.DescripcionGyosa);
            com.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            com.Parameters.AddWithValue("@Precio", registro.Precio);
            com.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            

            // The procedure's result text, at most 50 characters. A NULL value becomes an empty
            // string after Convert.ToString.
            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                qryMensaje = Convert.ToString(com.Parameters["@mensaje"].Value);
            }

            catch (SqlException ex)
            {
                // Returns ex.ToString(), meaning the message plus the stack trace. Exceptions that
                // are not SqlException are not caught.
                return "Error en el registro : " + ex;
            }
            finally
            {
                conn.cerrarConexion();
            }
            return qryMensaje;

        }

        // Metodo para Actualizar un registro en especifico
        public static string ActualizaGyosa(Gyosa registro)
        {
            string qryMensaje;
            // registro de los datos del la Gyosa  
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_Gyosas", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "U");
            com.Parameters.AddWithValue("@IdGyosa", registro.IdGyosa);
            com.Parameters.AddWithValue("@DescripcionGyosa", registro.DescripcionGyosa);
            com.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            com.Parameters.AddWithValue("@Precio", registro.Precio);
            com.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                // Fixed text, returned whenever the call ends without a SqlException.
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
        public static string EliminaGyosa(Gyosa registro)
        {
            string qryMensaje;
            // registro de los datos del la Gyosa  
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_Gyosas", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "D");
            com.Parameters.AddWithValue("@IdGyosa", registro.IdGyosa);
            // The description is replaced by "Delete" for mode D. Prices and quantity are still
            // sent from the record.
            com.Parameters.AddWithValue("@DescripcionGyosa", "Delete");
            com.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            com.Parameters.AddWithValue("@Precio", registro.Precio);
            com.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                qryMensaje = "Registro eliminado...";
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

        // Metodo para buscar un registro en especifico, retorna una lista de resultados
        public static List<Gyosa> ConsultaGyosa(string campo, string registro)
        {
            List<Gyosa> resultado = new List<Gyosa>();
            // consulta de la Gyosa
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_b_Tab_Gyosas", cnn);
            com.CommandType = CommandType.StoredProcedure;
            // campo selects the column the procedure searches and registro is the value to look
            // for. Both are strings passed on unchanged; sp_b_Tab_Gyosas gives them their meaning.
            com.Parameters.AddWithValue("@cCampo", campo);
            com.Parameters.AddWithValue("@vBuscar", registro);
            try
            {
                // lee los datos de la consulta y los pasa a resultado.
                SqlDataReader dr = com.ExecuteReader();
                while (dr.Read())
                {
                    // Columns are read by name. The three numeric casts need non-null int columns,
                    // or an InvalidCastException reaches the caller. The description goes through
                    // Convert.ToString, so NULL becomes "" instead of throwing, and is then
                    // trimmed.
                    Gyosa Gy = new Gyosa
                    {
                        IdGyosa = (int) dr["IdGyosa"],
                        DescripcionGyosa = Convert.ToString(dr["DescripcionGyosa"]).Trim(),
                        PrecioUnitario = (int)dr["PrecioUnitario"],
                        Precio = (int) dr["Precio"],
                        Cantidad = (int) dr["Cantidad"]
                    };
                    resultado.Add(Gy);
                }
            }
            finally
            {
                conn.cerrarConexion();
            }
            return resultado;
        }

        // Metodo para listar todos los registro en especifico
        public static List<Gyosa> ListaGyosas()
        {
            List<Gyosa> resultado = new List<Gyosa>();
            // lista Gyosa con los registros actuales.
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_c_Tab_Gyosas", cnn);
            com.CommandType = CommandType.StoredProcedure;
            try
            {
                // lee los datos del la consulta y los pasa a resultado.
                SqlDataReader dr = com.ExecuteReader();

                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        // Columns are read by position, so sp_c_Tab_Gyosas must return id,
                        // description, unit price, price and quantity in that order, and GetString
                        // throws on NULL. Here the description is upper-cased with the current
                        // culture but not trimmed, whereas ConsultaGyosa trims and keeps the case.
                        // A stored " abc " therefore reads as "abc" there and " ABC " here.
                        Gyosa Gy = new Gyosa
                        {
                            IdGyosa = dr.GetInt32(0),
                            DescripcionGyosa = dr.GetString(1).ToUpper(),
                            PrecioUnitario = dr.GetInt32(2),
                            Precio = dr.GetInt32(3),
                            Cantidad = dr.GetInt32(4)
                        };
                        resultado.Add(Gy);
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
