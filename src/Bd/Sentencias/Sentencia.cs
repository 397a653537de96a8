namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System;
	using System.Linq;
	using System.Reflection;
	using Expresiones;

	/// <summary>API para generar sentencias.</summary>
	internal static class Sentencia
	{
		/// <summary>Construye una sentencia de asignación.</summary>
		/// <param name="p_asignable">Localización que toma el valor.</param>
		/// <param name="p_valor">Expresión que genera el valor a asignar.</param>
		/// <returns>Sentencia de asignación construida.</returns>
		public static ISentencia Asignacion(IAsignable p_asignable, IExpresion p_valor)
		{
			// Construir sentencia de asignación.
			return new Asignacion(p_asignable, p_valor);
		}

		/// <summary>Sentencia que declara un bloque de atrapado.</summary>
		/// <param name="p_excepcion">Excepción a atrapar.</param>
		/// <param name="p_cuerpo">Código a generar en caso de que se atrape la excepción.</param>
		/// <returns>Sentencia resultante.</returns>
		public static Catch Catch(Excepcion p_excepcion, ISentencia p_cuerpo)
		{
			// Construir sentencia del bloque de atrapado.
			return new Catch(p_excepcion, p_cuerpo);
		}

		/// <summary>Sentencia que declara un bloque de atrapado.</summary>
		/// <typeparam name="TExcepcion">Tipo de la excepción a atrapar.</typeparam>
		/// <param name="p_cuerpo">
		/// Función que recibe la excepción atrapada que produce la sentencia que genera su cuerpo.
		/// </param>
		/// <returns>Sentencia resultante.</returns>
		public static Catch Catch<TExcepcion>(Func<Excepcion, ISentencia> p_cuerpo)
		{
			// Crear variable para representar la excepción a atrapar.
			Excepcion excepcion = new Excepcion(typeof(TExcepcion));

			// Obtener la sentencia para generar el cuerpo del programa.
			ISentencia cuerpo = p_cuerpo(excepcion);

			// Construir sentencia para representar el bloque de atrapado
			// y devolverla como resultado.
			return new Catch(excepcion, cuerpo);
		}

		/// <summary>Construye una sentencia para convertir un valor de la BD.</summary>
		/// <typeparam name="T">Tipo de destino.</typeparam>
		/// <param name="p_valor">Expresión que genera el valor de la BD.</param>
		/// <param name="p_metodo"><see cref="MethodInfo" /> para manipular el método a utilizar.</param>
		/// <returns>Sentencia construida.</returns>
		public static ConvertirValorBd<T> ConvertirValorBd<T>(
			IExpresion p_valor, MethodInfo p_metodo) where T : struct
		{
			// Construir sentencia.
			return new ConvertirValorBd<T>(p_valor, p_metodo);
		}

		/// <summary>Sentencia condicional «si».</summary>
		/// <param name="p_condicion">Condición a cumplir.</param>
		/// <param name="p_entonces">Código a ejecutar si se cumple la condición.</param>
		/// <returns>Sentencia resultante.</returns>
		public static Si Si(IExpresion p_condicion, ISentencia p_entonces)
		{
			// Construir sentencia «si» sin cuerpo «sino».
			return new Si(p_condicion, p_entonces, null);
		}

		/// <summary>Sentencia condicional «si».</summary>
		/// <param name="p_condicion">Condición a cumplir.</param>
		/// <param name="p_entonces">Código a ejecutar si se cumple la condición.</param>
		/// <param name="p_sino">Código a ejecutar si no se cumple la condición.</param>
		/// <returns>Sentencia resultante.</returns>
		public static Si Si(IExpresion p_condicion, ISentencia p_entonces, ISentencia p_sino)
		{
			// Construir sentencia «si» con cuerpo «sino».
			return new Si(p_condicion, p_entonces, p_sino);
		}

		/// <summary>Sentencia que llama a un método de cualquier objeto seguidamente descartando su valor de retorno.</summary>
		/// <param name="p_nombre">Nombre del método.</param>
		/// <param name="p_tipo">Tipo donde está definido el método.</param>
		/// <param name="p_parametros">Colección con los parámetros del método.</param>
		/// <returns>Sentencia resultante.</returns>
		public static ISentencia Llamada(string p_nombre, Type p_tipo, params IExpresion[] p_parametros)
		{
			// Construir sentencia de llamada a un método sin utilizar valor de retorno.
			return new Llamada(null, p_nombre, p_tipo, p_parametros);
		}

		/// <summary>Sentencia que llama a un método de cualquier objeto seguidamente descartando su valor de retorno.</summary>
		/// <param name="p_receptor">Objeto que debe de recibir la llamada al método.</param>
		/// <param name="p_nombre">Nombre del método.</param>
		/// <param name="p_tipo">Tipo donde está definido el método.</param>
		/// <param name="p_parametros">Colección con los parámetros del método.</param>
		/// <returns>Sentencia resultante.</returns>
		public static ISentencia Llamada(IExpresion p_receptor, string p_nombre, Type p_tipo, params IExpresion[] p_parametros)
		{
			// Construir sentencia de llamada a un método sin utilizar valor de retorno.
			return new Llamada(p_receptor, p_nombre, p_tipo, p_parametros);
		}

		/// <summary>No operación.</summary>
		/// <returns>Sentencia resultante.</returns>
		public static ISentencia Nop()
		{
			// Construir y devolver sentencia.
			return new Nop();
		}

		/// <summary>Sentencia para relanzar una excepción en un bloque «catch».</summary>
		/// <returns>Sentencia resultante.</returns>
		public static Rethrow Rethrow()
		{
			// Construir sentencia sin devolver valor.
			return new Rethrow();
		}

		/// <summary>Sentencia «return» para terminar la ejecución de la función.</summary>
		/// <returns>Sentencia construida.</returns>
		public static Return Return()
		{
			// Construir sentencia sin devolver valor.
			return new Return(null);
		}

		/// <summary>Sentencia «return» para terminar la ejecución de la función devolviendo un valor.</summary>
		/// <param name="p_valor">Estructura que permite generar el valor a devolver.</param>
		/// <returns>Sentencia construida.</returns>
		public static Return Return(IExpresion p_valor)
		{
			// Construir sentencia con valor de retorno.
			return new Return(p_valor);
		}

		/// <summary>Genera una sentencia secundaria a continuación de una dada.</summary>
		/// <param name="p_primera">Primera sentencia.</param>
		/// <param name="p_segunda">Segunda sentencia.</param>
		/// <returns>Sentencia resultante.</returns>
		public static ISentencia Luego(this ISentencia p_primera, ISentencia p_segunda)
		{
			// Construir sentencia.
			return new Secuencia(p_primera, p_segunda);
		}

		/// <summary>Genera una o varias sentencias secundaria a continuación de una dada.</summary>
		/// <param name="p_primera">Primera sentencia.</param>
		/// <param name="p_continuacion">Ristra de sentencias secundarias.</param>
		/// <returns>Sentencia resultante.</returns>
		public static ISentencia Luego(this ISentencia p_primera, System.Collections.Generic.IEnumerable<ISentencia> p_continuacion)
		{
			// Obtener la unión de todas las sentencias.
			return Enumerable
				.Empty<ISentencia>()
				.DefaultIfEmpty(p_primera)
				.Concat(p_continuacion)
				.Aggregate((a, b) => a.Luego(b));
		}

		/// <summary>Sentencia condicional que se genera si se cumple cierta condición.</summary>
		/// <param name="p_primera">Primera sentencia.</param>
		/// <param name="p_condicion">Condición a cumplir para generar el código de la función.</param>
		/// <param name="p_segunda">Función generadora de la segunda sentencia.</param>
		/// <returns>Sentencia compuesta por la anterior y la función, si se cumple la condición.</returns>
		public static ISentencia LuegoSi(this ISentencia p_primera, bool p_condicion, Func<ISentencia> p_segunda)
		{
			// Comprobar condición.
			if (p_condicion)
			{
				// Devolver sentencia llamando a la función.
				return new Secuencia(p_primera, p_segunda());
			}
			else
			{
				// Devolver sentencia original.
				return p_primera;
			}
		}

		/// <summary>Sentencia para lanzar una excepción.</summary>
		/// <param name="p_excepcion">Excepción a lanzar.</param>
		/// <returns>Sentencia resultante.</returns>
		public static Throw Throw(IExpresion p_excepcion)
		{
			// Construir sentencia.
			return new Throw(p_excepcion);
		}

		/// <summary>Sentencia que declara un bloque de atrapado de una excepción sin bloques «catch».</summary>
		/// <param name="p_cuerpo">Cuerpo del bloque «try».</param>
		/// <returns>Sentencia resultante.</returns>
		public static Try Try(ISentencia p_cuerpo)
		{
			// Construir sentencia del bloque «try».
			return new Try(p_cuerpo);
		}

		/// <summary>Sentencia que declara un bloque de atrapado de una excepción.</summary>
		/// <param name="p_cuerpo">Cuerpo del bloque «try».</param>
		/// <param name="p_bloquesCatch">Colección con las sentencias que declaran bloques «catch».</param>
		/// <returns>Sentencia resultante.</returns>
		public static Try Try(ISentencia p_cuerpo, params Catch[] p_bloquesCatch)
		{
			// Obtener la unión del cuerpo y todos los bloques «catch».
			ISentencia sentencias = p_cuerpo.Luego(p_bloquesCatch);

			// Construir sentencia con la unión del cuerpo y los bloques «catch».
			return new Try(sentencias);
		}
	}
}
