/*
 * Reads a range from the command line, opens a connection and obtains two delegates: one for the
 * stored function named by the `cuadrados` type, one for an inline SQL query. Inside the single
 * transaction passed in by `Ejecutar`, it first creates or replaces that function and then prints
 * the rows from both delegates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;

namespace Dalrazo.Rf.EntradaFabricacion.Ejemplo
{
	public interface ICuadrado
	{
		int Numero { get; }
		int Cuadrado { get; }
	}

	/// <summary>
	/// La función "cuadrados" de la base de datos.
	/// </summary>
	public delegate IEnumerable<ICuadrado> cuadrados(IDbTransaction p_transaccion, int p_desde, int p_hasta);

	/// <summary>
	/// Uso: dotnet run --project example -- DESDE HASTA
	/// </summary>
	internal static class Programa
	{
		private static void Main(string[] p_args)
		{
			// Fewer than two arguments, or a non-numeric one, throws here before any connection is
			// made.
			int v_desde = int.Parse(p_args[0]);
			int v_hasta = int.Parse(p_args[1]);
			string v_cadena = Environment.GetEnvironmentVariable("DALRAZO_PG")
				?? "Host=localhost;Username=dalrazo;Password=dalrazo;Database=dalrazo";
			Trace.Listeners.Add(new ConsoleTraceListener());

			// The `OleDbConnection` here strips the `Provider` part and hands the rest to Npgsql.
			using (var v_conexion = new OleDbConnection("Provider=OraOLEDB.Oracle;" + v_cadena))
			{
				var v_cuadrados = Funcion.Crear<cuadrados>(v_conexion);
				// Only even n pass the filter, so 1..5 yields 2 and 4.
				var v_consulta = Funcion.CrearSql<IEnumerable<ICuadrado>, int, int>(v_conexion,
					(p_desde, p_hasta) => "select n as numero, n * n as cuadrado from generate_series(@p_desde, @p_hasta) n where n % 2 = 0");

				v_conexion.Ejecutar(p_transaccion =>
				{
					using (var v_comando = p_transaccion.Connection.CreateCommand())
					{
						v_comando.Transaction = p_transaccion;
						// `create or replace` lets reruns succeed, and the function must exist
						// before the call below.
						v_comando.CommandText = "create or replace function cuadrados(p_desde int, p_hasta int) " +
							"returns table(numero int, cuadrado int) language sql as $$ select n, n * n from generate_series(p_desde, p_hasta) n $$";
						v_comando.ExecuteNonQuery();
					}

					// Every n in the range is returned, so 1..3 prints 1, 4 and 9.
					foreach (var v_fila in v_cuadrados(p_transaccion, v_desde, v_hasta))
						Console.WriteLine("procedimiento: {0}² = {1}", v_fila.Numero, v_fila.Cuadrado);
					foreach (var v_fila in v_consulta(p_transaccion, v_desde, v_hasta))
						Console.WriteLine("consulta (pares): {0}² = {1}", v_fila.Numero, v_fila.Cuadrado);
				});
			}
		}
	}
}
