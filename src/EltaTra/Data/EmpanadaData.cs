/*
 * Static data-access methods for Empanada rows, with the same structure as the other table
 * classes. Each method gets a connection from Conexion using the Servidor and BaseDatos fields and
 * calls cerrarConexion in finally. Insert, update and delete go through sp_iudc_Tab_Empanadas,
 * chosen by @modo I, U or D, and report failures as a returned string. ConsultaEmpanada searches
 * via sp_b_Tab_Empanadas and maps columns by name. ListaEmpanadas lists via sp_c_Tab_Empanadas and
 * maps columns by position.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class EmpanadaData
    {
        /// <summary>
        /// Shared by every method below; each call passes them to abrirConexion.
        /// </summary>
        private static string Servidor = "localhost";
        private static string BaseDatos = "db_DraveRa";
        public static string InsertaEmpanada(Empanada registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Empanadas", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            // Insert sends the full record, with IdEmpanada as the caller set it, and returns
            // whatever the procedure puts in @mensaje.
            cmd.Parameters.AddWithValue("@modo", "I");
            cmd.Parameters.AddWithValue("@IdEmpanada", registro.IdEmpanada);
            cmd.Parameters.AddWithValue("@DescripcionEmpanada", registro.DescripcionEmpanada);
            cmd.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            cmd.Parameters.AddWithValue("@Precio", registro.Precio);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            // The output parameter size is 50, which limits how much of the procedure's message
            // comes back.
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
                mensaje = Convert.ToString(cmd.Parameters["@mensaje"].Value);
            }
            catch (SqlException ex)
            {
                // Returns immediately with the exception text. The finally block still runs first,
                // so cerrarConexion is not skipped.
                return "Error en el registro : " + ex;
            }
            finally
            {
                con.cerrarConexion();
            }
            return mensaje;
        }

        public static string ActualizaEmpanada(Empanada registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Empanadas", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "U");
            cmd.Parameters.AddWithValue("@IdEmpanada", registro.IdEmpanada);
            cmd.Parameters.AddWithValue("@DescripcionEmpanada", registro.DescripcionEmpanada);
            cmd.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            cmd.Parameters.AddWithValue("@Precio", registro.Precio);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
                // A fixed success text is returned once ExecuteNonQuery completes without a
                // SqlException; @mensaje is not consulted.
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

        public static string EliminaEmpanada(Empanada registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Empanadas", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "D");
            cmd.Parameters.AddWithValue("@IdEmpanada", registro.IdEmpanada);
            // Delete sends "Delete" in place of the description. The row key travels in
            // @IdEmpanada and the other values are passed unchanged.
            cmd.Parameters.AddWithValue("@DescripcionEmpanada", "Delete");
            cmd.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            cmd.Parameters.AddWithValue("@Precio", registro.Precio);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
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

        public static List<Empanada> ConsultaEmpanada(string campo, string registro)
        {
            List<Empanada> lista = new List<Empanada>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_b_Tab_Empanadas", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@cCampo", campo);
            cmd.Parameters.AddWithValue("@vBuscar", registro);

            try
            {
                // No catch: a SqlException or an InvalidCastException from the mapping propagates
                // after finally runs.
                SqlDataReader sqlReadEmpanada = cmd.ExecuteReader();
                while (sqlReadEmpanada.Read())
                {
                    // Each numeric column is unboxed with (int), so NULL or another numeric type
                    // throws. DescripcionEmpanada is converted and trimmed, so NULL becomes an
                    // empty string.
                    Empanada registros = new Empanada()
                    {
                        IdEmpanada = (int)sqlReadEmpanada["IdEmpanada"],
                        DescripcionEmpanada = Convert.ToString(sqlReadEmpanada["DescripcionEmpanada"]).Trim(),
                        PrecioUnitario = (int)sqlReadEmpanada["PrecioUnitario"],
                        Precio = (int)sqlReadEmpanada["Precio"],
                        Cantidad = (int)sqlReadEmpanada["Cantidad"],

                    };
                    lista.Add(registros);
                }
            }
            finally
            {
                con.cerrarConexion();
            }
            return lista;
        }

        public static List<Empanada> ListaEmpanadas()
        {
            List<Empanada> lista = new List<Empanada>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            // Lists through sp_c_Tab_Empanadas with no parameters; an empty result returns an
            // empty list.
            SqlCommand cmd = new SqlCommand("sp_c_Tab_Empanadas", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            try
            {
                SqlDataReader sqlReadEmpanada = cmd.ExecuteReader();
                if (sqlReadEmpanada.HasRows)
                {

                    while (sqlReadEmpanada.Read())
                    {
                        // Positional reads rely on the column order id, description, unit price,
                        // price, quantity. The description is upper-cased, and a NULL at any
                        // ordinal throws.
                        Empanada registro = new Empanada()
                        {
                            IdEmpanada= sqlReadEmpanada.GetInt32(0),
                            DescripcionEmpanada = sqlReadEmpanada.GetString(1).ToUpper(),
                            PrecioUnitario = sqlReadEmpanada.GetInt32(2),
                            Precio = sqlReadEmpanada.GetInt32(3),
                            Cantidad = sqlReadEmpanada.GetInt32(4)
                        };
                        lista.Add(registro);
                    }
                }
            }
            finally
            {
                // Called whether the loop completes or throws.
                con.cerrarConexion();
            }
            return lista;
        }
    }
}
