/*
 * Captures System.Diagnostics.Trace output into a string while an instance is alive. Parallel test
 * runs are turned off because Trace.Listeners is global, so concurrent tests would mix their
 * traces.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Dalrazo.Rf.EntradaFabricacion.Tests
{
	/// <summary>
	/// Recoge lo que la biblioteca escribe por System.Diagnostics.Trace mientras está viva.
	/// </summary>
	internal sealed class Traza : IDisposable
	{
		private readonly StringWriter texto = new StringWriter { NewLine = "\n" };
		private readonly TextWriterTraceListener oyente;

		public Traza()
		{
			oyente = new TextWriterTraceListener(texto);
			Trace.Listeners.Add(oyente);
		}

		/// <summary>
		/// Flush moves buffered listener text into the writer before it is read.
		/// </summary>
		public string Texto { get { oyente.Flush(); return texto.ToString(); } }

		public void Dispose()
		{
			Trace.Listeners.Remove(oyente);
		}
	}
}
