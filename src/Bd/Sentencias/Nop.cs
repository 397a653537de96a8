namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;

	/// <summary>Sentencia «No Operación».</summary>
	internal class Nop : ISentencia
	{
		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// No hacer nada.
		}
	}
}
