/*
 * Checks how DalrazoException.Crear builds its message from a text, a function name and an
 * optional assembly. A text of the form #KEY:fallback is looked up as KEY in resources of that
 * assembly, chosen by the function name. If the lookup fails, the part after the colon is used,
 * and plain text passes through unchanged. The cases cover a null assembly, a missing key, a
 * missing resource set, the same names in another assembly, a round trip through
 * DataContractSerializer and concurrent lookups.
 */
using System.IO;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using Xunit;

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	public class DalrazoExceptionTests
	{
		[Fact]
		public void SinEnsamblado_ElMensajeEsElTexto()
		{
			var v_plano = DalrazoException.Crear("texto plano", "Clase.Metodo", null);
			// With no assembly to search, the #RECURSO: prefix is dropped and only the text after
			// the colon becomes the message, while Funcion keeps the name as given.
			var v_recurso = DalrazoException.Crear("#RECURSO:texto", "Clase.Metodo", null);

			Assert.Equal("texto plano", v_plano.Message);
			Assert.Equal("texto", v_recurso.Message);
			Assert.Equal("Clase.Metodo", v_recurso.Funcion);
		}

		[Fact]
		public void ConEnsamblado_ElMensajeSaleDeSusRecursos()
		{
			var v_ensamblado = typeof(DalrazoExceptionTests).Assembly;

			// Errores.Metodo selects the Errores resources of the test assembly, where key RECURSO
			// holds the expected text. A text without the # prefix is not looked up.
			Assert.Equal("texto del recurso", DalrazoException.Crear("#RECURSO:texto", "Errores.Metodo", v_ensamblado).Message);
			Assert.Equal("texto plano", DalrazoException.Crear("texto plano", "Errores.Metodo", v_ensamblado).Message);
		}

		[Fact]
		public void SinRecurso_ElMensajeEsElTexto()
		{
			var v_ensamblado = typeof(DalrazoExceptionTests).Assembly;

			// Ni el texto en los recursos, ni los recursos en el ensamblado
			Assert.Equal("texto", DalrazoException.Crear("#OTRO:texto", "Errores.Metodo", v_ensamblado).Message);
			// Ausentes names a resource set the test assembly lacks, so the message falls back to
			// the text instead of throwing.
			Assert.Equal("texto", DalrazoException.Crear("#RECURSO:texto", "Ausentes.Metodo", v_ensamblado).Message);
			// Los mismos nombres en otro ensamblado, sin esos recursos, no tapan los de este
			Assert.Equal("texto", DalrazoException.Crear("#RECURSO:texto", "Errores", typeof(DalrazoException).Assembly).Message);
			// A bare class name with no method part still selects the Errores resources.
			Assert.Equal("texto del recurso", DalrazoException.Crear("#RECURSO:texto", "Errores", v_ensamblado).Message);
		}

		[Fact]
		public void ConRecurso_FuncionYRecursoSobrevivenALaSerializacion()
		{
			// The round trip must carry the resolved message, not the raw #RECURSO: form, together
			// with Funcion and Recurso.
			var v_excepcion = DalrazoException.Crear("#RECURSO:texto", "Errores.Metodo", typeof(DalrazoExceptionTests).Assembly);
			var v_serializador = new DataContractSerializer(typeof(DalrazoException));
			var v_flujo = new MemoryStream();
			v_serializador.WriteObject(v_flujo, v_excepcion);
			v_flujo.Position = 0;

			var v_copia = (DalrazoException) v_serializador.ReadObject(v_flujo);

			// Recurso holds the key between # and the colon, here RECURSO.
			Assert.Equal("RECURSO", v_excepcion.Recurso);
			Assert.Equal(new[] { "texto del recurso", "Errores.Metodo", "RECURSO" }, new[] { v_copia.Message, v_copia.Funcion, v_copia.Recurso });
		}

		[Fact]
		public void DesdeVariosHilos_ElMismoRecursoNoFalla()
		{
			var v_ensamblado = typeof(DalrazoExceptionTests).Assembly;

			// Cada nombre lo piden dos hilos a la vez
			var v_mensajes = new string[20000];
			// i / 2 pairs the indices: 0 and 1 ask for Hilos0.Metodo, 6 and 7 for Hilos3.Metodo.
			// That gives 10000 names, none with resources, so every message must be the fallback
			// and no concurrent lookup may throw.
			Parallel.For(0, v_mensajes.Length, i => v_mensajes[i] = DalrazoException.Crear("#RECURSO:texto", "Hilos" + i / 2 + ".Metodo", v_ensamblado).Message);

			Assert.All(v_mensajes, p_mensaje => Assert.Equal("texto", p_mensaje));
		}
	}
}
