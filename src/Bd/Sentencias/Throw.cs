namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia «throw» para lanzar una excepción.</summary>
	internal class Throw : ISentencia
	{
		/// <summary>Estructura que permite generar la excepción a lanzar.</summary>
		private IExpresion excepcion;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Throw" />.</summary>
		/// <param name="p_excepcion">Objeto generador de la excepción a lanzar.</param>
		public Throw(IExpresion p_excepcion)
		{
			// Recoger la excepción a lanzar.
			this.excepcion = p_excepcion;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Generar código para obtener la excepción en la pila de evaluación.
			excepcion.Obtener(p_codigo);

			// Lanzar excepción.
			p_codigo.Emit(OpCodes.Throw);
		}
	}
}
