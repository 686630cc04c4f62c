/*
 * Static data access for ingredients. Each method creates a new Conexion, runs one stored
 * procedure and closes the Conexion in finally. Insert, update and delete all call
 * sp_iud_Tab_Ingrediente with no mode parameter. The search and the full listing use their own
 * procedures and map the rows into Ingrediente objects.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
	public class IngredienteData
	{
		private const string Servidor = "localhost";
		private const string BaseDatos = "db_DraveRa";

		public static string InsertaIngrediente(Ingrediente registro)
		{

			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_iud_Tab_Ingrediente", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Insert and update send the identical two parameters, so nothing on this side tells
			// the two calls apart. The result text is fixed here rather than taken from the
			// procedure.
			slqComando.Parameters.AddWithValue("@IdIngrediente", registro.iIdIngrediente);
			slqComando.Parameters.AddWithValue("@Descripcion", registro.sDescripcion);
			try
			{
				slqComando.ExecuteNonQuery();
				resultado = "Registro ingresado correctamente...";
			}
			catch (SqlException ex)
			{
				// Returning inside catch still runs finally, so the Conexion is closed before the
				// error text reaches the caller.
				return "Error en el registro : " + ex;
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return resultado;
		}

		public static string ActualizaIngrediente(Ingrediente registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iud_Tab_Ingrediente", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@IdIngrediente", registro.iIdIngrediente);
			slqComando.Parameters.AddWithValue("@Descripcion", registro.sDescripcion);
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
		public static string EliminaIngrediente(Ingrediente registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iud_Tab_Ingrediente", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@IdIngrediente", registro.iIdIngrediente);
			// The only difference from the update call is the literal "Delete" sent in place of
			// the record's description.
			slqComando.Parameters.AddWithValue("@Descripcion", "Delete");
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
		public static List<Ingrediente> ConsultaIngrediente(string iIdIngrediente)
		{
			List<Ingrediente> registro = new List<Ingrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_b_Tab_Ingrediente", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Define el parámetro
			slqComando.Parameters.AddWithValue("@cCampo", "T");
			slqComando.Parameters.AddWithValue("@vBuscar", iIdIngrediente);
			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();
				while (r1.Read())
				{
					// Convert.ToString does not throw on a NULL description as a cast would, and
					// Trim removes surrounding spaces from the stored value.
					Ingrediente entidad = new Ingrediente
					{
						iIdIngrediente = (int)r1["IdIngrediente"],
						sDescripcion = Convert.ToString(r1["Descripcion"]).Trim(),
					};
					registro.Add(entidad);
				}

			}
			finally
			{
				cnn.cerrarConexion();
			}
			return registro;
		}

		public static List<Ingrediente> ListaIngredientes()
		{
			List<Ingrediente> ingres = new List<Ingrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_c_Tab_Ingrediente", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();

				if (r1.HasRows)
				{
					while (r1.Read())
					{
						// Columns are read by position, so the listing procedure must return the
						// id first and the description second. GetString throws on NULL, and
						// ToUpper uses the current culture.
						Ingrediente entidad = new Ingrediente
						{
							iIdIngrediente = r1.GetInt32(0),
							sDescripcion = r1.GetString(1).ToUpper(),

						};
						ingres.Add(entidad);
					}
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
