namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
	using System;
	using System.Collections.Generic;
	using System.Reflection;
	using System.Reflection.Emit;

	/// <summary>Tipo AC.</summary>
	internal class Tipo
	{
		/// <summary>Constructor del tipo.</summary>
		public TypeBuilder builder;

		/// <summary>Módulo que contiene el tipo.</summary>
		private Modulo modulo;

		/// <summary>Nombre.</summary>
		private string nombre;

		/// <summary>Atributos.</summary>
		private TypeAttributes atributos;

		/// <summary>Tipo padre.</summary>
		private Type padre;

		/// <summary>Interfaces que implementa.</summary>
		private Type[] interfaces;

		/// <summary>Campos definidos en el tipo.</summary>
		private List<Campo> campos;

		/// <summary>Constructores definidos en el tipo.</summary>
		private List<Constructor> constructores;

		/// <summary>Propiedades definidas en el tipo.</summary>
		private List<Propiedad> propiedades;

		/// <summary>Métodos definidos en el tipo.</summary>
		private List<IMetodo> metodos;

		/// <summary>Acción a ejecutar tras construir el tipo.</summary>
		private Action<Type> callback;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Tipo" />.</summary>
		/// <param name="p_modulo">Módulo que contiene el tipo.</param>
		/// <param name="p_nombre">Nombre.</param>
		/// <param name="p_atributos">Atributos.</param>
		/// <param name="p_padre">Tipo padre.</param>
		/// <param name="p_interfaces">Interfaces que implementa.</param>
		/// <param name="p_callback">Acción a ejecutar tras construir el tipo.</param>
		public Tipo(
			Modulo p_modulo, string p_nombre, TypeAttributes p_atributos, Type p_padre, Type[] p_interfaces, Action<Type> p_callback)
		{
			// Iniciar estructuras propias de la librería «Reflection.Emit».
			builder = p_modulo.builder.DefineType(
				p_nombre, p_atributos, p_padre, p_interfaces);

			// Recoger los parámetros.
			this.modulo = p_modulo;
			// The TypeBuilder already exists at this point, so other code can refer to builder
			// before the type is finished. A null padre makes System.Object the parent, and null
			// interfaces means the type implements none.
			this.nombre = p_nombre;
			this.atributos = p_atributos;
			this.padre = p_padre;
			this.interfaces = p_interfaces;

			// Iniciar colecciones.
			this.campos = new List<Campo>();
			// Each list is generated in insertion order. A Propiedad generates its own getter when
			// it is generated.
			this.constructores = new List<Constructor>();
			this.propiedades = new List<Propiedad>();
			this.metodos = new List<IMetodo>();

			// Recoger método de llamada.
			this.callback = p_callback;
		}

		/// <summary>Declara un campo en el tipo.</summary>
		/// <param name="p_nombre">Nombre.</param>
		/// <param name="p_tipoCampo">Tipo.</param>
		/// <param name="p_atributos">Atributos.</param>
		public Campo DefinirCampo(
			string p_nombre, Type p_tipoCampo, FieldAttributes p_atributos)
		{
			// Crear campo.
			Campo campo = new Campo(
				this, p_nombre, p_tipoCampo, p_atributos);

			// Registrarlo en el tipo.
			campos.Add(campo);
			
			// Devolver resultado.
			return campo;
		}

		/// <summary>Genera el tipo.</summary>
		public void Generar()
		{
			// Generar cada uno de los constructores.
			foreach (Constructor constructor in this.constructores)
			{
				// Every member has to be defined on the open builder before CreateType, because a
				// created type accepts no new members. Generar must therefore run only once, after
				// every Insertar call.
				constructor.Generar(this.builder);
			}

			// Generar cada una de las propiedades.
			foreach (Propiedad propiedad in this.propiedades)
			{
				propiedad.Generar(this.builder);
			}

			// Generar cada uno de los métodos.
			foreach (IMetodo metodo in this.metodos)
			{
				// After this loop the callback gets the runtime Type that CreateType returns. It
				// only runs once the type has been created, so if creation throws it is never
				// called.
				metodo.Generar(this.builder);
			}

			// Comprobar si hay alguna acción a ejecutar.
			if (this.callback == null)
			{
				// Finalizar el tipo sin llamar a ninguna acción.
				builder.CreateType();
			}
			else
			{
				// Llamar a la acción indicada e indicarle el tipo.
				this.callback.Invoke(builder.CreateType());
			}
		}

		/// <summary>Inserta un constructor en el tipo.</summary>
		/// <param name="p_constructor">Constructor a insertar.</param>
		public void Insertar(Constructor p_constructor)
		{
			// Registrar constructor.
			this.constructores.Add(p_constructor);
		}

		/// <summary>Inserta una propiedad en el tipo.</summary>
		/// <param name="p_propiedad">Propiedad a insertar.</param>
		public void Insertar(Propiedad p_propiedad)
		{
			// Registrar propiedad.
			this.propiedades.Add(p_propiedad);
		}

		/// <summary>Inserta varias propiedades en el tipo.</summary>
		/// <param name="p_propiedades">Propiedades a insertar.</param>
		public void Insertar(IEnumerable<Propiedad> p_propiedades)
		{
			// Registrar propiedades.
			this.propiedades.AddRange(p_propiedades);
		}

		/// <summary>Inserta un método en el tipo.</summary>
		/// <param name="p_metodo">Método a insertar.</param>
		public void Insertar(IMetodo p_metodo)
		{
			// Registrar método.
			this.metodos.Add(p_metodo);
		}
	}
}
