/*
 * Reads and writes Arrollado records through stored procedures, opening a Conexion with the fixed
 * Servidor and BaseDatos names on every call and calling cerrarConexion in finally. Insert, update
 * and delete all call sp_iudc_Tab_Arrollados and differ only in the @modo letter: I, U or D.
 * Search and list each use their own procedure. A SqlException raised while a write executes
 * becomes a returned message, while the read methods let it propagate after cerrarConexion runs.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
    public class ArrolladoData
    {
        /// <summary>
        /// Passed to abrirConexion by every method in this class, so changing them affects every
        /// call made here.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaArrollado(Arrollado registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iudc_Tab_Arrollados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "I");
            comando.Parameters.AddWithValue("@IdArrollado", registro.IdArrollado);
            comando.Parameters.AddWithValue("@DescripcionArrollado", registro.DescripcionArrollado);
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
                // The message appends the exception's ToString, which carries its type, message
                // and stack trace.
                return "Error en el registro : " + e;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return Mensaje;
        }

        public static string ActualizaArrollado(Arrollado registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iudc_Tab_Arrollados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "U");
            comando.Parameters.AddWithValue("@IdArrollado", registro.IdArrollado);
            comando.Parameters.AddWithValue("@DescripcionArrollado", registro.DescripcionArrollado);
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
        /// Mode D sends the literal Delete in place of the description and still passes the
        /// record's prices and quantity, so the call carries the same parameter list as the other
        /// modes; success returns fixed text.
        /// </summary>
        public static string EliminaArrollado(Arrollado registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iudc_Tab_Arrollados", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "D");
            comando.Parameters.AddWithValue("@IdArrollado", registro.IdArrollado);
            comando.Parameters.AddWithValue("@DescripcionArrollado", "Delete");
            comando.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            comando.Parameters.AddWithValue("@Precio", registro.Precio);
            comando.Parameters.AddWithValue("@Cantidad", registro.Cantidad);

            comando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            comando.Parameters["@mensaje"].Direction = ParameterDirection.Output;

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
        /// Searches with a column selector and search text and maps columns by name. The integer
        /// casts throw on NULL or non-int values, while Convert.ToString gives an empty string for
        /// NULL before Trim. Nothing is caught, so a SqlException reaches the caller after
        /// cerrarConexion runs; zero matches give an empty list.
        /// </summary>
        public static List<Arrollado> ConsultaArrollado(string campo, string registro)
        {
            var lista = new List<Arrollado>();
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_b_Tab_Arrollados", conn)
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
                    var reg = new Arrollado
                    {
                        IdArrollado = (int)rd["IdArrollado"],
                        DescripcionArrollado = Convert.ToString(rd["DescripcionArrollado"]).Trim(),
                        PrecioUnitario = (int)rd["PrecioUnitario"],
                        Precio = (int)rd["Precio"],
                        Cantidad = (int)rd["Cantidad"],
                    };

                    lista.Add(reg);
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }

            return lista;
        }

        /// <summary>
        /// Maps columns by ordinal, so the list procedure must return id, description, unit price,
        /// price and quantity in positions 0 to 4. Descriptions come back upper-cased using the
        /// current culture, and a NULL description makes GetString throw.
        /// </summary>
        public static List<Arrollado> ListaArrollados()
        {
            var lista = new List<Arrollado>();
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_c_Tab_Arrollados", conn)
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
                        var reg = new Arrollado
                        {
                            IdArrollado = rd.GetInt32(0),
                            DescripcionArrollado = rd.GetString(1).ToUpper(),
                            PrecioUnitario = rd.GetInt32(2),
                            Precio = rd.GetInt32(3),
                            Cantidad = rd.GetInt32(4),
                        };

                        lista.Add(reg);
                    }
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }

            return lista;
        }
    }
}
