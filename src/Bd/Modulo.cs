/*
 * Holds one dynamic module of an Ensamblado and the Tipo definitions added to it. Generar runs
 * each Tipo's own generation in the order DefinirTipo registered them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class Modulo
	{
		public ModuleBuilder builder;
		private Ensamblado ensamblado;
		private string nombre;
		private List<Tipo> tipos;

		public Modulo(Ensamblado p_ensamblado, string p_nombreFichero, string p_nombre)
		{
			builder = p_ensamblado.builder.DefineDynamicModule(p_nombre);

			ensamblado = p_ensamblado;
			nombre = p_nombre;
			tipos = new List<Tipo>();
		}

		public Tipo DefinirTipo(string p_nombre, TypeAttributes p_atributos, Type p_padre, Type[] p_interfaces, Action<Type> p_callback)
		{
			Tipo result = new Tipo(this, p_nombre, p_atributos, p_padre, p_interfaces, p_callback);
			tipos.Add(result);
			return result;
		}

		public void Generar()
		{
			// Count() is read again on each pass, so a type added to the list during generation
			// would also be generated.
			for (int i = 0; i < tipos.Count(); ++i)
			{
				Tipo tipo = tipos[i];
				tipo.Generar();
			}
		}
	}
}
