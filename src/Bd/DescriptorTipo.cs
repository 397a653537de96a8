/*
 * Extension that lets any IDescriptorTipo accept a raw ICustomAttributeProvider: it wraps the
 * provider in FachadaICustomAttributeProvider and forwards the call to the descriptor's own
 * InicializacionParametroBd.
 */
using System.Reflection;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal static class DescriptorTipo
	{
		public static ISentencia InicializacionParametroBd(this IDescriptorTipo p_descriptor, Variable p_parametroBd, ICustomAttributeProvider p_atributos)
		{
			var fachada = new FachadaICustomAttributeProvider(p_atributos);
			return p_descriptor.InicializacionParametroBd(p_parametroBd, fachada);
		}
	}
}
