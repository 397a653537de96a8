/*
 * Pushes a null reference with ldnull; its static type is reported as object.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class Nulo : IExpresion
    {
        public Type Tipo { get { return typeof(object); } }

        public void Obtener(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldnull);
        }
    }
}
