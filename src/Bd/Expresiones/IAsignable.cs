/*
 * Contract for targets that emit IL storing the value produced by another expression into
 * themselves.
 */
using Dalrazo.Rf.EntradaFabricacion.Bd;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal interface IAsignable
    {
        void Establecer(IExpresion p_valor, ILGenerator p_codigo);
    }
}
