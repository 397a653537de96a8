/*
 * An expression that can also emit IL pushing its address instead of its value.
 */
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal interface IDireccionable : IExpresion
    {
        void ObtenerDireccion(ILGenerator p_codigo);
    }
}
