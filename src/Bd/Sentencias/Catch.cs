namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia que declara la estructura para atrapar una excepción.</summary>
	internal class Catch : ISentencia
	{
		/// <summary>Excepción a atrapar.</summary>
		private Excepcion excepcion;

		/// <summary>Código a generar en caso de que se atrape la excepción.</summary>
		private ISentencia cuerpo;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Catch" />.</summary>
		/// <param name="p_excepcion">Excepción a atrapar.</param>
		/// <param name="p_cuerpo">Código a generar en caso de que se atrape la excepción.</param>
		public Catch(Excepcion p_excepcion, ISentencia p_cuerpo)
		{
			// Guardar datos necesarios.
			this.excepcion = p_excepcion;
			// A Catch only works while an exception block is open, that is, inside the body of a
			// Try after the protected statements. Inicializar goes first because the caught
			// exception is on the evaluation stack on entry.
			this.cuerpo = p_cuerpo;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Generar comienzo del bloque «catch».
			p_codigo.BeginCatchBlock(this.excepcion.Tipo);

			// Generar la estructura para la excepción.
			this.excepcion.Inicializar(p_codigo);

			// Generar código del bloque «catch».
			this.cuerpo.Generar(p_codigo);
		}
	}
}
