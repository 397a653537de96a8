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
	}
}
