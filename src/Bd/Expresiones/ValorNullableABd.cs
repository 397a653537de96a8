/*
 * Converts a Nullable<T> reached by address into a database value. A present value is read through
 * Value and boxed as T; otherwise DBNull.Value is pushed. The result is always an object
 * reference.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorNullableABd<T> : IExpresion where T : struct
    {
        public Type Tipo { get { return typeof(object); } }

        public ValorNullableABd(IDireccionable p_valor)
        {
            valor = p_valor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            valor.ObtenerDireccion(p_codigo);
            Label etiquetaFalso = p_codigo.DefineLabel();
            Label etiquetaFin = p_codigo.DefineLabel();
            // dup keeps a spare copy of the address because the HasValue call consumes one. The
            // no-value path pops that spare before loading DBNull.Value, so both paths leave one
            // object.
            p_codigo.Emit(OpCodes.Dup);
            p_codigo.Emit(OpCodes.Call, typeof(Nullable<T>).GetProperty("HasValue").GetGetMethod());
            p_codigo.Emit(OpCodes.Brtrue_S, etiquetaFalso);
            p_codigo.Emit(OpCodes.Pop);
            p_codigo.Emit(OpCodes.Ldsfld, typeof(System.DBNull).GetField("Value"));
            p_codigo.Emit(OpCodes.Br_S, etiquetaFin);
            p_codigo.MarkLabel(etiquetaFalso);
            p_codigo.Emit(OpCodes.Call, typeof(Nullable<T>).GetProperty("Value").GetGetMethod());
            p_codigo.Emit(OpCodes.Box, typeof(T));
            p_codigo.MarkLabel(etiquetaFin);
        }

        private IDireccionable valor;
    }
}
