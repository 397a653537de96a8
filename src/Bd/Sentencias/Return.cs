namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia «return» para terminar la ejecución de la función.</summary>
	internal class Return : ISentencia
	{
		/// <summary>Estructura que permite generar el valor a devolver.</summary>
		private IExpresion valor;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Return" />.</summary>
		/// <param name="p_valor">Objeto generador del valor a devolver.</param>
		public Return(IExpresion p_valor)
		{
			// Recoger el valor.
			this.valor = p_valor;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Obtener el valor a devolver en la pila de evaluación si lo hay.
			if (this.valor != null)
			{
				// A null value is only for void methods; otherwise the expression must leave
				// exactly one value of the return type on the stack before ret.
				this.valor.Obtener(p_codigo);
			}

			// Generar «return».
			p_codigo.Emit(OpCodes.Ret);
		}
	}
}
