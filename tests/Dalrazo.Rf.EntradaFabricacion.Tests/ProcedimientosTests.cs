/*
 * Runs delegates built by Funcion.Crear against real PostgreSQL functions. Each test creates its
 * function inside a transaction from BaseDatos.Transaccion, calls the delegate with that
 * transaction and rolls back, so nothing persists. The type name, or its Nombre attribute, names
 * the function, and the parameters after the transaction become its arguments. An IEnumerable of
 * an interface maps result columns to properties, and out or ref parameters receive output values.
 * The last tests cover database errors, trace output and the guards on the delegate and connection
 * types.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Data.Common;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class ProcedimientosTests
	{
		public interface IFila
		{
			int Entero { get; }
			string Texto { get; }
			decimal Importe { get; }
			DateTime Fecha { get; }
			int? Opcional { get; }
			bool SinOpcional { get; }
		}

		/// <summary>
		/// The lower-case type name must match the SQL function filas. The C# decimal reaches a
		/// double precision parameter, and the nullable int may be null.
		/// </summary>
		public delegate IEnumerable<IFila> filas(IDbTransaction p_transaccion, int p_veces, string p_texto, decimal p_importe, DateTime p_fecha, int? p_opcional);

		/// <summary>
		/// One row per n from 1 to p_veces. With 3, 1.5 and null it gives importe 1.5, 3.0 and 4.5,
		/// fechas one to three days later, and sin_opcional true, which fills the property
		/// SinOpcional.
		/// </summary>
		const string Filas = "create function filas(p_veces int, p_texto text, p_importe double precision, p_fecha timestamp, p_opcional int) " +
			"returns table(entero int, texto text, importe numeric, fecha timestamp, opcional int, sin_opcional boolean) language sql as " +
			"$$ select n, p_texto || n, (p_importe * n)::numeric, p_fecha + n * interval '1 day', p_opcional, p_opcional is null from generate_series(1, p_veces) n $$";

		[Theory]
		[InlineData("OraOLEDB.Oracle")]
		[InlineData("MSDAORA")]
		public void Filas_DeUnaFuncionDeConjunto(string p_proveedor)
		{
			using (var v_conexion = BaseDatos.Conexion(p_proveedor))
			{
				// The delegate is created before BaseDatos.Transaccion opens the connection, so
				// Crear must work on a closed connection.
				var v_filas = Funcion.Crear<filas>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion, Filas);

				// ToList reads all rows before Rollback ends the transaction the query ran in.
				var v_resultado = v_filas(v_transaccion, 3, "fila ", 1.5m, new DateTime(2026, 12, 10), null).ToList();
				v_transaccion.Rollback();

				Assert.Equal(new[] { 1, 2, 3 }, v_resultado.Select(p => p.Entero));
				Assert.Equal("fila 2", v_resultado[1].Texto);
				// Row index 2 is n = 3: 1.5 * 3 = 4.5, returned as numeric and read as decimal.
				Assert.Equal(4.5m, v_resultado[2].Importe);
				Assert.Equal(new DateTime(2026, 12, 11), v_resultado[0].Fecha);
				Assert.Null(v_resultado[0].Opcional);
				Assert.True(v_resultado[0].SinOpcional);
			}
		}

		public delegate int suma(IDbTransaction p_transaccion, int p_a, int p_b);

		public delegate void divide(IDbTransaction p_transaccion, int p_dividendo, int p_divisor, out int p_cociente, ref int p_resto);

		[Fact]
		public void NoConsulta_DevuelveResultadoYParametrosDeSalida()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_suma = Funcion.Crear<suma>(v_conexion);
				var v_divide = Funcion.Crear<divide>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion,
					"create function suma(p_a int, p_b int) returns int language sql as $$ select p_a + p_b $$",
					"create function divide(p_dividendo int, p_divisor int, out p_cociente int, inout p_resto int) language sql as " +
					"$$ select p_dividendo / p_divisor, p_dividendo % p_divisor + p_resto $$");

				int v_cociente;
				int v_resto = 100;
				// A scalar return gives the function result directly: 2 + 3 = 5.
				var v_total = v_suma(v_transaccion, 2, 3);
				// out maps to an out argument and ref to inout. The function gives 17 / 5 = 3 for
				// p_cociente and 17 % 5 + 100 = 102, which is written back to v_resto.
				v_divide(v_transaccion, 17, 5, out v_cociente, ref v_resto);
				v_transaccion.Rollback();

				Assert.Equal(5, v_total);
				Assert.Equal(3, v_cociente);
				Assert.Equal(102, v_resto);
			}
		}

		public interface ISinSigno
		{
			ushort Corto { get; }
			uint Entero { get; }
			ulong Largo { get; }
			short? Opcional { get; }
		}

		/// <summary>
		/// PostgreSQL has no unsigned types, so the SQL function takes the next wider signed ones:
		/// ushort as int, uint as bigint, ulong as numeric.
		/// </summary>
		public delegate IEnumerable<ISinSigno> sin_signo(IDbTransaction p_transaccion, ushort p_corto, uint p_entero, ulong p_largo, short? p_opcional);

		[Fact]
		public void SinSignoYCortoNulable_VanYVuelven()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_sinSigno = Funcion.Crear<sin_signo>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion,
					"create function sin_signo(p_corto int, p_entero bigint, p_largo numeric, p_opcional smallint) " +
					"returns table(corto int, entero bigint, largo numeric, opcional smallint) language sql as $$ select p_corto, p_entero, p_largo, p_opcional $$");

				// Each maximum exceeds the signed type of the same width, so it only comes back
				// intact if it is widened on the way in and narrowed on the way out without
				// overflow. -5 checks a nullable short.
				var v_fila = v_sinSigno(v_transaccion, ushort.MaxValue, uint.MaxValue, ulong.MaxValue, -5).Single();
				v_transaccion.Rollback();

				Assert.Equal(ushort.MaxValue, v_fila.Corto);
				Assert.Equal(uint.MaxValue, v_fila.Entero);
				Assert.Equal(ulong.MaxValue, v_fila.Largo);
				Assert.Equal((short) -5, v_fila.Opcional);
			}
		}

		/// <summary>
		/// Nombre replaces the type name Eco. Size(StringLength = 3) limits the string, so abcdef
		/// reaches the function as abc and returns as &lt;abc&gt;.
		/// </summary>
		[Nombre("eco")]
		public delegate string Eco(IDbTransaction p_transaccion, [Size(StringLength = 3)] string p_texto);

		[Fact]
		public void Atributos_NombreLlamaALaFuncionYSizeFijaElTamaño()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_eco = Funcion.Crear<Eco>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion,
					"create function eco(p_texto text) returns text language sql as $$ select '<' || p_texto || '>' $$");

				var v_resultado = v_eco(v_transaccion, "abcdef");
				v_transaccion.Rollback();

				Assert.Equal("<abc>", v_resultado);
			}
		}

		public interface IUnico
		{
			int Valor { get; }
		}

		public delegate IEnumerable<IUnico> falla(IDbTransaction p_transaccion);

		public delegate void falla_nq(IDbTransaction p_transaccion);

		[Fact]
		public void Errores_DeLaBaseDeDatos()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_falla = Funcion.Crear<falla>(v_conexion);
				var v_fallaNq = Funcion.Crear<falla_nq>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion,
					"create function falla() returns table(valor int) language plpgsql as $$ begin raise exception 'fallo provocado'; end $$");
				// An error while reading rows arrives as DalrazoException, whose Funcion names the
				// called function and whose message contains the database text.
				var v_excepcion = Assert.Throws<DalrazoException>(() => v_falla(v_transaccion).ToList());
				v_transaccion.Rollback();
				Assert.Contains("fallo provocado", v_excepcion.Message);
				Assert.Equal("falla", v_excepcion.Funcion);

				// BaseDatos.Transaccion opens the connection itself, so it is closed before the
				// second case.
				v_conexion.Close();
				v_transaccion = BaseDatos.Transaccion(v_conexion,
					"create function falla_nq() returns void language plpgsql as $$ begin raise exception 'fallo sin filas'; end $$");
				using (var v_traza = new Traza())
				{
					// For a void delegate the provider's DbException comes through unwrapped, and
					// the trace marks the failed call with !!!.
					var v_original = Assert.ThrowsAny<DbException>(() => v_fallaNq(v_transaccion));
					Assert.Contains("fallo sin filas", v_original.Message);
					Assert.Contains("!!! falla_nq()", v_traza.Texto);
				}
				v_transaccion.Rollback();
			}
		}

		public interface INumero
		{
			int Numero { get; }
		}

		public delegate IEnumerable<INumero> serie(IDbTransaction p_transaccion, int p_hasta);

		[Fact]
		public void Traza_DeLaLlamadaYDeLasFilas_SegunLaConfiguracion()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				// With SinTraza the trace still shows the call and a Sin trazas line, but no rows.
				// The default writes a header, a dashed line, each row indented by four spaces,
				// and <<< on return.
				var v_sinTraza = Funcion.Crear<serie>(v_conexion, Funcion.Config.SinTraza);
				var v_conTraza = Funcion.Crear<serie>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion,
					"create function serie(p_hasta int) returns table(numero int) language sql as $$ select generate_series(1, p_hasta) $$");

				using (var v_traza = new Traza())
				{
					v_sinTraza(v_transaccion, 2).ToList();
					Assert.Contains(">>> serie(2)", v_traza.Texto);
					Assert.Contains(">>> Sin trazas", v_traza.Texto);
					Assert.DoesNotContain("Numero", v_traza.Texto);
				}
				using (var v_traza = new Traza())
				{
					v_conTraza(v_transaccion, 2).ToList();
					Assert.Contains(">>> serie(2)\n    Numero\n    ------\n    1\n    2\n<<< serie()", v_traza.Texto);
				}
				v_transaccion.Rollback();
			}
		}

		[Fact]
		public void Guardas_DelegadoConexionYTipoDeConexion()
		{
			// Delegate itself is rejected as a delegate type, and a null connection gives
			// ArgumentNullException.
			Assert.Throws<NotSupportedException>(() => Funcion.Crear<Delegate>(BaseDatos.Conexion()));
			Assert.Throws<ArgumentNullException>(() => Funcion.Crear<serie>(null));
			// A bare NpgsqlConnection is refused with a message naming its full type.
			var v_excepcion = Assert.Throws<NotSupportedException>(() => Funcion.Crear<serie>(new Npgsql.NpgsqlConnection()));
			Assert.StartsWith("No se soportan las conexiones de tipo \"Npgsql.NpgsqlConnection\"", v_excepcion.Message);
		}
	}
}
