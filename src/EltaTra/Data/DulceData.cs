/*
 * Static data-access methods for Dulce rows. Each method opens a Conexion from the Servidor and
 * BaseDatos fields, runs one stored procedure and calls cerrarConexion in a finally block. Writes
 * share sp_iudc_Tab_Dulces and are told apart by @modo: I, U or D. They return a message string
 * instead of throwing on SqlException. ConsultaDulce searches through sp_b_Tab_Dulces with a field
 * code and text, while ListaDulces calls sp_c_Tab_Dulces with no parameters; both map rows into
 * Dulce objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using EltaTra.Models;


namespace EltaTra.Data
{
    public class DulceData
    {
        /// <summary>
        /// Connection target for every method of this class. It is read on each call, and no
        /// connection is kept between calls.
        /// </summary>
        private static string Servidor = "localhost";
        private static string BaseDatos = "db_DraveRa";
        public static string InsertaDulce(Dulce registro)
        {
            string mensaje = "";

            Conexion con = new Conexion();
            SqlConnection conectaDB = con.abrirConexion(Servidor, BaseDatos);
            SqlCommand cmd = new SqlCommand("sp_iudc_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;

            // Insert passes IdDulce exactly as the record holds it, together with unit price,
            // price and quantity. What the key parameter receives is therefore up to the caller.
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
                // The result is the procedure's @mensaje, read only after ExecuteNonQuery
                // completes. A NULL output becomes an empty string.
                mensaje = Convert.ToString(cmd.Parameters["@mensaje"].Value);
            }
            catch (SqlException ex)
            {
                // ex is concatenated through its ToString, so the message carries the whole
                // exception text and stack trace.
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
                // Update reports success with a fixed text, even if the procedure wrote something
                // else to @mensaje.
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
            // Delete replaces the description with the literal "Delete" and sends the rest of the
            // record unchanged. IdDulce is the key that is sent.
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

        /// <summary>
        /// The names read below (IdDulce, DescripcionDulce, PrecioUnitario, Precio, Cantidad) must
        /// be present in the result of sp_b_Tab_Dulces, or the indexer throws
        /// IndexOutOfRangeException.
        /// </summary>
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
                SqlDataReader sqlReadDulce = cmd.ExecuteReader();
                while (sqlReadDulce.Read())
                {
                    // All four numeric columns are unboxed with (int), so a NULL or a bigint or
                    // decimal column throws InvalidCastException. Only the description tolerates
                    // NULL; it becomes an empty trimmed string.
                    Dulce registro = new Dulce()
                    {
                        IdDulce = (int)sqlReadDulce["IdDulce"],
                        DescripcionDulce = Convert.ToString(sqlReadDulce["DescripcionDulce"]).Trim(),
                        PrecioUnitario = (int)sqlReadDulce["PrecioUnitario"],
                        Precio = (int)sqlReadDulce["Precio"],
                        Cantidad = (int)sqlReadDulce["Cantidad"],
                        
                    };
                    lista.Add(registro);
                }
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
            // This listing uses its own procedure, sp_c_Tab_Dulces, with no parameters, instead of
            // the search procedure with a field code.
            SqlCommand cmd = new SqlCommand("sp_c_Tab_Dulces", conectaDB);
            cmd.CommandType = CommandType.StoredProcedure;
            try
            {
                SqlDataReader sqlReadDulce = cmd.ExecuteReader();
                if (sqlReadDulce.HasRows)
                {

                    while (sqlReadDulce.Read())
                    {
                        // Ordinal reads assume the order id, description, unit price, price,
                        // quantity. The description is upper-cased, so "Cocada" becomes "COCADA",
                        // and GetString throws on NULL.
                        Dulce registro = new Dulce()
                        {
                            IdDulce = sqlReadDulce.GetInt32(0),
                            DescripcionDulce = sqlReadDulce.GetString(1).ToUpper(),
                            PrecioUnitario = sqlReadDulce.GetInt32(2),
                            Precio = sqlReadDulce.GetInt32(3),
                            Cantidad = sqlReadDulce.GetInt32(4),
                        };
                        lista.Add(registro);
                    }
                }
            }
            finally
            {
                // Also runs when reading throws, so any exception reaches the caller after
                // cerrarConexion.
                con.cerrarConexion();
            }
            return lista;
        }
    }
}
