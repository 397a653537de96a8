using System;
using System.Reflection;
using System.Reflection.Emit;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class Constructor
	{
		public ConstructorBuilder builder;
		private MethodAttributes atributos;
		private CallingConventions convencionLlamada;
		private Func<This, ISentencia> cuerpo;

		/// <summary>
		/// Tipo del resultado de este constructor
		/// </summary>
		public Type Resultado { get; set; }

		/// <summary>
		/// Tipos de los parámetros de este constructor
		/// </summary>
		public Type[] Parametros { get; private set; }

		public Constructor(MethodAttributes p_atributos, CallingConventions p_convencionLlamada, Type p_resultado, Type[] p_parametros, Func<This, ISentencia> p_cuerpo)
		{
			atributos = p_atributos;
			convencionLlamada = p_convencionLlamada;
			Resultado = p_resultado;
			Parametros = p_parametros;
			cuerpo = p_cuerpo;
		}

		/// <summary>
		/// Defines the constructor on the given type and emits its body against a This expression
		/// of that same type.
		/// </summary>
		public ConstructorBuilder Generar(TypeBuilder p_tipo)
		{
			// Only Parametros shapes the signature; Resultado plays no part in defining the
			// constructor.
			builder = p_tipo.DefineConstructor(atributos, convencionLlamada, Parametros);
			ILGenerator generador = builder.GetILGenerator();


			// Construir una nueva expresión this de este tipo...
			This esteObjeto = Expresion.This(p_tipo);

			// Invocar al elemento central para que genere su código usando la factoría estática Bd de IL
			cuerpo(esteObjeto).Generar(generador);

			// Each call defines another constructor and replaces builder, so call this once per
			// type.
			return builder;
		}
	}
}
