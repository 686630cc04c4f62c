using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EltaTra.Models;


namespace EltaTra.Data
{
    public class DulceData
    {
        private static string Servidor = "localhost";
        private static string BaseDatos = "db_DraveRa";
        public static string InsertaDulce(Dulce registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "I");
            cmd.Parameters.AddWithValue("@IdDulce", registro.IdDulce);
            cmd.Parameters.AddWithValue("@DescripcionDulce", registro.DescripcionDulce);
            cmd.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            cmd.Parameters.AddWithValue("@Precio", registro.Precio);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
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

        public static string ActualizaDulce(Dulce registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "U");
            cmd.Parameters.AddWithValue("@IdDulce", registro.IdDulce);
            cmd.Parameters.AddWithValue("@DescripcionDulce", registro.DescripcionDulce);
            cmd.Parameters.AddWithValue("@PrecioUnitario", registro.PrecioUnitario);
            cmd.Parameters.AddWithValue("@Precio", registro.Precio);
            cmd.Parameters.AddWithValue("@Cantidad", registro.Cantidad);
            cmd.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
            cmd.Parameters["@mensaje"].Direction = ParameterDirection.Output;

            try
            {
                cmd.ExecuteNonQuery();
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

        public static string EliminaDulce(Dulce registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.AddWithValue("@modo", "D");
            cmd.Parameters.AddWithValue("@IdDulce", registro.IdDulce);
            cmd.Parameters.AddWithValue("@DescripcionDulce", "Delete");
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

        public static List<Dulce> ConsultaDulce(string campo, string texto)
        {
            List<Dulce> lista = new List<Dulce>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_b_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.AddWithValue("@cCampo", campo);
            cmd.Parameters.AddWithValue("@vBuscar", texto);

            try
            {
                SqlDataReader sqlReadEmpleado = cmd.ExecuteReader();
                while (sqlReadEmpleado.Read())
                {
                    Dulce registro = new Dulce()
                    {
                        IdDulce = (int)sqlReadEmpleado["IdDulce"],
                        DescripcionDulce = Convert.ToString(sqlReadEmpleado["DescripcionDulce"]).Trim(),
                        PrecioUnitario = (int)sqlReadEmpleado["PrecioUnitario"],
                        Precio = (int)sqlReadEmpleado["Precio"],
                        Cantidad = (int)sqlReadEmpleado["Cantidad"],
                        
                    };
                    lista.Add(registro);
                }
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                con.cerrarConexion();
            }
            return lista;
        }

        public static List<Dulce> ListaDulces()
        {
            List<Dulce> lista = new List<Dulce>();

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_c_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            try
            {
                SqlDataReader sqlReadGenero = cmd.ExecuteReader();
                if (sqlReadGenero.HasRows)
                {

                    while (sqlReadGenero.Read())
                    {
                        Dulce registro = new Dulce()
                        {
                            IdDulce = sqlReadGenero.GetInt32(0),
                            DescripcionDulce = sqlReadGenero.GetString(1).ToUpper(),
                            PrecioUnitario = sqlReadGenero.GetInt32(2),
                            Precio = sqlReadGenero.GetInt32(3),
                            Cantidad = sqlReadGenero.GetInt32(4),
                        };
                        lista.Add(registro);
                    }
                }
            }
            catch (SqlException ex)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw;
            }
            finally
            {
                con.cerrarConexion();
            }
            return lista;
        }
    }
}
