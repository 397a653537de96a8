/*
 * Builds the statement that sets up a numeric database parameter. It always assigns DbType, cast
 * to int, through IDataParameter, and it adds Precision and Scale assignments only when the
 * decorated member carries a SizeAttribute.
 */
using System.Data;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class DescriptorTipoNumerico
	{
		public static ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable, DbType p_dbType)
		{
			// Inicializar el tipo del parámetro bd
			ISentencia resultado = Sentencia.Asignacion(
										Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)),
										Expresion.Entero((int)p_dbType));

			// Inicializar la precisión y escala de los parámetros numéricos
			SizeAttribute atributoSize = p_decorable.ObtenerAtributo<SizeAttribute>();

			if (atributoSize != null)
			{
				// Chained as (DbType then Precision) then Scale, so the emitted assignments run in
				// that order; Precision and Scale are reached through IDbDataParameter.
				resultado = Sentencia.Luego(
								Sentencia.Luego(resultado,
											   Sentencia.Asignacion(
													Expresion.Propiedad(p_parametroBd, "Precision", typeof(IDbDataParameter)),
													Expresion.Entero(atributoSize.NumericPrecision))),
											   Sentencia.Asignacion(
													Expresion.Propiedad(p_parametroBd, "Scale", typeof(IDbDataParameter)),
													Expresion.Entero(atributoSize.NumericScale))
				);
			}

			return resultado;
		}
	}
}
