/*
 * Reads and writes Usuario rows through SQL Server stored procedures, with each method opening its
 * own connection through Conexion and closing it in a finally block, so calls share nothing and
 * can come in any order. ValidaUsuario, InsertaUsuario, ActualizaUsuario and EliminaUsuario all
 * call one procedure that takes every user field plus an @mensaje output, told apart by the @modo
 * letter. Listing and searching use two other procedures and shape the name and password text
 * differently, so the same row can come back with different strings depending on which method read
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EltaTra.Models;

namespace EltaTra.Data
{
    public class UsuarioData
    {
        /// <summary>
        /// Server and database shared by every method here.
        /// </summary>
        private const string Servidor = "localhost";
        private const string BaseDatos = "db_DraveRa";

        public static List<Usuario> ValidaUsuario(Usuario registro)
        {
            List<Usuario> listaUsuarios = new List<Usuario>();
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Usuarios", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            sqlComando.Parameters.AddWithValue("@modo", "C");
            sqlComando.Parameters.AddWithValue("@IdUsuario", registro.IdUsuario);
            sqlComando.Parameters.AddWithValue("@NombreUsuario", registro.NombreUsuario);
            sqlComando.Parameters.AddWithValue("@PassUsuario", registro.PassUsuario);
            sqlComando.Parameters.AddWithValue("@UsuarioActivo", registro.UsuarioActivo);
            sqlComando.Parameters.AddWithValue("@IdRol", registro.IdRol);

            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;//para que la capa de data devuelva un mensaje a la API
            try
            {
                SqlDataReader registros = sqlComando.ExecuteReader();
                if (registros.HasRows)
                {
                    // Columns are read by position: 0 id, 1 name, 2 password, 3 active flag, 4
                    // role id. GetString and GetBoolean throw on DBNull, and the name is
                    // upper-cased, e.g. "xy" comes back as "XY".
                    while (registros.Read())
                    {
                        //Mapeo al ADO.NET 
                        Usuario usuario = new Usuario()
                        {
                            IdUsuario = registros.GetInt32(0),
                            NombreUsuario = registros.GetString(1).ToUpper(),
                            PassUsuario = registros.GetString(2),
                            UsuarioActivo = registros.GetBoolean(3),
                            IdRol = registros.GetInt32(4)
                        };
                        //Se agrega el registo del mapeo a una lista
                        listaUsuarios.Add(usuario);
                    }
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return listaUsuarios;
        }

        public static string ActualizaUsuario(Usuario registro)
        {
            string cMensaje;
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Usuarios", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            sqlComando.Parameters.AddWithValue("@modo", "U");
            sqlComando.Parameters.AddWithValue("@IdUsuario", registro.IdUsuario);
            sqlComando.Parameters.AddWithValue("@NombreUsuario", registro.NombreUsuario);
            sqlComando.Parameters.AddWithValue("@PassUsuario", registro.PassUsuario);
            sqlComando.Parameters.AddWithValue("@UsuarioActivo", registro.UsuarioActivo);
            sqlComando.Parameters.AddWithValue("@IdRol", registro.IdRol);

            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output; //para que la capa de data devuelva un mensaje a la API

            try
            {
                sqlComando.ExecuteNonQuery();
                cMensaje = "Registro actualizado correctamente...";
            }
            catch (SqlException error)
            {
                cMensaje = "Error en el registro : " + error;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return cMensaje;
        }

        /// <summary>
        /// Lists users through a separate procedure that takes no parameters, mapping the same five
        /// positions as ValidaUsuario, including the ToUpper on the name; a row with a null name or
        /// password throws rather than being skipped.
        /// </summary>
        public static List<Usuario> ListaUsuarios()
        {
            List<Usuario> listaUsuarios = new List<Usuario>();
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_c_Tab_Usuarios", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;
            try
            {
                SqlDataReader registros = sqlComando.ExecuteReader();
                // No rows means the loop never runs and an empty list is returned.
                if (registros.HasRows)
                {
                    while (registros.Read())
                    {
                        //Mapeo al ADO.NET 
                        Usuario usuario = new Usuario()
                        {
                            IdUsuario = registros.GetInt32(0),
                            NombreUsuario = registros.GetString(1).ToUpper(),
                            PassUsuario = registros.GetString(2),
                            UsuarioActivo = registros.GetBoolean(3),
                            IdRol = registros.GetInt32(4)
                        };
                        //Se agrega el registo del mapeo a una lista
                        listaUsuarios.Add(usuario);
                    }
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return listaUsuarios;
        }

        public static List<Usuario> ConsultaUsuario(string campo, string texto)
        {
            List<Usuario> listaUsuarios = new List<Usuario>();
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_b_Tab_Usuarios", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;
            sqlComando.Parameters.AddWithValue("@cCampo", campo);
            sqlComando.Parameters.AddWithValue("@vBuscar", texto);
            try
            {
                SqlDataReader registros = sqlComando.ExecuteReader();
                // The (int) and (bool) casts throw InvalidCastException if a column is DBNull or
                // of another type, ending the read for all rows.
                while (registros.Read())
                {
                    //Mapeo al ADO.NET 
                    Usuario usuario = new Usuario()
                    {
                        IdUsuario = (int)registros["idUsuario"],
                        NombreUsuario = Convert.ToString(registros["nombreUsuario"]).Trim(),
                        PassUsuario = Convert.ToString(registros["passUsuario"]).Trim(),
                        UsuarioActivo = (bool)registros["usuarioActivo"],
                        IdRol = (int)registros["idRol"]
                    };
                    //Se agrega el registo del mapeo a una lista
                    listaUsuarios.Add(usuario);
                }
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return listaUsuarios;
        }

        public static string EliminaUsuario(Usuario registro)
        {
            string cMensaje;
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Usuarios", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            sqlComando.Parameters.AddWithValue("@modo", "D");
            sqlComando.Parameters.AddWithValue("@IdUsuario", registro.IdUsuario);
            sqlComando.Parameters.AddWithValue("@NombreUsuario", registro.NombreUsuario);
            sqlComando.Parameters.AddWithValue("@PassUsuario", registro.PassUsuario);
            sqlComando.Parameters.AddWithValue("@UsuarioActivo", registro.UsuarioActivo);
            sqlComando.Parameters.AddWithValue("@IdRol", registro.IdRol);

            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output; //para que la capa de data devuelva un mensaje a la API

            try
            {
                sqlComando.ExecuteNonQuery();
                cMensaje = "Registro eliminado...";
            }
            catch (SqlException error)
            {
                cMensaje = "Error en el registro : " + error;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return cMensaje;
        }

        public static string InsertaUsuario(Usuario registro)
        {
            string cMensaje;
            Conexion conexion = new Conexion();
            SqlConnection miConexion = conexion.abrirConexion(Servidor, BaseDatos);
            SqlCommand sqlComando = new SqlCommand("sp_iudc_Tab_Usuarios", miConexion);
            sqlComando.CommandType = CommandType.StoredProcedure;

            sqlComando.Parameters.AddWithValue("@modo", "I");
            sqlComando.Parameters.AddWithValue("@IdUsuario", registro.IdUsuario);
            sqlComando.Parameters.AddWithValue("@NombreUsuario", registro.NombreUsuario);
            sqlComando.Parameters.AddWithValue("@PassUsuario", registro.PassUsuario);
            sqlComando.Parameters.AddWithValue("@UsuarioActivo", registro.UsuarioActivo);
            sqlComando.Parameters.AddWithValue("@IdRol", registro.IdRol);

            sqlComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            sqlComando.Parameters["@mensaje"].Direction = ParameterDirection.Output; //para que la capa de data devuelva un mensaje a la API
            try
            {
                sqlComando.ExecuteNonQuery();
                // Output values are filled in only once execution completes, so this read must
                // stay after ExecuteNonQuery.
                cMensaje = Convert.ToString(sqlComando.Parameters["@mensaje"].Value);
            }
            catch (SqlException error)
            {
                // The early return still passes through finally, so the connection is closed here
                // as well.
                return "Error en el registro : " + error;
            }
            finally
            {
                conexion.cerrarConexion();
            }
            return cMensaje;
        }

    }
}
