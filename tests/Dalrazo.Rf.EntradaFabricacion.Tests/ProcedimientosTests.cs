using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class ProcedimientosTests
	{
		public interface IFila
		{
			int Numero { get; }
			string Texto { get; }
		}

		public delegate IEnumerable<IFila> serie(IDbTransaction p_transaccion, int p_desde, int p_hasta);

		const string Serie = "create function serie(p_desde int, p_hasta int) returns table(numero int, texto text) " +
			"language sql as $$ select n, 'fila ' || n from generate_series(p_desde, p_hasta) n $$";

		[Fact]
		public void Filas_DeUnaFuncionDeConjunto()
		{
			using (var v_conexion = BaseDatos.Conexion())
			{
				var v_serie = Funcion.Crear<serie>(v_conexion);
				var v_transaccion = BaseDatos.Transaccion(v_conexion, Serie);

				var v_filas = v_serie(v_transaccion, 2, 4).ToList();
				v_transaccion.Rollback();

				Assert.Equal(new[] { 2, 3, 4 }, v_filas.Select(p => p.Numero));
				Assert.Equal("fila 3", v_filas[1].Texto);
			}
		}
	}
}
