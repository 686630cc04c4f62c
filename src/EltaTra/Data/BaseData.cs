using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
    public class BaseData
    {
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static string InsertaBase(Base registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iudc_Tab_Base", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "I");
            comando.Parameters.AddWithValue("@IdBase", registro.IdBase);
            comando.Parameters.AddWithValue("@Descripcion", registro.Descripcion);
            comando.Parameters.AddWithValue("@CobroExtra", registro.CobroExtra);
            comando.Parameters.AddWithValue("@ValorExtra", registro.ValorExtra);
            comando.Parameters.AddWithValue("@CodigoBase", registro.CodigoBase);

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
                conexion.cerrarConexion();
            }
            return Mensaje;
        }

        public static string ActualizaBase(Base registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iud_Tab_Base", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@IdBase", registro.IdBase);
            comando.Parameters.AddWithValue("@Descripcion", registro.Descripcion);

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

        public static string EliminaBase(Base registro)
        {
            string Mensaje;
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_iudc_Tab_Base", conn)
            {
                CommandType = CommandType.StoredProcedure
            };

            comando.Parameters.AddWithValue("@modo", "D");
            comando.Parameters.AddWithValue("@IdBase", registro.IdBase);
            comando.Parameters.AddWithValue("@Descripcion", "Delete");
            comando.Parameters.AddWithValue("@CobroExtra", registro.CobroExtra);
            comando.Parameters.AddWithValue("@ValorExtra", registro.ValorExtra);
            comando.Parameters.AddWithValue("@CodigoBase", registro.CodigoBase);

            comando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            comando.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                comando.ExecuteNonQuery();
                Mensaje = Convert.ToString(comando.Parameters["@mensaje"].Value);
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
        /// Maps each row by column name. CobroExtra must read as bool and ValorExtra as decimal,
        /// since the direct casts throw InvalidCastException on NULL or any other type.
        /// Descriptions are trimmed after Convert.ToString, which turns NULL into an empty string.
        /// A SqlException is not caught, and zero matches give an empty list.
        /// </summary>
        public static List<Base> ConsultaBase(string campo, string iIdBase)
        {
            var lista = new List<Base>();
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_b_Tab_Base", conn)
            {
                CommandType = CommandType.StoredProcedure
            };
            comando.Parameters.AddWithValue("@cCampo", campo);
            comando.Parameters.AddWithValue("@vBuscar", iIdBase);

            try
            {
                var rd = comando.ExecuteReader();
                while (rd.Read())
                {
                    var reg = new Base
                    {
                        IdBase = (int)rd["IdBase"],
                        Descripcion = Convert.ToString(rd["Descripcion"]).Trim(),
                        CobroExtra = (bool)rd["CobroExtra"],
                        ValorExtra = (Decimal)rd["ValorExtra"],
                        CodigoBase = (int)rd["CodigoBase"]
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
        /// Reads only ordinals 0 and 1, so every returned Base has CobroExtra false, ValorExtra 0
        /// and CodigoBase 0. For example, a row (7, 'abc') becomes IdBase 7 with Descripcion 'ABC'.
        /// </summary>
        public static List<Base> ListaBases()
        {
            var lista = new List<Base>();
            var conexion = new Conexion();
            var conn = conexion.abrirConexion(Servidor, BaseDatos);
            var comando = new SqlCommand("sp_c_Tab_Base", conn)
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
                        var reg = new Base
                        {
                            IdBase = rd.GetInt32(0),
                            Descripcion = rd.GetString(1).ToUpper()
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
