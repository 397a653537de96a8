using System;
using System.Data;
using System.Data.OleDb;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	/// <summary>
	/// Conexiones de las pruebas: el sustituto de OLE DB sobre el PostgreSQL que dice DALRAZO_PG.
	/// </summary>
	internal static class BaseDatos
	{
		/// <summary>
		/// Reads DALRAZO_PG and falls back to a local database. Conexion puts a Provider in front,
		/// so the connection string has the OLE DB form.
		/// </summary>
		public static readonly string Cadena = Environment.GetEnvironmentVariable("DALRAZO_PG")
			?? "Host=localhost;Username=dalrazo;Password=dalrazo;Database=dalrazo";

		public static OleDbConnection Conexion(string p_proveedor = "OraOLEDB.Oracle")
		{
			return new OleDbConnection("Provider=" + p_proveedor + ";" + Cadena);
		}

		/// <summary>
		/// Abre una transacción y crea en ella las funciones dadas; la prueba la deshace al final.
		/// </summary>
		public static IDbTransaction Transaccion(IDbConnection p_conexion, params string[] p_sql)
		{
			// Opens the connection here, so the connection must come in closed. Callers close it
			// before calling again.
			p_conexion.Open();
			var v_transaccion = p_conexion.BeginTransaction();
			foreach (var v_sql in p_sql)
				Ejecutar(v_transaccion, v_sql);
			return v_transaccion;
		}

		public static object Ejecutar(IDbTransaction p_transaccion, string p_sql)
		{
			using (var v_comando = p_transaccion.Connection.CreateCommand())
			{
				v_comando.Transaction = p_transaccion;
				v_comando.CommandText = p_sql;
				return v_comando.ExecuteScalar();
			}
		}
	}
}
