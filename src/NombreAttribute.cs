using System;

namespace Dalrazo.Rf.EntradaFabricacion
{
	/// <summary>
	/// Nombre del procedimiento almacenado al que llama el delegado, en lugar del nombre de su tipo.
	/// </summary>
	[AttributeUsage(AttributeTargets.Delegate)]
	public sealed class NombreAttribute : Attribute
	{
		public NombreAttribute(string p_nombre)
		{
			Nombre = p_nombre;
		}

		public string Nombre { get; private set; }
	}
}
