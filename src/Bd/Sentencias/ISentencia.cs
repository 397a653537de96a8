/*
 * A statement that emits its IL into the given generator.
 */
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias
{
    internal interface ISentencia
    {
        void Generar(ILGenerator p_codigo);
    }
}
