namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System;
	using System.Reflection;
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia para convertir un valor de la BD.</summary>
	/// <typeparam name="T">Tipo de destino.</typeparam>
	internal class ConvertirValorBd<T> : ISentencia where T : struct
	{
		/// <summary>Expresión que genera el valor a convertir.</summary>
		private IExpresion valor;

		/// <summary>Método a utilizar para hacer la conversión.</summary>
		private MethodInfo metodo;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="ConvertirValorBd{T}" />.</summary>
		/// <param name="p_valor">Expresión que genera el valor a convertir.</param>
		/// <param name="p_metodo"><see cref="MethodInfo" /> para manipular el método a utilizar.</param>
		public ConvertirValorBd(IExpresion p_valor, MethodInfo p_metodo)
		{
			// Guardar datos necesarios.
			this.valor = p_valor;
			this.metodo = p_metodo;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Generar códigos de operación.
			Label etiquetaLlamada = p_codigo.DefineLabel();
			// Expects the provider value already on the stack, since valor is not emitted here.
			// Both branches leave exactly one Nullable<T> on the stack, so the stack stays
			// balanced where they meet at etiquetaFin.
			Label etiquetaFin = p_codigo.DefineLabel();

			// Realizar la comparación con «DBNull.Value».
			p_codigo.Emit(OpCodes.Dup);
			// Dup keeps a copy of the value for the pop or the call. Ceq compares references, so
			// only the DBNull.Value instance counts as null.
			p_codigo.Emit(OpCodes.Ldsfld, typeof(DBNull).GetField("Value"));
			p_codigo.Emit(OpCodes.Ceq);

			// Si no es igual, realizar la llamada.
			p_codigo.Emit(OpCodes.Brfalse_S, etiquetaLlamada);

			// Generar la estructura para el valor que devuelve el proveedor.
			// (No usar valor, inicializar estructura sin utilizarla.)
			p_codigo.Emit(OpCodes.Pop);
			// Initobj on the local gives a Nullable<T> with HasValue false, the same as
			// default(T?).
			LocalBuilder variable = p_codigo.DeclareLocal(typeof(Nullable<T>));
			p_codigo.Emit(OpCodes.Ldloca, variable);
			p_codigo.Emit(OpCodes.Initobj, typeof(Nullable<T>));

			// Devolver el valor de la estructura generada en lugar del valor del proveedor.
			p_codigo.Emit(OpCodes.Ldloc, variable);
			p_codigo.Emit(OpCodes.Br_S, etiquetaFin);

			// Etiqueta para hacer la llamada.
			p_codigo.MarkLabel(etiquetaLlamada);

			// Llamar al método de conversión.
			p_codigo.Emit(OpCodes.Call, this.metodo);

			// Construir el valor definitivo a partir del valor obtenido de la BD.
			ConstructorInfo constructor =
				typeof(Nullable<T>).GetConstructor(new Type[] { typeof(T) });
			// metodo must take the provider value and return T to match the Nullable<T>(T)
			// constructor.
			p_codigo.Emit(OpCodes.Newobj, constructor);

			// Etiqueta del fin.
			p_codigo.MarkLabel(etiquetaFin);
		}
	}
}
