using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class EnvolturaData
    {
        /// <summary>
        /// Connection target shared by every method in this class.
        /// </summary>
        private static string Servidor = "localhost";
        private static string BaseDatos = "db_DraveRa";
        public static string InsertaEnvoltura(Envoltura registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Envoltura", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "I");
            // Insert always sends 0 for @IdEnvoltura, whatever the record holds, so the record's
            // IdEnvoltura plays no part here.
            cmd.Parameters.AddWithValue("@IdEnvoltura", 0);
            cmd.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            cmd.Parameters.AddWithValue("@CobroExtra", registro.CobroExtra);
            cmd.Parameters.AddWithValue("@ValorExtra", registro.ValorExtra);
            cmd.Parameters.AddWithValue("@CodigoEnvoltura", registro.CodigoEnvoltura);
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
                // The message is read from @mensaje after the call; a NULL output becomes an empty
                // string.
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

        public static string ActualizaEnvoltura(Envoltura registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            // Update uses sp_iud_Tab_Envoltura, not the I/U/D procedure, and sends only
            // @IdEnvoltura and @Descripcion, with no @modo or @mensaje. CobroExtra, ValorExtra and
            // CodigoEnvoltura on the record are not passed.
            SqlCommand cmd = new SqlCommand("sp_iud_Tab_Envoltura", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@IdEnvoltura", registro.IdEnvoltura);
            cmd.Parameters.AddWithValue("@Descripcion", registro.Descripcion);

            try
            {
                cmd.ExecuteNonQuery();
                // A fixed success text is returned whenever no SqlException occurs.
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

        public static string EliminaEnvoltura(Envoltura registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);


            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Envoltura", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "D");
            cmd.Parameters.AddWithValue("@IdEnvoltura", registro.IdEnvoltura);
            // Delete sends "Delete" as the description, keyed by the record's IdEnvoltura, with
            // the remaining fields passed unchanged.
            cmd.Parameters.AddWithValue("@Descripcion", "Delete");
            cmd.Parameters.AddWithValue("@CobroExtra", registro.CobroExtra);
            cmd.Parameters.AddWithValue("@ValorExtra", registro.ValorExtra);
            cmd.Parameters.AddWithValue("@CodigoEnvoltura", registro.CodigoEnvoltura);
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

        public static List<Envoltura> ConsultaEnvoltura(string campo, string registro)
        {
            List<Envoltura> lista = new List<Envoltura>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_b_Tab_Envoltura", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@cCampo", campo);
            cmd.Parameters.AddWithValue("@vBuscar", registro);

            try
            {
                SqlDataReader sqlReadEnvoltura = cmd.ExecuteReader();
                while (sqlReadEnvoltura.Read())
                {
                    // CobroExtra is unboxed as bool and ValorExtra as decimal, so those columns
                    // must be bit and decimal or money, and non-NULL. CodigoEnvoltura is converted
                    // without Trim, so padding is kept, while Descripcion is trimmed.
                    Envoltura registros = new Envoltura()
                    {
                        IdEnvoltura = (int)sqlReadEnvoltura["IdEnvoltura"],
                        Descripcion = Convert.ToString(sqlReadEnvoltura["Descripcion"]).Trim(),
                        CobroExtra = (bool)sqlReadEnvoltura["CobroExtra"],
                        ValorExtra = (decimal)sqlReadEnvoltura["ValorExtra"],
                        CodigoEnvoltura = Convert.ToString(sqlReadEnvoltura["CodigoEnvoltura"])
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

        /// <summary>
        /// Same procedure, parameters and mapping as ConsultaEnvoltura, so both return the same
        /// list for the same arguments.
        /// </summary>
        public static List<Envoltura> ListaEnvolturas(string campo, string registro)
        {
            List<Envoltura> lista = new List<Envoltura>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_b_Tab_Envoltura", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@cCampo", campo);
            cmd.Parameters.AddWithValue("@vBuscar", registro);
            try
            {
                // This method has no HasRows check, reads columns by name and trims the
                // description instead of upper-casing it; an empty result still gives an empty
                // list.
                SqlDataReader sqlReadEnvoltura = cmd.ExecuteReader();
                while (sqlReadEnvoltura.Read())
                {

                        Envoltura registros = new Envoltura()
                        {
                            IdEnvoltura = (int)sqlReadEnvoltura["IdEnvoltura"],
                            Descripcion = Convert.ToString(sqlReadEnvoltura["Descripcion"]).Trim(),
                            CobroExtra = (bool)sqlReadEnvoltura["CobroExtra"],
                            ValorExtra = (decimal)sqlReadEnvoltura["ValorExtra"],
                            CodigoEnvoltura = Convert.ToString(sqlReadEnvoltura["CodigoEnvoltura"])
                        };
                        lista.Add(registros);
                }
            }
            finally
            {
                // Runs on success or when a read or cast throws, before the exception reaches the
                // caller.
                con.cerrarConexion();
            }
            return lista;
        }
    }
}
