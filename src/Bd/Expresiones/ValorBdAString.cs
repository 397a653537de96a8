/*
 * Turns a database value into a string. The result is null when the value is DBNull.Value or when
 * string.IsNullOrEmpty returns true, and is the value itself otherwise. The value expression is
 * emitted up to three times, and each path leaves exactly one reference on the stack.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorBdAString : IExpresion
    {

        public Type Tipo { get { return typeof(string); } }

        public ValorBdAString(IExpresion p_valor)
        {
            valor = p_valor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            Label etiquetaFalso = p_codigo.DefineLabel();
            Label etiquetaFin = p_codigo.DefineLabel();
            valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Ldsfld, typeof(System.DBNull).GetField("Value"));
            p_codigo.Emit(OpCodes.Ceq);
            p_codigo.Emit(OpCodes.Brtrue, etiquetaFalso);
            valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Call, typeof(string).GetMethod("IsNullOrEmpty", new Type[] { typeof(string) }));
            p_codigo.Emit(OpCodes.Brtrue, etiquetaFalso);
            valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Br, etiquetaFin);
            p_codigo.MarkLabel(etiquetaFalso);
            p_codigo.Emit(OpCodes.Ldnull);
            p_codigo.MarkLabel(etiquetaFin);
        }

        private IExpresion valor;
    }
}
