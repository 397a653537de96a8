/*
 * Core expression contract: Obtener emits IL that leaves a value of type Tipo on the evaluation
 * stack.
 */
using Dalrazo.Rf.EntradaFabricacion.Bd;
using System;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal interface IExpresion
    {
        Type Tipo { get; }

        void Obtener(ILGenerator p_codigo);
    }
}
