/*
 * Static data-access methods for handroll–ingredient rows. Each call creates a new Conexion, runs
 * one stored procedure and closes that Conexion in a finally block. Insert, update, delete and the
 * per-handroll listing share one procedure and select the action with the @modo letter I, U, D or
 * C; the search and the full listing use two other procedures. Write methods catch SqlException
 * and return its text as a status string. Read methods map each row into a HandrollIngrediente and
 * let exceptions reach the caller once the Conexion is closed. The class keeps no state between
 * calls beyond two constants, so the methods can be called in any order.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
	public class HandrollIngredienteData
	{
		/// <summary>
		/// Server and database names passed to Conexion.abrirConexion by every method of this
		/// class; each data class repeats the same pair.
		/// </summary>
		private const string Servidor = "localhost";
		private const string BaseDatos = "db_DraveRa";

		public static string InsertaHandrollIngrediente(HandrollIngrediente registro)
		{


			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_HandrollIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "I");
			slqComando.Parameters.AddWithValue("@IdHandrollIngrediente", registro.IdHandrollIngrediente);
			slqComando.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
			slqComando.Parameters.AddWithValue("@DescripcionHandroll", registro.DescripcionHandroll);
			slqComando.Parameters.AddWithValue("@IdHandroll", registro.IdHandroll);

			// The output text is limited to 50 characters, so a longer message from the procedure
			// comes back cut to that size.
			slqComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
			slqComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;
			try
			{
				slqComando.ExecuteNonQuery();
				resultado = Convert.ToString(slqComando.Parameters["@mensaje"].Value);
			}
			catch (SqlException ex)
			{
				// The early return still runs the finally block, so the Conexion is closed. The
				// caller receives the whole exception text, stack trace included.
				return "Error en el registro : " + ex;
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return resultado;
		}

		public static string ActualizaHandrollIngrediente(HandrollIngrediente registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_HandrollIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "U");
			slqComando.Parameters.AddWithValue("@IdHandrollIngrediente", registro.IdHandrollIngrediente);
			slqComando.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
			slqComando.Parameters.AddWithValue("@DescripcionHandroll", registro.DescripcionHandroll);
			slqComando.Parameters.AddWithValue("@IdHandroll", registro.IdHandroll);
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

		public static string EliminaHandrollIngrediente(HandrollIngrediente registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_HandrollIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "D");
			slqComando.Parameters.AddWithValue("@IdHandrollIngrediente", registro.IdHandrollIngrediente);
			slqComando.Parameters.AddWithValue("@IdIngrediente", registro.IdIngrediente);
			// The key fields come from the record, but the description is replaced by the literal
			// "Delete".
			slqComando.Parameters.AddWithValue("@DescripcionHandroll", "Delete");
			slqComando.Parameters.AddWithValue("@IdHandroll", registro.IdHandroll);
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

		public static List<HandrollIngrediente> ConsultaHandrollIngrediente(string iIdHandrollIngrediente)
		{
			List<HandrollIngrediente> registro = new List<HandrollIngrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_b_Tab_HandrollIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Define el parámetro
			slqComando.Parameters.AddWithValue("@cCampo", "T");
			slqComando.Parameters.AddWithValue("@vBuscar", iIdHandrollIngrediente);
			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();
				while (r1.Read())
				{
					// Direct casts throw InvalidCastException on a NULL column or a column of
					// another type, which aborts the whole search instead of skipping the row.
					HandrollIngrediente entidad = new HandrollIngrediente
					{
						IdHandrollIngrediente = (int)r1["IdHandrollIngrediente"],
						IdIngrediente = (int)r1["IdIngrediente"],
						IdHandroll = (int)r1["IdHandroll"],
						DescripcionHandroll = (string)r1["DescripcionHandroll"]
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

		public static List<HandrollIngrediente> ListaRellenoIngredientes()
		{
			List<HandrollIngrediente> handrollIng = new List<HandrollIngrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_c_Tab_HandrollIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();

				// HasRows only guards the loop. With no rows the empty list is returned, which is
				// the same outcome the Read loop alone would give.
				if (r1.HasRows)
				{
					while (r1.Read())
					{
						HandrollIngrediente entidad = new HandrollIngrediente
						{
							IdHandrollIngrediente = (int)r1["IdHandrollIngrediente"],
							IdIngrediente = (int)r1["IdIngrediente"],
							IdHandroll = (int)r1["IdHandroll"],
							DescripcionHandroll = (string)r1["DescripcionHandroll"]
						};
						handrollIng.Add(entidad);
					}
				}

			}
			finally
			{
				cnn.cerrarConexion();
			}
			return handrollIng;
		}
		/// <summary>
		/// lista los datos de un handroll
		/// </summary>
		/// <param name="HandrollIng">handroll a consultar</param>
		public static List<HandrollIngrediente> ListaHandrollIngredientes(HandrollIngrediente HandrollIng)
		{
			List<HandrollIngrediente> HandrollIngre = new List<HandrollIngrediente>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			// The listing reuses the write procedure in mode C. Only IdHandroll comes from the
			// argument; the other inputs get fixed placeholder values so the full parameter set is
			// still sent.
			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_HandrollIngredientes", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )
			slqComando.Parameters.AddWithValue("@modo", "C");
			slqComando.Parameters.AddWithValue("@IdHandrollIngrediente", 0);
			slqComando.Parameters.AddWithValue("@IdIngrediente", 0);
			slqComando.Parameters.AddWithValue("@DescripcionHandroll", "");
			slqComando.Parameters.AddWithValue("@IdHandroll", HandrollIng.IdHandroll);
			slqComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
			slqComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;
			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();

				if (r1.HasRows)
				{
					while (r1.Read())
					{
						// Only IdHandroll and DescripcionHandroll are read here, so the other
						// properties of each returned item keep their default values.
						HandrollIngrediente entidad = new HandrollIngrediente
						{
							IdHandroll = (int)r1["IdHandroll"],
							DescripcionHandroll = (string)r1["DescripcionHandroll"]
						};
						HandrollIngre.Add(entidad);
					}
				}

			}
			finally
			{
				cnn.cerrarConexion();
			}
			return HandrollIngre;
		}
	}
}
