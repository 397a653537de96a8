/*
 * Boxes the wrapped expression's result using that expression's own static type, giving an object
 * reference; ComoReferencia applies it only to value types.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorBoxing : IExpresion
    {
        public Type Tipo { get { return typeof(object); } }

        public ValorBoxing(IExpresion p_enlace)
        {
            enlace = p_enlace;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            enlace.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Box, enlace.Tipo);
        }

        private IExpresion enlace;
    }
}
