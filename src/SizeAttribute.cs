using System;

namespace Dalrazo.Rf.EntradaFabricacion
{
	/// <summary>
	/// Tamaño de un parámetro de base de datos: longitud de las cadenas, y precisión y escala de los números.
	/// </summary>
	[AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class SizeAttribute : Attribute
	{
		public int StringLength { get; set; }

		public int NumericPrecision { get; set; }

		public int NumericScale { get; set; }
	}
}
