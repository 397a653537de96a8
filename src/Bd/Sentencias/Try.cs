namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia que declara la estructura para intentar una excepción y secundariamente atraparla.</summary>
	/// <remarks>Hay que declararla junto con sus bloques «catch» correspondientes.</remarks>
	internal class Try : ISentencia
	{
		/// <summary>Código a generar en el bloque «try».</summary>
		private ISentencia cuerpo;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Try"/>.</summary>
		/// <param name="p_cuerpo">Código a generar en el cuerpo de la estructura.</param>
		public Try(ISentencia p_cuerpo)
		{
			// Guardar datos necesarios.
			this.cuerpo = p_cuerpo;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Generar cuerpo del bloque «try».
			p_codigo.BeginExceptionBlock();
			// The handlers have no block of their own: any Catch must sit in cuerpo after the
			// protected statements, because the exception block closes as soon as cuerpo is
			// generated.
			cuerpo.Generar(p_codigo);
			p_codigo.EndExceptionBlock();
		}
	}
}
