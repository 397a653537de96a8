/*
 * Describes a method to emit. DefinicionParametroMetodo holds each parameter's name, type and
 * in/out flags. Generar defines the method on a TypeBuilder, names its parameters and then runs
 * the body delegate, whose statement writes all the IL.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class DefinicionParametroMetodo
	{
		public static readonly DefinicionParametroMetodo[] ParametrosVacios = new DefinicionParametroMetodo[0];

		public DefinicionParametroMetodo(string p_nombre, Type p_tipo, bool p_deEntrada, bool p_deSalida)
		{
			Nombre = p_nombre;
			Tipo = p_tipo;
			DeEntrada = p_deEntrada;
			DeSalida = p_deSalida;
		}

		public string Nombre { get; private set; }
		public Type Tipo { get; private set; }
		public bool DeEntrada { get; private set; }
		public bool DeSalida { get; private set; }
	}

	internal class Metodo
		: IMetodo
	{
		private string nombre;
		private MethodAttributes atributos;
		private Func<This, ISentencia> cuerpo;

		/// <summary>
		/// Tipo del resultado de este método
		/// </summary>
		public Type Resultado { get; private set; }

		/// <summary>
		/// Definiciones de parámetros de este método
		/// </summary>
		public DefinicionParametroMetodo[] Parametros { get; private set; }

		public Metodo(string p_nombre, MethodAttributes p_atributos, Type p_resultado, DefinicionParametroMetodo[] p_parametros, Func<This, ISentencia> p_cuerpo)
		{
			nombre = p_nombre;
			atributos = p_atributos;
			Resultado = p_resultado;
			Parametros = p_parametros;
			cuerpo = p_cuerpo;
		}

		public MethodBuilder Generar(TypeBuilder p_tipo)
		{
			// Only the types go into the signature; names and flags are added afterwards through
			// DefineParameter, in Parametros order.
			Type[] parametros = Parametros.Select(p_parametro => p_parametro.Tipo).ToArray();
			var metBld = p_tipo.DefineMethod(nombre, atributos, Resultado, parametros);
			// Positions start at 1 because position 0 is the return value, so two parameters get
			// positions 1 and 2.
			int indice = 1;

			foreach (DefinicionParametroMetodo parametro in Parametros)
			{
				// An input-only parameter gets In, an input-output one gets In|Out, and one with
				// neither flag gets 0.
				ParameterAttributes attr = (parametro.DeEntrada ? ParameterAttributes.In : 0) | (parametro.DeSalida ? ParameterAttributes.Out : 0);
				metBld.DefineParameter(indice, attr, parametro.Nombre);
				++indice;
			}

			// Nothing else is emitted here, so the body's statement must end the method itself.
			ILGenerator generador = metBld.GetILGenerator();

			// Construir una nueva expresión this de este tipo...
			This esteObjeto = Expresion.This(p_tipo);

			// Invocar al elemento central para que genere su código usando la fábrica estática Bd de IL
			cuerpo(esteObjeto).Generar(generador);

			return metBld;
		}

		/// <summary>
		/// The override is registered only when the wrapper's own Generar runs.
		/// </summary>
		public MetodoSobrecargado Sobrecarga(MethodInfo p_info)
		{
			return new MetodoSobrecargado(p_info, this);
		}
	}
}
