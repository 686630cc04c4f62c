/*
 * Static data access for ingredient inventory entries. Each call creates a new Conexion and closes
 * it in finally. Insert, update and delete call sp_iudc_Tab_InventarioIngredientes with @modo I, U
 * or D and send the full record every time. Two read methods search either by a caller-chosen
 * field or by ingredient id and map rows into InventarioIngrediente objects. Only the insert
 * returns the procedure's @mensaje text; update and delete return fixed text on success, and all
 * three return the exception text on a SqlException.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
	public class InventarioIngredienteData
	{
		private const string Servidor = "localhost";
		private const string BaseDatos = "db_DraveRa";
		public static string InsertaInventarioIngrediente(InventarioIngrediente registro)
		{

			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_InventarioIngredientes",conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "I");
			// Property and parameter names differ: codigoInventario goes to @codInventario,
			// codigoProveedor to @idProveedor, codigoIngrediente to @idIngrediente and
			// codigoUnidad to @iCodUnidad. The read methods map the same columns back.
			slqComando.Parameters.AddWithValue("@codInventario", registro.codigoInventario);
			slqComando.Parameters.AddWithValue("@idProveedor", registro.codigoProveedor);
			slqComando.Parameters.AddWithValue("@idIngrediente", registro.codigoIngrediente);
			slqComando.Parameters.AddWithValue("@iCodUnidad", registro.codigoUnidad);
			slqComando.Parameters.AddWithValue("@costoUnitario", registro.costoUnitario);
			slqComando.Parameters.AddWithValue("@cantidad", registro.cantidad);
			slqComando.Parameters.AddWithValue("@valorEnInventario", registro.valorEnInventario);
			// The date sent is the local clock at the moment of the call, not the record's
			// fechaInventario, so a date set by the caller is never passed to the procedure.
			slqComando.Parameters.AddWithValue("@dFechaInventario", DateTime.Now);
			slqComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
			slqComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;
			try
			{
				slqComando.ExecuteNonQuery();
				resultado = Convert.ToString(slqComando.Parameters["@mensaje"].Value);
			}
			catch (SqlException ex)
			{
				// Returning inside catch still runs finally, so the Conexion is closed before the
				// caller sees the error text.
				return "Error en el registro : " + ex;
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return resultado;

		}
		public static string ActualizaInventarioIngrediente(InventarioIngrediente registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_InventarioIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "U");
			slqComando.Parameters.AddWithValue("@codInventario", registro.codigoInventario);
			slqComando.Parameters.AddWithValue("@idProveedor", registro.codigoProveedor);
			slqComando.Parameters.AddWithValue("@idIngrediente", registro.codigoIngrediente);
			slqComando.Parameters.AddWithValue("@iCodUnidad", registro.codigoUnidad);
			slqComando.Parameters.AddWithValue("@costoUnitario", registro.costoUnitario);
			slqComando.Parameters.AddWithValue("@cantidad", registro.cantidad);
			slqComando.Parameters.AddWithValue("@valorEnInventario", registro.valorEnInventario);
			slqComando.Parameters.AddWithValue("@dFechaInventario", DateTime.Now);
			slqComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
			slqComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;
			try
			{
				slqComando.ExecuteNonQuery();
				resultado = "Registro actualizado correctamente...";
			}
			catch (SqlException ex)
			{
				resultado = "Error en el registro : " + ex;
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return resultado;
		}
		public static string EliminaInventarioIngrediente(InventarioIngrediente registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_InventarioIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Delete sends every field of the record and a fresh date, as the insert and update
			// do; only the mode letter differs.
			slqComando.Parameters.AddWithValue("@modo", "D");
			slqComando.Parameters.AddWithValue("@codInventario", registro.codigoInventario);
			slqComando.Parameters.AddWithValue("@idProveedor", registro.codigoProveedor);
			slqComando.Parameters.AddWithValue("@idIngrediente", registro.codigoIngrediente);
			slqComando.Parameters.AddWithValue("@iCodUnidad", registro.codigoUnidad);
			slqComando.Parameters.AddWithValue("@costoUnitario", registro.costoUnitario);
			slqComando.Parameters.AddWithValue("@cantidad", registro.cantidad);
			slqComando.Parameters.AddWithValue("@valorEnInventario", registro.valorEnInventario);
			slqComando.Parameters.AddWithValue("@dFechaInventario", DateTime.Now);
			slqComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
			slqComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;
			try
			{
				slqComando.ExecuteNonQuery();
				resultado = "Registro eliminado...";
			}
			catch (SqlException ex)
			{
				resultado = "Error en el registro : " + ex;
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return resultado;
		}
		public static List<InventarioIngrediente> ConsultaInventarioIngredientes(string campo, string texto)
		{
			List<InventarioIngrediente> ingres = new List<InventarioIngrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_b_Tab_InventarioIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Define el parámetro
			slqComando.Parameters.AddWithValue("@cCampo", campo);
			slqComando.Parameters.AddWithValue("@vBuscar", texto);
			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();
				while (r1.Read())
				{
					// Casts must match the column types exactly: costoUnitario and
					// valorEnInventario are read as int and cantidad as decimal. A NULL or
					// differently typed column throws InvalidCastException and ends the read.
					InventarioIngrediente entidad = new InventarioIngrediente
					{
						codigoInventario = (int)r1["codInventario"],
						codigoProveedor = (int)r1["idProveedor"],
						codigoIngrediente = (int)r1["idIngrediente"],
						codigoUnidad = (int)r1["iCodUnidad"],
						costoUnitario = (int)r1["costoUnitario"],
						cantidad = (decimal)r1["cantidad"],
						valorEnInventario = (int)r1["valorEnInventario"],
						fechaInventario = (DateTime)r1["dFechaInventario"]
					};
					ingres.Add(entidad);
				}
				
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return ingres;
		}
		/// <summary>
		/// Reads every entry for one ingredient id through its own procedure, using the same row
		/// mapping as the search above, so a change to the column set must be made in both places.
		/// </summary>
		public static List<InventarioIngrediente> ConsultaInventarioxIngrediente(int idIngrediente)
		{
			List<InventarioIngrediente> ingres = new List<InventarioIngrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_b_Tab_InventarioxIngrediente", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Define el parámetro
			slqComando.Parameters.AddWithValue("@idIngrediente", idIngrediente);
			
			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();
				while (r1.Read())
				{
					InventarioIngrediente entidad = new InventarioIngrediente
					{
						codigoInventario = (int)r1["codInventario"],
						codigoProveedor = (int)r1["idProveedor"],
						codigoIngrediente = (int)r1["idIngrediente"],
						codigoUnidad = (int)r1["iCodUnidad"],
						costoUnitario = (int)r1["costoUnitario"],
						cantidad = (decimal)r1["cantidad"],
						valorEnInventario = (int)r1["valorEnInventario"],
						fechaInventario = (DateTime)r1["dFechaInventario"]
					};
					ingres.Add(entidad);
				}

			}
			finally
			{
				cnn.cerrarConexion();
			}
			return ingres;
		}
	}
}
