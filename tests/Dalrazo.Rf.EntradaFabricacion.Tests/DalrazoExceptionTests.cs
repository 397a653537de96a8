using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class DalrazoExceptionTests
	{
		[Fact]
		public void SinEnsamblado_ElMensajeEsElTexto()
		{
			var v_plano = DalrazoException.Crear("texto plano", "Clase.Metodo", null);
			var v_recurso = DalrazoException.Crear("#RECURSO:texto", "Clase.Metodo", null);

			Assert.Equal("texto plano", v_plano.Message);
			Assert.Equal("texto", v_recurso.Message);
			Assert.Equal("Clase.Metodo", v_recurso.Funcion);
		}

		[Fact]
		public void ConEnsamblado_ElMensajeSaleDeSusRecursos()
		{
			var v_ensamblado = typeof(DalrazoExceptionTests).Assembly;

			Assert.Equal("texto del recurso", DalrazoException.Crear("#RECURSO:texto", "Errores.Metodo", v_ensamblado).Message);
			Assert.Equal("texto plano", DalrazoException.Crear("texto plano", "Errores.Metodo", v_ensamblado).Message);
		}

		[Fact]
		public void SinRecurso_ElMensajeEsElTexto()
		{
			var v_ensamblado = typeof(DalrazoExceptionTests).Assembly;

			// Ni el texto en los recursos, ni los recursos en el ensamblado
			Assert.Equal("texto", DalrazoException.Crear("#OTRO:texto", "Errores.Metodo", v_ensamblado).Message);
			Assert.Equal("texto", DalrazoException.Crear("#RECURSO:texto", "Ausentes.Metodo", v_ensamblado).Message);
			// Los mismos nombres en otro ensamblado, sin esos recursos, no tapan los de este
			Assert.Equal("texto", DalrazoException.Crear("#RECURSO:texto", "Errores", typeof(DalrazoException).Assembly).Message);
			Assert.Equal("texto del recurso", DalrazoException.Crear("#RECURSO:texto", "Errores", v_ensamblado).Message);
		}
	}
}
