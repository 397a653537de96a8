namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System;
	using System.Linq;
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia para llamar a un método descartando su valor de retorno.</summary>
	internal class Llamada : ISentencia
	{		
		/// <summary>Expresión que representa el receptor de la llamada.</summary>
		private IExpresion receptor;

		/// <summary>Nombre del método.</summary>
		private string nombre;

		/// <summary>Tipo donde está definido el método.</summary>
		private Type tipo;

		/// <summary>
		/// Estructuras que generan los parámetros de la llamada a los métodos añadidos.
		/// </summary>
		private IExpresion[] parametros;

		/// <summary>Inicializa una nueva instancia de la clase <see cref="Llamada" />.</summary>
		/// <param name="p_receptor">Objeto que recibe la llamada al método.</param>
		/// <param name="p_nombre">Nombre del método.</param>
		/// <param name="p_tipo">Tipo donde está definido el método.</param>
		/// <param name="p_parametros">Estructuras que devuelven los valores de los parámetros.</param>
		public Llamada(IExpresion p_receptor, string p_nombre, Type p_tipo, IExpresion[] p_parametros)
		{
			// Guardar los datos necesarios.
			this.receptor = p_receptor;
			this.nombre = p_nombre;
			this.tipo = p_tipo;
			// parametros may be null, which looks up the overload without parameters. The overload
			// is matched on the exact static types of the argument expressions, and GetMethod
			// returns null when none matches.
			this.parametros = p_parametros;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Obtener los tipos de los parámetros.
			Type[] tiposParametros = this.parametros == null
				? Type.EmptyTypes
				: this.parametros.Select(p_valor => p_valor.Tipo).ToArray();

			// Obtener el método.
			var metodo = tipo.GetMethod(
				this.nombre, tiposParametros);

			// Generar llamada a la función.
			ValorLlamada llamada = new ValorLlamada(receptor, this.parametros, metodo);
			llamada.Obtener(p_codigo);

			// Si la llamada retorna un valor, descartarlo.
			if (metodo.ReturnType != typeof(void))
			{
				// A statement must leave the evaluation stack as it found it. A void method pushes
				// nothing, so popping in that case would underflow the stack.
				p_codigo.Emit(OpCodes.Pop);
			}
		}
	}
}
