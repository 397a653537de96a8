namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	using System;
	using System.Linq;
	using System.Reflection;
	using System.Reflection.Emit;

	/// <summary>Propiedad de un tipo AC.</summary>
	internal class Propiedad
	{
		/// <summary>Nombre de la propiedad.</summary>
		private string nombre;

		/// <summary>Atributos de la propiedad.</summary>
		private PropertyAttributes atributos;

		/// <summary>Método para obtener la propiedad.</summary>
		private IMetodo metodoGet;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Propiedad" />.</summary>
		/// <param name="p_nombre">Nombre de la propiedad.</param>
		/// <param name="p_atributos">Atributos de la propiedad.</param>
		/// <param name="p_metodoGet">Método para obtener la propiedad.</param>
		public Propiedad(string p_nombre, PropertyAttributes p_atributos, IMetodo p_metodoGet)
		{
			// Recoger los parámetros.
			this.nombre = p_nombre;
			this.atributos = p_atributos;
			// The getter also fixes the signature: its result becomes the property type and its
			// parameter types become the index parameters, so a getter with parameters gives an
			// indexed property. Generar emits that getter itself, right before attaching it.
			this.metodoGet = p_metodoGet;
		}

		/// <summary>Genera la propiedad.</summary>
		/// <param name="p_tipo">Tipo AC que contienen la propiedad.</param>
		public void Generar(TypeBuilder p_tipo)
		{
			// Obtener los tipos de los parámetros.
			Type[] tiposParametros =
				this.metodoGet.Parametros.Select(p_parametro => p_parametro.Tipo).ToArray();

			// Generar la propiedad.
			PropertyBuilder propiedad = p_tipo.DefineProperty(
				this.nombre, this.atributos, this.metodoGet.Resultado, tiposParametros);

			// Generar el método de acceso «get».
			MethodBuilder get = this.metodoGet.Generar(p_tipo);

			// Indicar propiedad en base al método de acceso «get».
			propiedad.SetGetMethod(get);
		}
	}
}
