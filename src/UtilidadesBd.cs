using System;
using System.Data;
using System.Diagnostics;

namespace Dalrazo.Rf.EntradaFabricacion
{
	/// <summary>
	/// Utilidades para el acceso a la base de datos.
	/// </summary>
	public static class UtilidadesBd
	{
		/// <summary>
		/// Tipo de una función accionada sobre la base de datos.
		/// </summary>
		/// <param name="p_transaccion">Transacción a la que se delega la ejecución.</param>
		public delegate void Accion(IDbTransaction p_transaccion);

		/// <summary>
		/// Tipo de una función a invocar sobre la base de datos.
		/// </summary>
		/// <typeparam name="TResultado">Resultado de la ejecución de la función.</typeparam>
		/// <param name="p_transaccion">Transacción a la que se delega la ejecución.</param>
		/// <returns>Resultado de la consulta.</returns>
		public delegate TResultado Consulta<TResultado>(IDbTransaction p_transaccion);


		/// <summary>
		/// Ejecuta una acción en la base de datos.
		/// </summary>
		/// <param name="p_conexion">Conexión con la base de datos.</param>
		/// <param name="p_accion">Acción a ejecutar.</param>
		public static void Ejecutar(this IDbConnection p_conexion, Accion p_accion)
		{
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			if (p_accion == null)
				throw new ArgumentNullException("p_accion");

			// Abrir base de datos si no está abierta...
			bool conexionYaEstabaAbierta = (p_conexion.State & ConnectionState.Open) == ConnectionState.Open;
			// The bitmask test also counts states such as Open combined with Executing as open. A
			// connection found open here is left open, and only one opened here is closed in
			// finally.
			if (conexionYaEstabaAbierta == false)
			{
				Trace.WriteLine("Abriendo conexión con la base de datos...");
				p_conexion.Open();
			}

			try
			{
				Trace.WriteLine("Iniciando nueva transacción...");
				// The transaction starts inside try, so a failing BeginTransaction still closes a
				// connection opened above.
				IDbTransaction transaccion = p_conexion.BeginTransaction();

				try
				{
					p_accion(transaccion);
				}
				catch
				{
					// Any exception from the action rolls back and is rethrown with its original
					// stack trace; Commit runs only when the action returns normally.
					transaccion.Rollback();
					Trace.WriteLine("Rollback! Se han deshecho los cambios!");
					throw;
				}

				// If Commit throws, no rollback is attempted here; the exception propagates after
				// the finally block runs.
				transaccion.Commit();
				Trace.WriteLine("Commit! Se han hecho permanentes los cambios");
			}
			finally
			{
				// Si se ha abierto la conexión, cerrar...
				if (conexionYaEstabaAbierta == false)
				{
					p_conexion.Close();
					Trace.WriteLine("Se ha cerrado la conexión con la base de datos...");
				}
			}
		}

		/// <summary>
		/// Ejecuta una consulta en la base de datos.
		/// </summary>
		/// <typeparam name="TResultado">Resultado devuelto por la consulta.</typeparam>
		/// <param name="p_conexion">Conexión con la base de datos.</param>
		/// <param name="p_consulta">Consulta ejecutada sobre la base de datos.</param>
		/// <returns>Resultado de la consulta ejecutada.</returns>
		public static TResultado EjecutarConsulta<TResultado>(this IDbConnection p_conexion, Consulta<TResultado> p_consulta)
		{
			// Delegates to Ejecutar<TResultado>, so the result is returned only after the
			// transaction commits.
			return p_conexion.Ejecutar(p_consulta);
		}

		/// <summary>
		/// Ejecuta una acción en la base de datos.
		/// </summary>
		/// <typeparam name="TResultado">Resultado de la ejecución.</typeparam>
		/// <param name="p_conexion">Conexión con la base de datos.</param>
		/// <param name="p_consulta">Función a invocar.</param>
		/// <returns>Resultado de la función.</returns>
		public static TResultado Ejecutar<TResultado>(this IDbConnection p_conexion, Consulta<TResultado> p_consulta)
		{
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			if (p_consulta == null)
				throw new ArgumentNullException("p_consulta");

			// Abrir base de datos si no está abierta...
			bool conexionYaEstabaAbierta = (p_conexion.State & ConnectionState.Open) == ConnectionState.Open;
			if (conexionYaEstabaAbierta == false)
			{
				// Here the trace is written after Open, so a failing Open leaves no trace message.
				p_conexion.Open();
				Trace.WriteLine("Abriendo conexión con la base de datos...");
			}


			// Assigned only when the query returns; any exception leaves the method before the
			// return, so it is never read unassigned.
			TResultado resultado;
			try
			{
				IDbTransaction transaccion = p_conexion.BeginTransaction();
				Trace.WriteLine("Iniciando nueva transacción...");

				try
				{
					resultado = p_consulta(transaccion);
				}
				catch
				{
					transaccion.Rollback();
					Trace.WriteLine("Rollback! Se han deshecho los cambios!");
					throw;
				}

				transaccion.Commit();
				Trace.WriteLine("Commit! Se han hecho permanentes los cambios");
			}
			finally
			{
				// Si se ha abierto la conexión, cerrar...
				if (conexionYaEstabaAbierta == false)
				{
					p_conexion.Close();
					Trace.WriteLine("Se ha cerrado la conexión con la base de datos...");
				}
			}

			return resultado;
		}
	}
}
