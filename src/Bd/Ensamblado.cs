/*
 * Root of the emission tree: it holds a dynamic assembly and the modules defined in it, and
 * Generar walks those modules in the order they were defined, each generating its own types.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class Ensamblado
	{
		public AssemblyBuilder builder;
		private string nombre;
		private string nombreFichero;
		private AssemblyBuilderAccess acceso;
		private List<Modulo> modulos;

		public Ensamblado(string p_nombre, AssemblyBuilderAccess p_acceso)
		{
			var nombreAssembly = new AssemblyName
				                     {
					                     Name = p_nombre,
					                     Version = new System.Version(1, 0, 0, 0)
				                     };

			builder = AssemblyBuilder.DefineDynamicAssembly(nombreAssembly, p_acceso);
			nombre = p_nombre;
			acceso = p_acceso;
			modulos = new List<Modulo>();
		}

		public Modulo DefinirModulo(string p_nombre)
		{
			var result = new Modulo(this, nombreFichero, p_nombre);
			modulos.Add(result);
			return result;
		}

		public void Generar()
		{
			foreach (Modulo modulo in modulos)
				modulo.Generar();
		}
	}
}
