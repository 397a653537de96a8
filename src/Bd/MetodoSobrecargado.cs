/*
 * Decorates a Metodo so that, once the method is emitted on the type, DefineMethodOverride binds
 * it to the given MethodInfo. The result type and parameters come from the wrapped method.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class MetodoSobrecargado
		: IMetodo
	{
		private MethodInfo methodInfo;
		private IMetodo metodo;
		public Type Resultado { get { return metodo.Resultado; } }
		public DefinicionParametroMetodo[] Parametros { get { return metodo.Parametros; } }

		public MetodoSobrecargado(MethodInfo p_info, Metodo p_metodo)
		{
			methodInfo = p_info;
			metodo = p_metodo;
		}

		public MethodBuilder Generar(TypeBuilder p_tipo)
		{
			MethodBuilder resultado = metodo.Generar(p_tipo);
			p_tipo.DefineMethodOverride(resultado, methodInfo);
			return resultado;
		}
	}
}
