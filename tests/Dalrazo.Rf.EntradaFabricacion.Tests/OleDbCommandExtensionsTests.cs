/*
 * Checks that ConvertNamedParametersToPositionalParameters, both the Bd.OleDb extension and its
 * Bd.OracleClient copy, turns each @name that has a parameter into ? and rebuilds the parameter
 * list in order of appearance, one entry per occurrence. Only the text and parameters are
 * inspected, so the command is never run and the connection is never opened.
 */
using System.Data;
using System.Linq;
using Dalrazo.Rf.EntradaFabricacion.Bd.OleDb;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class OleDbCommandExtensionsTests
	{
		[Theory]
		[InlineData(false)]
		[InlineData(true)]	// la copia de Bd.OracleClient
		public void ParametrosNombrados_PasanAPosicionales(bool p_copia)
		{
			using (var v_conexion = BaseDatos.Conexion())
			using (var v_comando = v_conexion.CreateCommand())
			{
				// Parameters are added as p_b then p_a, unlike the text, so the result must follow
				// the text: p_a, p_b, p_a gives values 1, "dos", 1.
				v_comando.CommandText = "select * from t where a = @p_a and b = @p_b or a = @p_a and c = @p_c";
				Parametro(v_comando, "p_b", DbType.String, "dos");
				Parametro(v_comando, "p_a", DbType.Int32, 1);

				if (p_copia)
					Bd.OracleClient.OleDbCommandExtensions.ConvertNamedParametersToPositionalParameters(v_comando);
				else
					v_comando.ConvertNamedParametersToPositionalParameters();

				// @p_a repetido sale dos veces; @p_c, sin parámetro, queda como está
				Assert.Equal("select * from t where a = ? and b = ? or a = ? and c = @p_c", v_comando.CommandText);
				var v_parametros = v_comando.Parameters.Cast<IDbDataParameter>().ToArray();
				// The new names are numbered by position from parameter0, and the original names
				// are dropped.
				Assert.Equal(new[] { "@parameter0", "@parameter1", "@parameter2" }, v_parametros.Select(p => p.ParameterName));
				Assert.Equal(new object[] { 1, "dos", 1 }, v_parametros.Select(p => p.Value));
				Assert.Equal(new[] { DbType.Int32, DbType.String, DbType.Int32 }, v_parametros.Select(p => p.DbType));
			}
		}

		static void Parametro(IDbCommand p_comando, string p_nombre, DbType p_tipo, object p_valor)
		{
			var v_parametro = p_comando.CreateParameter();
			v_parametro.ParameterName = p_nombre;
			v_parametro.DbType = p_tipo;
			v_parametro.Value = p_valor;
			p_comando.Parameters.Add(v_parametro);
		}
	}
}
