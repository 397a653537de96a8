/*
 * Emits a DynamicMethod that copies the name, return type and parameters of an existing
 * MethodInfo, with IL from a body delegate. ObtenerAtributo reads that MethodInfo's attributes, so
 * attribute-driven code can treat it as IDecorable.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class MetodoDinamico
		: IDecorable
	{
		private readonly MethodInfo info;
		private readonly Func<This, ISentencia> cuerpo;

		public MetodoDinamico(MethodInfo p_info, Func<This, ISentencia> p_cuerpo)
		{
			info = p_info;
			cuerpo = p_cuerpo;
		}

		public T ObtenerAtributo<T>()
		{
			return (T)info.GetCustomAttributes(typeof(T), false).SingleOrDefault();
		}

		public DynamicMethod Generar()
		{
			Type[] parametros = info.GetParameters().Select(p_info => p_info.ParameterType).ToArray();
			var resultado = new DynamicMethod(info.Name, info.ReturnType, parametros, typeof(MetodoDinamico));

			int indice = 1;
			foreach (ParameterInfo parametro in info.GetParameters())
			{
				resultado.DefineParameter(
					indice,
					(parametro.IsIn ? ParameterAttributes.In : 0) | (parametro.IsOut ? ParameterAttributes.Out : 0),
					parametro.Name);

				++indice;
			}


			ILGenerator generador = resultado.GetILGenerator();

			// The dynamic method is static, so the body gets a null This and must not refer to an
			// instance.
			This esteObjeto = null;

			// Invocar al elemento central para que genere su código usando la factoría estática Bd de IL
			cuerpo(esteObjeto).Generar(generador);

			return resultado;
		}

		/// <summary>
		/// Each call emits a fresh method; p_tipo must match its signature or CreateDelegate
		/// throws.
		/// </summary>
		public Delegate GenerarDelegado(Type p_tipo)
		{
			return Generar().CreateDelegate(p_tipo);
		}
	}
}
