using System;
using System.Collections.Concurrent;
using System.Reflection;
using System.Resources;
using System.Runtime.Serialization;

namespace Dalrazo.Rf.EntradaFabricacion
{
	/// <summary>
	/// Excepción de datos.
	/// </summary>
	[Serializable]
	public class DalrazoException
		: Exception
	{
#region Propiedades públicas

		/// <summary>
		/// Función que produce la excepción.
		/// </summary>
		public string Funcion
		{
			get;
			private set;
		}

		/// <summary>
		/// Recurso del que este mensaje proviene.
		/// </summary>
		public string Recurso
		{
			get;
			private set;
		}

#endregion
#region Métodos públicos

		/// <summary>
		/// Crea una excepción DalrazoException.
		/// </summary>
		/// <param name="p_mensaje">Mensaje de error.</param>
		/// <param name="p_funcion">Función que produce el error.</param>
		/// <param name="p_ensamblado">El ensamblado desde el que ha salido el error.</param>
		/// <returns>Excepción construida.</returns>
		public static DalrazoException Crear(string p_mensaje, string p_funcion, Assembly p_ensamblado)
		{
			// Interpretar el mensaje recibido
			string recurso;
			string mensaje;
			// Example: "#E01:Fallo" gives recurso "E01" and mensaje "Fallo"; text without "#"
			// gives a null recurso.
			Interpretar(p_mensaje, out recurso, out mensaje);

			// Si es un mensaje independiente externo al sistema o no se ha facilitado ensamblado, está completo
			if (string.IsNullOrEmpty(recurso) || p_ensamblado == null)
				return new DalrazoException(mensaje, p_funcion) { Recurso = recurso };


			// Obtener el gestor de recurso de este mensaje
			string nombreRecurso = ObtenerNombreRecurso(p_funcion);
			// Base name is "<assembly>.<class part of p_funcion>", e.g. assembly "Lib" and funcion
			// "Pedidos.Guardar" give "Lib.Pedidos". p_funcion must not be null here, because
			// ObtenerNombreRecurso calls Contains on it.
			string nombreEnsamblado = p_ensamblado.GetName().Name;
			var path = nombreEnsamblado + "." + nombreRecurso;
			ResourceManager recursoEnCache;

			// En caché por el nombre completo: el mismo recurso de otro ensamblado es otro
			if (recursos.TryGetValue(path, out recursoEnCache) == false)
			{
				// If two threads miss together, both build a manager; TryAdd keeps one, and the
				// other thread uses its own instance for this call only.
				recursoEnCache = new ResourceManager(path, p_ensamblado);
				recursos.TryAdd(path, recursoEnCache);
			}


			// Obtener y añadir el mensaje del recurso a la excepción
			try
			{
				// A missing key or empty text keeps the message from Interpretar, which is "" for
				// "#E01" alone. A missing resource file is ignored by the catch below.
				string mensajeEnRecurso = recursoEnCache.GetString(recurso);
				if (!string.IsNullOrEmpty(mensajeEnRecurso))
					mensaje = mensajeEnRecurso;
			}
			catch (MissingManifestResourceException)
			{
			}


			// Devolver la excepción final construida
			return new DalrazoException(mensaje, p_funcion) { Recurso = recurso };
		}

#endregion
#region Constructores

		/// <summary>
		/// Inicializa una nueva instancia de la clase
		/// <see cref="DalrazoException"/>.
		/// </summary>
		/// <param name="p_mensaje">Mensaje de error.</param>
		/// <param name="p_funcion">Función que produce el error.</param>
		public DalrazoException(string p_mensaje, string p_funcion)
			: base(p_mensaje)
		{
			Funcion = p_funcion;
		}

		/// <summary>
		/// Inicializa una nueva instancia de la clase
		/// <see cref="DalrazoException"/>.
		/// </summary>
		/// <param name="p_mensaje">Mensaje de error.</param>
		/// <param name="p_funcion">Función que produce el error.</param>
		/// <param name="p_origen">Excepción que produce este error.</param>
		public DalrazoException(string p_mensaje, string p_funcion, Exception p_origen)
			: base(p_mensaje, p_origen)
		{
			Funcion = p_funcion;
		}

		/// <summary>
		/// Crea una excepción DalrazoException.
		/// </summary>
		/// <param name="p_info">The information.</param>
		/// <param name="p_contexto">The contexto.</param>
		protected DalrazoException(SerializationInfo p_info, StreamingContext p_contexto)
			: base(p_info, p_contexto)
		{
			// Reads the same keys that GetObjectData writes; renaming one side breaks
			// deserialization.
			Funcion = p_info.GetString("Funcion");
			Recurso = p_info.GetString("Recurso");
		}

		/// <summary>
		/// Guarda la función y el recurso con los datos de la excepción.
		/// </summary>
		/// <param name="p_info">Datos de la excepción serializada.</param>
		/// <param name="p_contexto">Contexto de la serialización.</param>
		public override void GetObjectData(SerializationInfo p_info, StreamingContext p_contexto)
		{
			base.GetObjectData(p_info, p_contexto);
			p_info.AddValue("Funcion", Funcion);
			p_info.AddValue("Recurso", Recurso);
		}

#endregion
#region Métodos privados

		/// <summary>
		/// Keeps the text before the first dot: "Pedidos.Guardar" gives "Pedidos", and "Pedidos"
		/// stays as is.
		/// </summary>
		private static string ObtenerNombreRecurso(string p_funcion)
		{
			// Por si el parámetro facilitado es un nombre de función "ClaseXXX.MetodoYYY".
			string result;

			if (p_funcion.Contains("."))
				result = p_funcion.Substring(0, p_funcion.IndexOf('.'));
			else
				result = p_funcion;

			return result;
		}

		/// <summary>
		/// Only messages starting with "#" name a resource; anything else, including null or empty,
		/// passes through with a null recurso.
		/// </summary>
		private static void Interpretar(string p_mensajeRecibido, out string p_recurso, out string p_mensaje)
		{
			if (string.IsNullOrEmpty(p_mensajeRecibido) == false)
			{
				if (p_mensajeRecibido.StartsWith("#"))
				{
					int finIndicacionRecurso = p_mensajeRecibido.IndexOf(':');

					// Si no hay mensaje adjunto, será el mismo código del recurso
					if (finIndicacionRecurso == -1)
					{
						// With no colon, everything after "#" is the key and the message is empty.
						p_recurso = p_mensajeRecibido.Substring(1, p_mensajeRecibido.Length - 1);
						p_mensaje = "";
					}
					else
					{
						// The key lies between "#" and the first colon, and the text is everything
						// after it: "#E01:a:b" gives "E01" and "a:b".
						p_recurso = p_mensajeRecibido.Substring(1, finIndicacionRecurso - 1);
						p_mensaje = p_mensajeRecibido.Substring(finIndicacionRecurso + 1, p_mensajeRecibido.Length - finIndicacionRecurso - 1);
					}
				}
				else
				{
					p_recurso = null;
					p_mensaje = p_mensajeRecibido;
				}
			}
			else
			{
				p_recurso = null;
				p_mensaje = p_mensajeRecibido;
			}
		}

		/// <summary>
		/// Keyed by full base name and shared by all exceptions for the life of the process.
		/// </summary>
		private static readonly ConcurrentDictionary<string, ResourceManager> recursos = new ConcurrentDictionary<string, ResourceManager>();

#endregion
	}
}
