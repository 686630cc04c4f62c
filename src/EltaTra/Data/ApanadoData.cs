/*
 * Reads and writes Apanado records through SQL Server stored procedures, using one connection per
 * call. Insert, search and list build their connection from the myConnection entry in the config
 * file. Update and delete go through Conexion with the Servidor and BaseDatos constants. A
 * SqlException raised while a write executes is turned into a returned string, while the read
 * methods let it reach the caller after the connection is closed.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
    public class ApanadoData
    {
        /// <summary>
        /// Server and database names passed to Conexion by the update and delete methods; insert,
        /// search and list do not use them.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaApanado(Apanado registro)
        {
            string Mensaje;

            string cnx = ConfigurationManager.ConnectionStrings["myConnection"].ConnectionString;
            SqlConnection conn = new SqlConnection(cnx);
            // Opened before the try, so an error while opening is not caught here and the method
            // throws instead of returning a message.
            conn.Open();

            var comando = new SqlCommand("sp_iudc_Tab_Apanados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "I");
            comando.Parameters.AddWithValue("@IdApanado", registro.IdApanado);
            comando.Parameters.AddWithValue("@DescripcionApanado", registro.DescripcionApanado);
            comando.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            comando.Parameters.AddWithValue("@Precio", registro.Precio);
            comando.Parameters.AddWithValue("@Cantidad", registro.Cantidad);

            // Declared as a 50-character VarChar output so its value can be read back after
            // ExecuteNonQuery.
            comando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            comando.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                comando.ExecuteNonQuery();
                Mensaje = Convert.ToString(comando.Parameters["@mensaje"].Value);
            }
            catch (SqlException e)
            {
                return "Error en el registro : " + e;
            }
            finally
            {
                conn.Close();
            }
            return Mensaje;
        }

        public static string ActualizaApanado(Apanado registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);

            var comando = new SqlCommand("sp_iudc_Tab_Apanados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "U");
            comando.Parameters.AddWithValue("@IdApanado", registro.IdApanado);
            comando.Parameters.AddWithValue("@DescripcionApanado", registro.DescripcionApanado);
            comando.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            comando.Parameters.AddWithValue("@Precio", registro.Precio);
            comando.Parameters.AddWithValue("@Cantidad", registro.Cantidad);

            comando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            comando.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                comando.ExecuteNonQuery();
                Mensaje = "Registro actualizado correctamente...";
            }
            catch (SqlException e)
            {
                Mensaje = "Error en el registro : " + e;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return Mensaje;
        }

        /// <summary>
        /// Calls sp_iud_Tab_Apanados with only the id and the literal Delete as description;
        /// success returns fixed text without reading any output.
        /// </summary>
        public static string EliminaApanado(Apanado registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iud_Tab_Apanados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@IdApanado", registro.IdApanado);
            comando.Parameters.AddWithValue("@DescripcionApanado", "Delete");

            try
            {
                comando.ExecuteNonQuery();
                Mensaje = "Registro eliminado...";
            }
            catch (SqlException e)
            {
                Mensaje = "Error en el registro : " + e;
            }
            finally
            {
                conexion.cerrarConexion();
            }

            return Mensaje;
        }

        /// <summary>
        /// Runs the search procedure with a column selector and search text, mapping each row by
        /// column name. The int casts throw if a column holds NULL or another type, while
        /// Convert.ToString maps NULL to an empty string before Trim, so '  abc ' becomes 'abc'.
        /// There is no catch, so a SqlException reaches the caller after finally closes the
        /// connection; no match gives an empty list.
        /// </summary>
        public static List<Apanado> ConsultaApanado(string campo, string registro)
        {
            string cnx = ConfigurationManager.ConnectionStrings["myConnection"].ConnectionString;
            SqlConnection conn = new SqlConnection(cnx);
            conn.Open();

            var lista = new List<Apanado>();
            var comando = new SqlCommand("sp_b_Tab_Apanados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };
            comando.Parameters.AddWithValue("@cCampo", campo);
            comando.Parameters.AddWithValue("@vBuscar", registro);

            try
            {
                var rd = comando.ExecuteReader();
                while (rd.Read())
                {
                    var reg = new Apanado
                    {
                        IdApanado = (int)rd["IdApanado"],
                        DescripcionApanado = Convert.ToString(rd["DescripcionApanado"]).Trim(),
                        PrecioUnitario = (int)rd["PrecioUnitario"],
                        Precio = (int)rd["Precio"],
                        Cantidad = (int)rd["Cantidad"]
                    };

                    lista.Add(reg);
                }
            }
            finally
            {
                conn.Close();
            }

            return lista;
        }

        /// <summary>
        /// Maps rows by ordinal, so the procedure's first five columns must be id, description,
        /// unit price, price and quantity in that order. GetString throws on NULL, and ToUpper uses
        /// the current culture, turning 'abc' into 'ABC'.
        /// </summary>
        public static List<Apanado> ListaApanados()
        {
            string cnx = ConfigurationManager.ConnectionStrings["myConnection"].ConnectionString;
            SqlConnection conn = new SqlConnection(cnx);
            conn.Open();

            var lista = new List<Apanado>();
            var comando = new SqlCommand("sp_c_Tab_Apanados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            try
            {
                var rd = comando.ExecuteReader();
                // With no rows the loop is skipped and the empty list is returned.
                if (rd.HasRows)
                {
                    while (rd.Read())
                    {
                        var reg = new Apanado
                        {
                            IdApanado = rd.GetInt32(0),
                            DescripcionApanado = rd.GetString(1).ToUpper(),
                            PrecioUnitario = rd.GetInt32(2),
                            Precio = rd.GetInt32(3),
                            Cantidad = rd.GetInt32(4)
                        };

                        lista.Add(reg);
                    }
                }
            }
            finally
            {
                conn.Close();
            }

            return lista;
        }
    }
}
