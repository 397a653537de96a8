/*
 * Pushes both operands in order and compares them with ceq, leaving Int32 1 when they are equal
 * and 0 otherwise. That is why Tipo is int.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorIgual : IExpresion
    {
        public ValorIgual(IExpresion p_primero, IExpresion p_segundo)
        {
            primero = p_primero;
            segundo = p_segundo;
        }

        public Type Tipo
        {
            get { return typeof(int); }
        }


        public void Obtener(ILGenerator p_codigo)
        {
            primero.Obtener(p_codigo);
            segundo.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Ceq);
        }

        private IExpresion primero;
        private IExpresion segundo;
    }
}
