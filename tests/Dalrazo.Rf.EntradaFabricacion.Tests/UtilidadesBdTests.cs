/*
 * Tests the IDbConnection extensions Ejecutar and EjecutarConsulta, which run a callback in a
 * transaction. The tests expect a commit when the callback returns and a rollback when it throws.
 * A connection that starts closed must end closed, and an open one must stay open. ConTabla
 * commits a real table and insert function so that the rows can be read back afterwards, then
 * drops them.
 */
using System;
using System.Data;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class UtilidadesBdTests
	{
		public delegate void utilidades_inserta(IDbTransaction p_transaccion, int p_valor);

		const string Tabla = "create table utilidades_prueba(valor int)";
		const string Inserta = "create function utilidades_inserta(p_valor int) returns void " +
			"language sql as $$ insert into utilidades_prueba values (p_valor) $$";
		const string Borra = "drop function utilidades_inserta(int); drop table utilidades_prueba";

		[Fact]
		public void Ejecutar_ConfirmaAlTerminarYDeshaceSiFalla()
		{
			ConTabla((p_conexion, p_inserta) =>
			{
				// The connection started closed and must be closed again, with the insert of 1
				// committed.
				p_conexion.Ejecutar(p_transaccion => p_inserta(p_transaccion, 1));
				Assert.Equal(ConnectionState.Closed, p_conexion.State);

				// Abierta, para que no sea el cierre el que deshaga la inserción
				p_conexion.Open();
				var v_error = new InvalidOperationException("falla");
				// The very same exception object must come out, not a wrapper.
				Assert.Same(v_error, Assert.Throws<InvalidOperationException>(() => p_conexion.Ejecutar(p_transaccion =>
				{
					p_inserta(p_transaccion, 2);
					throw v_error;
				})));
				Assert.Equal(ConnectionState.Open, p_conexion.State);

				// Only 1 remains, because 2 was inserted in the failed call and rolled back.
				Assert.Equal("1", Valores(p_conexion));
			});
		}

		[Fact]
		public void EjecutarConsulta_ConfirmaAlTerminarYDeshaceSiFalla()
		{
			ConTabla((p_conexion, p_inserta) =>
			{
				Assert.Equal(3, p_conexion.EjecutarConsulta(p_transaccion =>
				{
					p_inserta(p_transaccion, 3);
					return 3;
				}));
				Assert.Equal(ConnectionState.Closed, p_conexion.State);

				p_conexion.Open();
				var v_error = new InvalidOperationException("falla");
				Assert.Same(v_error, Assert.Throws<InvalidOperationException>(() => p_conexion.Ejecutar<int>(p_transaccion =>
				{
					p_inserta(p_transaccion, 4);
					throw v_error;
				})));
				Assert.Equal(ConnectionState.Open, p_conexion.State);

				// 3 was committed with the result of EjecutarConsulta, and 4 was rolled back.
				Assert.Equal("3", Valores(p_conexion));
			});
		}

		/// <summary>
		/// Crea la tabla y la función que inserta en ella, pasa la prueba con la conexión cerrada y las borra al final.
		/// </summary>
		static void ConTabla(Action<IDbConnection, utilidades_inserta> p_prueba)
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				// The setup is committed rather than rolled back, because the table must outlive
				// several transactions. Borra drops it in the finally block.
				BaseDatos.Transaccion(v_conexion, Tabla, Inserta).Commit();
				v_conexion.Close();
				try
				{
					p_prueba(v_conexion, Funcion.Crear<utilidades_inserta>(v_conexion));
				}
				finally
				{
					// The test may leave the connection open, and BaseDatos.Transaccion opens it,
					// so it is closed first.
					v_conexion.Close();
					BaseDatos.Transaccion(v_conexion, Borra).Commit();
				}
			}
		}

		static string Valores(IDbConnection p_conexion)
		{
			// string_agg lists the values in order, so 1 and 3 committed read as 1,3.
			return (string) p_conexion.EjecutarConsulta(p_transaccion =>
				BaseDatos.Ejecutar(p_transaccion, "select string_agg(valor::text, ',' order by valor) from utilidades_prueba"));
		}
	}
}
