/*
 * Reads and writes base-ingredient rows in SQL Server only through stored procedures, with one new
 * Conexion per call. Each method opens a connection using the class's fixed server and database
 * names, builds a StoredProcedure command and runs it. It then closes the connection in a finally
 * block, so the connection is released on success and on SqlException alike. Write methods turn
 * the outcome into a status string instead of throwing; read methods map rows into new
 * BaseIngrediente objects and let database errors reach the caller. Insert, delete and the
 * filtered listing share one procedure and are told apart by the @modo letter.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace EltaTra.Data
{
    public class BaseIngredienteData
    {
        /// <summary>
        /// Passed with BaseDatos to Conexion.abrirConexion, which builds "Data Source = localhost;
        /// Initial Catalog = db_DraveRa;Integrated Security = True", so the Windows identity
        /// running the process is what logs in.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaBaseIngrediente(BaseIngrediente registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirBD = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_BaseIngredientes", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "I");
            procedimiento.Parameters.AddWithValue("@IdBaseIngrediente", registro.IdBaseIngrediente);
            procedimiento.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
            procedimiento.Parameters.AddWithValue("@DescripcionBase", registro.DescripcionBase);
            procedimiento.Parameters.AddWithValue("@IdBase", registro.IdBase);
            procedimiento.Parameters.AddWithValue("@IdUnidad", registro.IdUnidad);
            procedimiento.Parameters.AddWithValue("@cantidad", registro.Cantidad);
            // @mensaje is an output parameter sized to 50 characters; it must be added before
            // execution, and its Value is read only after ExecuteNonQuery returns.
            procedimiento.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            procedimiento.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                procedimiento.ExecuteNonQuery();
                mensaje = Convert.ToString(procedimiento.Parameters["@mensaje"].Value);
            }
            catch (SqlException error)
            {
                // Returning here still runs the finally block first, so the connection is closed
                // before the caller gets this text, which embeds the exception's full ToString
                // including its stack trace.
                return ("Error en el registro : " + error);
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return mensaje;
        }

        public static string ActualizaBaseIngrediente(BaseIngrediente registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirBD = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iud_Tab_BaseIngrediente", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@IdBaseIngrediente", registro.IdBaseIngrediente);
            procedimiento.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
            procedimiento.Parameters.AddWithValue("@DescripcionBase", registro.DescripcionBase);
            procedimiento.Parameters.AddWithValue("@IdBase", registro.IdBase);
            procedimiento.Parameters.AddWithValue("@IdUnidad", registro.IdUnidad);
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);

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
        public static string EliminaBaseIngrediente(BaseIngrediente registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirBD = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_BaseIngredientes", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "D");
            procedimiento.Parameters.AddWithValue("@IdBaseIngrediente", registro.IdBaseIngrediente);
            procedimiento.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);            
            procedimiento.Parameters.AddWithValue("@DescripcionBase", "");
            procedimiento.Parameters.AddWithValue("@IdBase", registro.IdBaseIngrediente);
            procedimiento.Parameters.AddWithValue("@IdUnidad", registro.IdUnidad);
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);

            procedimiento.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            procedimiento.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                procedimiento.ExecuteNonQuery();
                mensaje = Convert.ToString(procedimiento.Parameters["@mensaje"].Value);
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
        /// Calls the search procedure with field code "T" and the given string as the search value,
        /// so the argument is passed as text rather than parsed into an integer id. Every column
        /// read below must be non-NULL and of the cast type, because a DBNull value or a different
        /// SQL type makes the direct cast throw InvalidCastException.
        /// </summary>
        public static List<BaseIngrediente> ConsultaBaseIngrediente(string iIdBaseIngrediente)
        {
            List<BaseIngrediente> listaRegistros = new List<BaseIngrediente>();
            Conexion baseD = new Conexion();
            SqlConnection abrirBase = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_b_Tab_BaseIngredientes", abrirBase);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@cCampo", "T");
            procedimiento.Parameters.AddWithValue("@vBuscar", iIdBaseIngrediente);
            // There is no catch clause: a SqlException propagates to the caller after finally has
            // closed the connection, and the partly filled list is discarded.
            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();

                while (registros.Read())
                {
                    BaseIngrediente baseIng = new BaseIngrediente();

                    baseIng.IdBaseIngrediente = (int)registros["IdBaseIngrediente"];
                    baseIng.IdIngrediente = (int)registros["IdIngrediente"];
                    baseIng.DescripcionBase = (string)registros["DescripcionBase"];
                    baseIng.IdBase = (int)registros["IdBase"];
                    baseIng.IdUnidad = (int)registros["IdUnidad"];
                    baseIng.Cantidad = (decimal)registros["Cantidad"];

                    listaRegistros.Add(baseIng);
                }
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return listaRegistros;
        }

        /// <summary>
        /// Lists all rows through the catalog procedure but fills only IdBaseIngrediente,
        /// IdIngrediente and DescripcionBase; the other properties of each item stay at their
        /// defaults. With no rows, the HasRows test skips the loop and an empty list comes back.
        /// </summary>
        public static List<BaseIngrediente> ListaBaseIngredientes()
        {
            List<BaseIngrediente> listaRegistros = new List<BaseIngrediente>();
            Conexion baseD = new Conexion();
            SqlConnection abrirBase = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_c_Tab_BaseIngredientes", abrirBase);
            procedimiento.CommandType = CommandType.StoredProcedure;

            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();
                {
                    if (registros.HasRows)
                    {
                        while (registros.Read())
                        {
                            BaseIngrediente baseIng = new BaseIngrediente();

                            baseIng.IdBaseIngrediente = (int)registros["IdBaseIngrediente"]; 
                            baseIng.IdIngrediente = (int)registros["IdIngrediente"];
                            baseIng.DescripcionBase = (string)registros["DescripcionBase"];

                            listaRegistros.Add(baseIng);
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

        /// <summary>
        /// This overload filters through mode "C": the id and description parameters are zero or
        /// empty placeholders, while IdBase, IdUnidad and Cantidad come from baseIng, which must
        /// not be null. Each returned item carries only IdIngrediente and DescripcionBase.
        /// </summary>
        public static List<BaseIngrediente> ListaBaseIngredientes(BaseIngrediente baseIng)
        {
            List<BaseIngrediente> listaRegistros = new List<BaseIngrediente>();
            Conexion baseD = new Conexion();
            SqlConnection abrirBase = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_BaseIngredientes", abrirBase);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "C");
            procedimiento.Parameters.AddWithValue("@IdBaseIngrediente", 0);
            procedimiento.Parameters.AddWithValue("@IdIngrediente", 0);
            procedimiento.Parameters.AddWithValue("@DescripcionBase", "");
            procedimiento.Parameters.AddWithValue("@IdBase", baseIng.IdBase);
            procedimiento.Parameters.AddWithValue("@IdUnidad", baseIng.IdUnidad);
            procedimiento.Parameters.AddWithValue("@Cantidad", baseIng.Cantidad);
            // The @mensaje output is declared, but this method never reads its value; ADO.NET
            // fills the output parameters of a reader command only after the reader is closed.
            procedimiento.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            procedimiento.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();
                {
                    if (registros.HasRows)
                    {
                        while (registros.Read())
                        {
                            BaseIngrediente baseIngre = new BaseIngrediente();

                            baseIngre.IdIngrediente = (int)registros["IdIngrediente"];
                            baseIngre.DescripcionBase = (string)registros["DescripcionBase"];

                            listaRegistros.Add(baseIngre);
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
