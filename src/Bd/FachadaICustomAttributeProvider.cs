/*
 * Adapts an ICustomAttributeProvider to IDecorable. Inherited attributes are ignored, a missing
 * attribute gives default, and a repeated one makes SingleOrDefault throw
 * InvalidOperationException.
 */
using System.Linq;
using System.Reflection;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class FachadaICustomAttributeProvider
		: IDecorable
	{
		private readonly ICustomAttributeProvider atributos;

		public FachadaICustomAttributeProvider(ICustomAttributeProvider p_atributos)
		{
			atributos = p_atributos;
		}

		public T ObtenerAtributo<T>()
		{
			return (T)atributos.GetCustomAttributes(typeof(T), false).SingleOrDefault();
		}
	}
}
