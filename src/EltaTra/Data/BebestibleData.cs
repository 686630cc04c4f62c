/*
 * Creates, updates, deletes and looks up beverage rows through stored procedures, opening a new
 * Conexion on the fixed local database for every call and closing it in finally. Insert, update
 * and delete all use one procedure, selected by the @modo letter "I", "U" or "D", with the same
 * five data inputs plus a 50-character @mensaje output. Only insert returns the procedure's
 * message; update and delete return fixed texts when no SqlException occurs, and any SqlException
 * becomes the returned error string. The two read methods build Bebestible lists and let
 * exceptions escape after the connection is closed.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace EltaTra.Data
{
    public class BebestibleData
    {
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaBebestible(Bebestible registro)
        {
            string mensaje;
            Conexion baseD = new Conexion();
            SqlConnection abrirDB = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_Bebestibles", abrirDB);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "I");
            procedimiento.Parameters.AddWithValue("@IdBebestible", registro.IdBebestible);
            procedimiento.Parameters.AddWithValue("@DescripcionBebestible", registro.DescripcionBebestible);
            procedimiento.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            procedimiento.Parameters.AddWithValue("@Precio", registro.Precio);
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
                // The finally block closes the connection before this return value reaches the
                // caller.
                return ("Error en el registro : " + error);
            }
            finally
            {
                baseD.cerrarConexion();
            }

            return mensaje;
        }

        public static string ActualizaBebestible(Bebestible registro)
        {
            string mensaje;
            Conexion baseV = new Conexion();
            SqlConnection abrirBV = baseV.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_Bebestibles", abrirBV);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "U");
            procedimiento.Parameters.AddWithValue("@IdBebestible", registro.IdBebestible);
            procedimiento.Parameters.AddWithValue("@DescripcionBebestible", registro.DescripcionBebestible);
            procedimiento.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            procedimiento.Parameters.AddWithValue("@Precio", registro.Precio);
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            procedimiento.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            procedimiento.Parameters["@mensaje"].Direction = ParameterDirection.Output;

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
                baseV.cerrarConexion();
            }

            return mensaje;
        }

        /// <summary>
        /// Mode "D" sends the literal "Delete" as the description and passes the remaining fields
        /// from registro unchanged; only a SqlException changes the fixed message that is returned.
        /// </summary>
        public static string EliminaBebestible(Bebestible registro)
        {
            string mensaje;
            Conexion baseV = new Conexion();
            SqlConnection abrirBD = baseV.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_iudc_Tab_Bebestibles", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@modo", "D");
            procedimiento.Parameters.AddWithValue("@IdBebestible", registro.IdBebestible);
            procedimiento.Parameters.AddWithValue("@DescripcionBebestible", "Delete");            
            procedimiento.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            procedimiento.Parameters.AddWithValue("@Precio", registro.Precio);
            procedimiento.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            procedimiento.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            procedimiento.Parameters["@mensaje"].Direction = ParameterDirection.Output;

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
                baseV.cerrarConexion();
            }

            return mensaje;
        }

        /// <summary>
        /// campo is passed as the search-field code and registro as the search text, both forwarded
        /// untouched to the search procedure. The description is trimmed, so a padded value such as
        /// "AGUA   " comes back as "AGUA". A NULL description becomes an empty string through
        /// Convert.ToString, while NULL or non-int numeric columns make the casts throw.
        /// </summary>
        public static List<Bebestible> ConsultaBebestible(string campo, string registro)
        {
            List<Bebestible> listaRegistros = new List<Bebestible>();
            Conexion bD = new Conexion();
            SqlConnection abrirBD = bD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_b_Tab_Bebestibles", abrirBD);
            procedimiento.CommandType = CommandType.StoredProcedure;

            procedimiento.Parameters.AddWithValue("@cCampo", campo);
            procedimiento.Parameters.AddWithValue("@vBuscar", registro);
            // Without a catch, errors from the reader propagate to the caller; the finally block
            // still closes the connection.
            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();

                while (registros.Read())
                {
                    Bebestible bebestible = new Bebestible();

                    bebestible.IdBebestible = ((int)registros["IdBebestible"]);
                    bebestible.DescripcionBebestible = Convert.ToString(registros["DescripcionBebestible"]).Trim();
                    bebestible.PrecioUnitario = ((int)registros["PrecioUnitario"]);
                    bebestible.Precio = ((int)registros["Precio"]);
                    bebestible.Cantidad = ((int)registros["Cantidad"]);

                    listaRegistros.Add(bebestible);
                }
            }
            finally
            {
                bD.cerrarConexion();
            }

            return listaRegistros;
        }

        /// <summary>
        /// Reads columns by ordinal, so the catalog procedure must return id, description, unit
        /// price, price and quantity in exactly that order, as ints and a string; a reordered
        /// select would fill the wrong properties or throw. Descriptions are uppercased with the
        /// current culture, and an empty result yields an empty list.
        /// </summary>
        public static List<Bebestible> ListaBebestibles()
        {
            List<Bebestible> listaRegistros = new List<Bebestible>();
            Conexion baseD = new Conexion();
            SqlConnection abrirBase = baseD.abrirConexion(Servidor, BaseDatos);
            SqlCommand procedimiento = new SqlCommand("sp_c_Tab_Bebestibles", abrirBase);
            procedimiento.CommandType = CommandType.StoredProcedure;

            try
            {
                SqlDataReader registros = procedimiento.ExecuteReader();
                {
                    if (registros.HasRows)
                    {
                        while (registros.Read())
                        {
                            Bebestible bebestible = new Bebestible();

                            // GetInt32 and GetString throw on NULL values, so every listed column
                            // must be populated.
                            bebestible.IdBebestible = registros.GetInt32(0);
                            bebestible.DescripcionBebestible = registros.GetString(1).ToUpper();
                            bebestible.PrecioUnitario = registros.GetInt32(2);
                            bebestible.Precio = registros.GetInt32(3);
                            bebestible.Cantidad = registros.GetInt32(4);

                            listaRegistros.Add(bebestible);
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
