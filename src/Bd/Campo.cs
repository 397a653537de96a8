/*
 * Wraps a field defined on a dynamic type. The constructor calls DefineField on the owning Tipo's
 * builder right away, so the field exists as soon as the Campo is built.
 */
using System;
using System.Reflection;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	internal class Campo
	{
		public FieldBuilder builder;
		private readonly Tipo tipo;
		private readonly Type tipoCampo;
		private readonly FieldAttributes atributos;
		public string Nombre { get; private set; }
		public Type Tipo { get { return tipoCampo; } }

		public Campo(Tipo p_tipo, string p_nombre, Type p_tipoCampo, FieldAttributes p_atributos)
		{
			// p_tipo.builder must already be set, or this line throws before any state is stored.
			builder = p_tipo.builder.DefineField(p_nombre, p_tipoCampo, p_atributos);
			tipo = p_tipo;
			Nombre = p_nombre;
			tipoCampo = p_tipoCampo;
			atributos = p_atributos;
		}
	}
}
