/*
 * Static data access for menu entries, each holding an id, a description and a path. Insert,
 * update and delete go through sp_iudc_Tab_Menu with @modo I, U or D. Each method creates a new
 * Conexion and closes it in finally. A search by caller-chosen field and a full listing map rows
 * into Menu objects.
 */
using EltaTra.Models;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace EltaTra.Data
{
	public class MenuData
	{
		private const string Servidor = "localhost";
		private const string BaseDatos = "db_DraveRa";

		public static string InsertaMenu(Menu registro)
		{

			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_Menu", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "I");
			slqComando.Parameters.AddWithValue("@IdMenu", registro.IdMenu);
			slqComando.Parameters.AddWithValue("@DescripcionMenu", registro.DescripcionMenu);
			slqComando.Parameters.AddWithValue("@PathMenu", registro.PathMenu);

			slqComando.Parameters.Add("@mensaje", SqlDbType.VarChar, 50);
			slqComando.Parameters["@mensaje"].Direction = ParameterDirection.Output;
			try
			{
				slqComando.ExecuteNonQuery();
				// Only the insert reports the procedure's own @mensaje text back to the caller;
				// update and delete return fixed text.
				resultado = Convert.ToString(slqComando.Parameters["@mensaje"].Value);
			}
			catch (SqlException ex)
			{
				// The finally block still closes the Conexion before this error text is returned.
				return "Error en el registro : " + ex;
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return resultado;
		}

		public static string ActualizaMenu(Menu registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_Menu", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			slqComando.Parameters.AddWithValue("@modo", "U");
			slqComando.Parameters.AddWithValue("@IdMenu", registro.IdMenu);
			slqComando.Parameters.AddWithValue("@DescripcionMenu", registro.DescripcionMenu);
			slqComando.Parameters.AddWithValue("@PathMenu", registro.PathMenu);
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
		public static string EliminaMenu(Menu registro)
		{
			string resultado;
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);


			SqlCommand slqComando = new SqlCommand("sp_iudc_Tab_Menu", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Unlike the ingredient and handroll delete methods, this one sends the full record,
			// including description and path, rather than a placeholder.
			slqComando.Parameters.AddWithValue("@modo", "D");
			slqComando.Parameters.AddWithValue("@IdMenu", registro.IdMenu);
			slqComando.Parameters.AddWithValue("@DescripcionMenu", registro.DescripcionMenu);
			slqComando.Parameters.AddWithValue("@PathMenu", registro.PathMenu);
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
		public static List<Menu> ConsultaMenu(string campo, string registro)
		{
			List<Menu> listaMenus = new List<Menu>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_b_Tab_Menu", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			// Define el parámetro
			slqComando.Parameters.AddWithValue("@cCampo", campo);
			slqComando.Parameters.AddWithValue("@vBuscar", registro);
			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();
				while (r1.Read())
				{
					Menu entidad = new Menu
					{
						IdMenu = (int)r1["IdMenu"],
						DescripcionMenu = Convert.ToString(r1["DescripcionMenu"]).Trim(),
						PathMenu = (string)r1["PathMenu"]
					};
					listaMenus.Add(entidad);
				}
				
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return listaMenus;
		}

		/// <summary>
		/// Lists every menu through sp_c_Tab_Menu; an empty result gives an empty list.
		/// </summary>
		public static List<Menu> ListaMenu()
		{
			List<Menu> listaMenus = new List<Menu>();
			Conexion cnn = new Conexion();
			SqlConnection conexion = cnn.abrirConexion(Servidor, BaseDatos);

			SqlCommand slqComando = new SqlCommand("sp_c_Tab_Menu", conexion);
			slqComando.CommandType = CommandType.StoredProcedure; // Tipo de Comando (StoredProcedure, )

			try
			{
				SqlDataReader r1 = slqComando.ExecuteReader();

				if (r1.HasRows)
				{
					while (r1.Read())
					{
						// Position-based reads require the listing procedure to return id,
						// description and path in that order. Both text fields are uppercased with
						// the current culture, so paths from this list may differ in case from
						// those returned by ConsultaMenu.
						Menu entidad = new Menu
						{
							IdMenu = r1.GetInt32(0),
							DescripcionMenu = r1.GetString(1).ToUpper(),
							PathMenu = r1.GetString(2).ToUpper()
						};
						listaMenus.Add(entidad);
					}
				}
				
			}
			finally
			{
				cnn.cerrarConexion();
			}
			return listaMenus;
		}
	}
}
