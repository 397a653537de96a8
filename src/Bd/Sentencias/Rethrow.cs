namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia para relanzar una excepción.</summary>
	internal class Rethrow : ISentencia
	{
		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Relanzar la excepción atrapada.
			// (No utiliza valor.)
			p_codigo.Emit(OpCodes.Rethrow);
		}
	}
}
