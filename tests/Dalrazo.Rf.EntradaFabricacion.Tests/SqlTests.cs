/*
 * Tests Funcion.CrearSql, which builds a delegate from a lambda whose parameter names match
 * @placeholders in the SQL it returns. The arguments are expected to arrive in the SQL as
 * literals, so text, dates, decimals and null must keep their values whatever the current culture.
 * The tests also cover enumerating raw IDataRecord rows, the eight-argument overload and an
 * argument type with no literal form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class SqlTests
	{
		public interface IFila
		{
			string Texto { get; }
			DateTime Fecha { get; }
			decimal Importe { get; }
			int Opcional { get; }
		}

		[Theory]
		[InlineData("")]
		[InlineData("de-DE")]	// coma decimal: los literales no dependen de la cultura
		public void FilasTipadas_ConLosArgumentosComoLiterales(string p_cultura)
		{
			// The empty name is the invariant culture. Under de-DE, 1.25 written with the current
			// culture would read 1,25 and break the SQL.
			CultureInfo.CurrentCulture = new CultureInfo(p_cultura);
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_consulta = Funcion.CrearSql<IEnumerable<IFila>, string, DateTime, decimal, int?>(v_conexion,
					(p_texto, p_fecha, p_importe, p_opcional) =>
						"select @p_texto || ' <ventas@dalrazo.es>' as texto, @p_fecha as fecha, @p_importe * 2 as importe, coalesce(@p_opcional, -1) as opcional");
				var v_transaccion = BaseDatos.Transaccion(v_conexion);

				// The quote in the text must be escaped in its literal, and the date must keep its
				// time. 1.25 doubles to 2.5, and null must become SQL null so that coalesce gives
				// -1.
				var v_filas = v_consulta(v_transaccion, "O'Brien", new DateTime(2026, 12, 10, 8, 30, 0), 1.25m, null).ToList();
				v_transaccion.Rollback();

				var v_fila = Assert.Single(v_filas);
				Assert.Equal("O'Brien <ventas@dalrazo.es>", v_fila.Texto);	// la @ sin argumento queda como está
				Assert.Equal(new DateTime(2026, 12, 10, 8, 30, 0), v_fila.Fecha);
				Assert.Equal(2.5m, v_fila.Importe);
				Assert.Equal(-1, v_fila.Opcional);
			}
		}

		[Fact]
		public void Registros_SeLeenMientrasSeRecorren()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_consulta = Funcion.CrearSql<IEnumerable<IDataRecord>, int>(v_conexion,
					p_hasta => "select n, 'fila ' || n as texto from generate_series(1, @p_hasta) n");
				var v_transaccion = BaseDatos.Transaccion(v_conexion);

				// Each record is read while enumeration stands on its row, by ordinal or by column
				// name, so the Select reads its values before moving on.
				var v_textos = v_consulta(v_transaccion, 3).Select(p => p.GetInt32(0) + ":" + p["texto"]).ToList();
				v_transaccion.Rollback();

				Assert.Equal(new[] { "1:fila 1", "2:fila 2", "3:fila 3" }, v_textos);
			}
		}

		public interface ITexto
		{
			string Texto { get; }
		}

		[Fact]
		public void SobrecargaDeOchoArgumentos_CadaArgumentoEnSuSitio()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				// The generic arguments after the row type map in order to a through h, so
				// concat_ws would show any swap in 1,2,3,4,5,6,7,8.
				var v_consulta = Funcion.CrearSql<IEnumerable<ITexto>, int, int, int, int, int, int, int, int>(v_conexion,
					(a, b, c, d, e, f, g, h) => "select concat_ws(',', @a, @b, @c, @d, @e, @f, @g, @h) as texto");
				var v_transaccion = BaseDatos.Transaccion(v_conexion);

				var v_fila = v_consulta(v_transaccion, 1, 2, 3, 4, 5, 6, 7, 8).Single();
				v_transaccion.Rollback();

				Assert.Equal("1,2,3,4,5,6,7,8", v_fila.Texto);
			}
		}

		[Fact]
		public void ArgumentoSinFormaLiteral_Lanza()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_consulta = Funcion.CrearSql<IEnumerable<IDataRecord>, Guid>(v_conexion, p_id => "select @p_id");

				// A Guid argument has no literal form, so the call is expected to throw
				// InvalidOperationException, here with a null transaction.
				Assert.Throws<InvalidOperationException>(() => v_consulta(null, Guid.NewGuid()));
			}
		}
	}
}
