/*
 * Maps EnvolturaIngrediente records to and from SQL Server stored procedures. Insert, update,
 * delete and the mode "C" lookup all go through sp_iudc_Tab_EnvolturaIngredientes, and the @modo
 * letter selects the action; search and full listing each use their own procedure. Every method
 * opens its own connection through Conexion with the class constants, builds and runs the command,
 * and closes the connection in finally, so calls share no state. Write methods catch SqlException
 * and return its text as the result string. Read methods let exceptions reach the caller and
 * return a list that is empty when no row comes back.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class EnvolturaIngredienteData
    {
        /// <summary>
        /// Server and database names passed to Conexion.abrirConexion by every method. They are
        /// compile-time constants, so pointing at another database needs a rebuild.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        // Metodo para registrar un registro
        public static string InsertaEnvolturaIngrediente(EnvolturaIngrediente registro)
        {
            string qryMensaje;
            // registro de los datos del la EnvolturaIngrediente  
            Conexion conn = new Conexion();
            // The connection is opened before the try block. If opening throws, the exception goes
            // straight to the caller and the finally that calls cerrarConexion does not run.
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_EnvolturaIngredientes", cnn);
            com.CommandType = CommandType.StoredProcedure;
            // "I" makes the shared procedure insert. The same six data parameters are also sent in
            // modes U, D and C, so a change to the procedure's parameter list affects all four
            // callers.
            com.Parameters.AddWithValue("@modo", "I");
            com.Parameters.AddWithValue("@IdEnvolturaIngrediente", registro.IdEnvolturaIngrediente);
            com.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
            com.Parameters.AddWithValue("@DescripcionEnvoltura", registro.DescripcionEnvoltura);
            com.Parameters.AddWithValue("@IdEnvoltura", registro.IdEnvoltura);
            com.Parameters.AddWithValue("@IdUnidad", registro.IdUnidad);
            com.Parameters.AddWithValue("@cantidad", registro.Cantidad);

            // Output parameter the procedure fills with its result text. At size 50, a longer
            // value from the server arrives cut to 50 characters.
            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                // If the procedure leaves @mensaje NULL, Value is DBNull and Convert.ToString
                // returns an empty string, which becomes the method's result.
                qryMensaje = Convert.ToString(com.Parameters["@mensaje"].Value);
            }

            catch (SqlException ex)
            {
                // Only SqlException is caught. The returned text uses ex.ToString(), so it holds
                // the message and the stack trace. Other exception types reach the caller after
                // finally runs.
                return "Error en el registro : " + ex;
            }
            finally
            {
                // Runs on every exit, including the early return from catch.
                conn.cerrarConexion();
            }
            return qryMensaje;

        }

        // Metodo para Actualizar un registro en especifico
        public static string ActualizaEnvolturaIngrediente(EnvolturaIngrediente registro)
        {
            string qryMensaje;
            // registro de los datos del la EnvolturaIngrediente  
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_EnvolturaIngredientes", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "U");
            com.Parameters.AddWithValue("@IdEnvolturaIngrediente", registro.IdEnvolturaIngrediente);
            com.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
            com.Parameters.AddWithValue("@DescripcionEnvoltura", registro.DescripcionEnvoltura);
            com.Parameters.AddWithValue("@IdEnvoltura", registro.IdEnvoltura);
            com.Parameters.AddWithValue("@IdUnidad", registro.IdUnidad);
            com.Parameters.AddWithValue("@cantidad", registro.Cantidad);
            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                // Unlike insert and delete, update returns this fixed text whenever
                // ExecuteNonQuery finishes without a SqlException, whatever the procedure reports.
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
        public static string EliminaEnvolturaIngrediente(EnvolturaIngrediente registro)
        {
            string qryMensaje;
            // registro de los datos del la EnvolturaIngrediente  
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_iudc_Tab_EnvolturaIngredientes", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "D");
            com.Parameters.AddWithValue("@IdEnvolturaIngrediente", registro.IdEnvolturaIngrediente);
            com.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
            // In mode D the record's own description is not sent; the literal "Delete" takes its
            // place. The remaining fields still come from the record.
            com.Parameters.AddWithValue("@DescripcionEnvoltura", "Delete");
            com.Parameters.AddWithValue("@IdEnvoltura", registro.IdEnvoltura);
            com.Parameters.AddWithValue("@IdUnidad", registro.IdUnidad);
            com.Parameters.AddWithValue("@cantidad", registro.Cantidad);


            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                com.ExecuteNonQuery();
                // Delete returns the procedure's @mensaje text, the same way insert does.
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

        // Metodo para buscar un registro en especifico, retorna una lista de resultados
        public static List<EnvolturaIngrediente> ConsultaEnvolturaIngrediente(string iIdEnvolturaIngrediente)
        {
            List<EnvolturaIngrediente> resultado = new List<EnvolturaIngrediente>();
            // consulta de la EnvolturaIngrediente
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_b_Tab_EnvolturaIngredientes", cnn);
            com.CommandType = CommandType.StoredProcedure;
            // The search field is fixed to "T", so only the value varies. The id arrives as a
            // string, and sp_b_Tab_EnvolturaIngredientes decides how to match it.
            com.Parameters.AddWithValue("@cCampo", "T");
            com.Parameters.AddWithValue("@vBuscar", iIdEnvolturaIngrediente);
            try
            {

                // There is no catch here. A SqlException, or an InvalidCastException from the
                // casts below, reaches the caller after finally closes the connection.
                SqlDataReader dr = com.ExecuteReader();
                while (dr.Read())
                {
                    // Each direct cast needs a non-null column of exactly that type. A DBNull, or
                    // for example a bigint IdIngrediente, throws InvalidCastException. Cantidad
                    // must come back as decimal.
                    EnvolturaIngrediente EnvIng = new EnvolturaIngrediente
                    {
                        IdEnvolturaIngrediente = (int)dr["IdEnvolturaIngrediente"],
                        IdIngrediente = (int) dr["IdIngrediente"],
                        IdEnvoltura = (int) dr["IdEnvoltura"],
                        DescripcionEnvoltura = (string) dr["DescripcionEnvoltura"],
                        IdUnidad = (int) dr["IdUnidad"],
                        Cantidad = (decimal) dr["Cantidad"]
                    };
                    resultado.Add(EnvIng);
                }
            }
            finally
            {
                conn.cerrarConexion();
            }
            return resultado;
        }

        // Metodo para listar todos los registro en especifico
        public static List<EnvolturaIngrediente> ListaEnvolturaIngredientes()
        {
            List<EnvolturaIngrediente> resultado = new List<EnvolturaIngrediente>();
            // lista EnvolturaIngrediente con los registros actuales.
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            SqlCommand com = new SqlCommand("sp_c_Tab_EnvolturaIngredientes", cnn);
            com.CommandType = CommandType.StoredProcedure;
            try
            {

                SqlDataReader dr = com.ExecuteReader();
                // HasRows only guards the loop. With no rows Read would return false anyway, so
                // the method returns an empty list either way.
                if (dr.HasRows)
                {
                    while (dr.Read())
                    {
                        EnvolturaIngrediente EnvIng = new EnvolturaIngrediente
                        {
                            IdEnvolturaIngrediente = (int)dr["IdEnvolturaIngrediente"],
                            IdIngrediente = (int)dr["IdIngrediente"],
                            IdEnvoltura = (int)dr["IdEnvoltura"],
                            DescripcionEnvoltura = (string)dr["DescripcionEnvoltura"],
                            IdUnidad = (int)dr["IdUnidad"],
                            Cantidad = (decimal)dr["Cantidad"]
                        };
                        resultado.Add(EnvIng);
                    }
                }
            }
            finally
            {
                conn.cerrarConexion();
            }
            return resultado;
        }

        /// <summary>
        /// Runs the shared procedure in mode "C". It sends the envelope id, unit and quantity of
        /// the given record, with both id fields set to zero and an empty description. The record
        /// must be non-null, because its fields are read while the command is built, before the
        /// try.
        /// </summary>
        public static List<EnvolturaIngrediente> ListaEnvolturaIngredientes(EnvolturaIngrediente EnvolturaIng)
        {

            List<EnvolturaIngrediente> ListadoIngredientes = new List<EnvolturaIngrediente>();
            Conexion conn = new Conexion();
            SqlConnection cnn = conn.abrirConexion(Servidor, BaseDatos);
            // Ejecutamos la consulta y recuperamos en el datareader
            SqlCommand com = new SqlCommand("sp_iudc_Tab_EnvolturaIngredientes", cnn);
            com.CommandType = CommandType.StoredProcedure;
            com.Parameters.AddWithValue("@modo", "C");
            com.Parameters.AddWithValue("@IdEnvolturaIngrediente", 0);
            com.Parameters.AddWithValue("@IdIngrediente", 0);
            com.Parameters.AddWithValue("@DescripcionEnvoltura", "");
            com.Parameters.AddWithValue("@IdEnvoltura", EnvolturaIng.IdEnvoltura);
            com.Parameters.AddWithValue("@IdUnidad", EnvolturaIng.IdUnidad);
            com.Parameters.AddWithValue("@cantidad", EnvolturaIng.Cantidad);
            com.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            com.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                SqlDataReader dr = com.ExecuteReader();
                if (dr.HasRows)
                {

                    while (dr.Read())
                    {
                        // Only IdIngrediente and DescripcionEnvoltura are filled. The other
                        // properties of each returned item keep their default values, such as 0
                        // for the ids.
                        EnvolturaIngrediente registro = new EnvolturaIngrediente
                        {
                            IdIngrediente = (int)dr["IdIngrediente"],
                            DescripcionEnvoltura = (string)dr["DescripcionEnvoltura"]
                        };
                        ListadoIngredientes.Add(registro);
                    }
                }

            }
            finally
            {
                conn.cerrarConexion();
            }

            return ListadoIngredientes;
        }

    }
}
