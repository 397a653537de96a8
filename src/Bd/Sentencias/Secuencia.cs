namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;

	/// <summary>Sentencia que genera una secuencia de otras dos.</summary>
	internal class Secuencia : ISentencia
	{
		/// <summary>Primera sentencia.</summary>
		private ISentencia primera;

		/// <summary>Segunda sentencia.</summary>
		private ISentencia segunda;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Secuencia" />.</summary>
		/// <param name="p_primera">Primera sentencia.</param>
		/// <param name="p_segunda">Segunda sentencia.</param>
		public Secuencia(ISentencia p_primera, ISentencia p_segunda)
		{
			// Guardar sentencias.
			this.primera = p_primera;
			// Both statements are used without a null check; use Nop for an empty one. Longer
			// lists are built by nesting.
			this.segunda = p_segunda;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Generar las dos sentencias en orden.
			this.primera.Generar(p_codigo);
			// Order matters: inside a Try, for instance, the protected code must come before the
			// Catch.
			this.segunda.Generar(p_codigo);
		}
	}
}
