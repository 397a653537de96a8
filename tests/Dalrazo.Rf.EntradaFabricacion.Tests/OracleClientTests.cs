using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Oracle.ManagedDataAccess.Client;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	/// <summary>
	/// ODP.NET sin servidor: cada delegado generado prepara el comando y se detiene en el error de conexión cerrada de ODP.NET.
	/// </summary>
	public class OracleClientTests
	{
		public interface IFilaOracle
		{
			int Numero { get; }
			string Texto { get; }
		}

		/// <summary>
		/// Nombre sets the function that is called. Without it the delegate's own name is used, as
		/// the trace for CalculoOracle shows.
		/// </summary>
		[Nombre("PKG_PRUEBA.FILAS")]
		public delegate IEnumerable<IFilaOracle> FilasOracle(IDbTransaction p_transaccion, int p_desde, string p_filtro);

		public delegate int CalculoOracle(IDbTransaction p_transaccion, int p_entrada, out string p_salida, ref decimal p_acumulado);

		/// <summary>
		/// ODP.NET no abre transacciones sin servidor: esta solo lleva la conexión (DbTransaction, pues DbCommand la convierte a ese tipo).
		/// </summary>
		private sealed class Transaccion : System.Data.Common.DbTransaction
		{
			private readonly System.Data.Common.DbConnection conexion;
			public Transaccion(System.Data.Common.DbConnection p_conexion) { conexion = p_conexion; }
			protected override System.Data.Common.DbConnection DbConnection => conexion;
			public override IsolationLevel IsolationLevel => IsolationLevel.ReadCommitted;
			/// <summary>
			/// Commit and Rollback do nothing, because no statement ever reaches a server.
			/// </summary>
			public override void Commit() { }
			public override void Rollback() { }
		}

		[Fact]
		public void SinServidor_CadaLlamadaLlegaAlErrorDeConexionCerradaDeOdp()
		{
			// Data Source names no reachable server and the connection is never opened.
			var v_conexion = new OracleConnection("User Id=prueba;Password=prueba;Data Source=sin_servidor");
			var v_transaccion = new Transaccion(v_conexion);

			var v_filas = Funcion.Crear<FilasOracle>(v_conexion);
			var v_calculo = Funcion.Crear<CalculoOracle>(v_conexion);
			var v_consulta = Funcion.CrearSql<IEnumerable<IFilaOracle>, int>(v_conexion,
				p_desde => "select numero, texto from filas where numero >= @p_desde");

			string v_salida;
			// 1.5 must appear in the trace as the value, which shows the ref argument is read
			// rather than its address.
			var v_acumulado = 1.5m;
			List<Exception> v_errores;
			string v_texto;
			using (var v_traza = new Traza())
			{
				// Record.Exception gathers each failure instead of stopping at the first. ToList
				// enumerates the sequences so their commands run inside it.
				v_errores = new Action[]
				{
					() => v_filas(v_transaccion, 1, "a").ToList(),
					() => v_calculo(v_transaccion, 2, out v_salida, ref v_acumulado),
					() => v_consulta(v_transaccion, 3).ToList()
				}.Select(p_llamada => Record.Exception(p_llamada)).ToList();
				v_texto = v_traza.Texto;
			}

			// ODP.NET rechaza la ejecución, luego el IL de la preparación corrió entero.
			Assert.All(v_errores, p_error =>
			{
				Assert.IsType<InvalidOperationException>(p_error);
				// Source and ORA-50001 show that the error comes from ODP.NET itself. An exception
				// thrown by the generated code earlier on would fail here.
				Assert.Equal("Oracle.ManagedDataAccess", p_error.Source);
				Assert.Contains("ORA-50001", p_error.Message);
			});
			// El valor del parámetro ref, no su dirección.
			Assert.Contains(">>> CalculoOracle(2, p_salida, p_acumulado:=1.5)", v_texto);
		}
	}
}
