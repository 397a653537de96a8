namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
	using System.Reflection.Emit;
	using Expresiones;

	/// <summary>Sentencia condicional «si».</summary>
	internal class Si : ISentencia
	{
		/// <summary>Condición a cumplir para ejecutar sentencias.</summary>
		private IExpresion condicion;

		/// <summary>Sentencias a ejecutar si se cumple la condición.</summary>
		private ISentencia entonces;

		/// <summary>Sentencias a ejecutar si no se cumple la condición.</summary>
		private ISentencia sino;
		
		/// <summary>Inicializa una nueva instancia de la clase <see cref="Si" />.</summary>
		/// <param name="p_condicion">Condición a cumplir para ejecutar sentencias.</param>
		/// <param name="p_entonces">Sentencias a ejecutar si se cumple la condición.</param>
		/// <param name="p_sino">Sentencias a ejecutar si no se cumple la condición.</param>
		public Si(IExpresion p_condicion, ISentencia p_entonces, ISentencia p_sino)
		{
			// Recoger los parámetros.
			this.condicion = p_condicion;
			// The condition must leave one value on the stack; brfalse takes false, zero and null
			// as false and any other value as true.
			this.entonces = p_entonces;
			// sino may be null, which produces the shorter form with one label and no
			// unconditional jump.
			this.sino = p_sino;
		}

		/// <summary>Genera la sentencia.</summary>
		/// <param name="p_codigo">Generador de código.</param>
		public void Generar(ILGenerator p_codigo)
		{
			// Comprobar si existe código del «sino».
			if (this.sino == null)
			{
				// Generar el «si» sin «sino».
				// Crear etiquetas del programa IL.
				Label etiquetaAntes = p_codigo.DefineLabel();

				// Generar código de la condición.
				this.condicion.Obtener(p_codigo);

				// Saltar a la etiqueta antes del «si» al ser falsa la condición.
				p_codigo.Emit(OpCodes.Brfalse, etiquetaAntes);

				// Generar código «entonces».
				this.entonces.Generar(p_codigo);

				// Marcar la etiqueta antes del «si».
				p_codigo.MarkLabel(etiquetaAntes);
			}
			else
			{
				// Generar el «si» con «sino».
				// Crear etiquetas del programa IL.
				Label etiquetaSino = p_codigo.DefineLabel();
				// Layout: condition, brfalse to etiquetaSino, entonces, br to etiquetaAntes,
				// etiquetaSino, sino, etiquetaAntes. Without the br, entonces would fall through
				// into sino. etiquetaAntes marks the point after the whole statement.
				Label etiquetaAntes = p_codigo.DefineLabel();

				// Generar código de la condición.
				this.condicion.Obtener(p_codigo);

				// Saltar a la etiqueta «sino» al ser falsa la condición.
				p_codigo.Emit(OpCodes.Brfalse, etiquetaSino);

				// Generar código «entonces».
				this.entonces.Generar(p_codigo);

				// Hacer el salto a la etiqueta antes del «si».
				p_codigo.Emit(OpCodes.Br, etiquetaAntes);

				// Marcar la etiqueta antes del «sino».
				p_codigo.MarkLabel(etiquetaSino);

				// Generar código «sino».
				this.sino.Generar(p_codigo);

				// Marcar la etiqueta antes del «si».
				p_codigo.MarkLabel(etiquetaAntes);
			}
		}
	}
}
