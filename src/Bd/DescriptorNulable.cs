/*
 * Generic factories over a struct type T that wrap expressions in ValorBdANullable<T> and
 * ValorNullableABd<T> nodes, passing the conversion method only to the first.
 */
using System.Reflection;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal static class DescriptorNulable<T>
		where T : struct
	{
		public static IExpresion Convertir(IExpresion p_valorBd, MethodInfo p_metodoConversion)
		{
			return new ValorBdANullable<T>(p_valorBd, p_metodoConversion);
		}

		public static IExpresion ConvertirBd(IDireccionable p_valor)
		{
			return new ValorNullableABd<T>(p_valor);
		}
	}
}
