/*
 * Builds a one-dimensional T[] from element expressions in IL. It allocates the array, keeps it in
 * a fresh local, stores each element by index in list order, and then leaves the array on the
 * stack.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class Array<T> : IExpresion
    {

        public Type Tipo { get { return typeof(T[]); } }

        public Array(params IExpresion[] p_valores)
        {
            valores = p_valores;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldc_I4, valores.Length);
            p_codigo.Emit(OpCodes.Newarr, typeof(T));
            var variable = p_codigo.DeclareLocal(typeof(T[]));
            p_codigo.Emit(OpCodes.Stloc, variable);
            int cont = 0;
            // With two values the loop stores at index 0 and then at index 1. With none, a
            // zero-length array is produced.
            foreach (var valor in valores)
            {
                p_codigo.Emit(OpCodes.Ldloc, variable);
                p_codigo.Emit(OpCodes.Ldc_I4, cont++);
                valor.Obtener(p_codigo);
                p_codigo.Emit(OpCodes.Stelem, typeof(T));
            }

            p_codigo.Emit(OpCodes.Ldloc, variable);
        }

        private IExpresion[] valores;
    }
}
