namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia de asignación de un valor a una localización.</summary>
	internal class Asignacion : ISentencia
	{
		/// <summary>Localización que toma el valor.</summary>
		private IAsignable asignable;

		/// <summary>Expresión que genera el valor a asignar.</summary>
		private IExpresion valor;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Asignacion" />.</summary>
		/// <param name="p_asignable">Localización que toma el valor.</param>
		/// <param name="p_valor">Expresión que genera el valor a asignar.</param>
		public Asignacion(IAsignable p_asignable, IExpresion p_valor)
		{
			// Guardar datos necesarios.
			this.asignable = p_asignable;
			// The value goes to the assignable as an unevaluated expression, so the assignable
			// decides when the value is pushed relative to any target it needs on the stack.
			this.valor = p_valor;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Establecer el valor en la localización.
			this.asignable.Establecer(this.valor, p_codigo);
		}
	}
}
