/*
 * Converts a database value into Nullable<T>. When the value is DBNull.Value the result has no
 * value; otherwise the conversion method turns it into T and it is wrapped. The wrapped expression
 * is emitted twice, once for the test and once for the conversion.
 */
using System.Reflection;
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorBdANullable<T> : IExpresion where T : struct
    {
        public Type Tipo { get { return typeof(Nullable<T>); } }
      

        public ValorBdANullable(IExpresion p_valor, MethodInfo p_metodoConversion)
        {
            valor = p_valor;
            metodoConversion = p_metodoConversion;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            valor.Obtener(p_codigo);
            Label etiquetaFalso = p_codigo.DefineLabel();
            Label etiquetaFin = p_codigo.DefineLabel();
            p_codigo.Emit(OpCodes.Ldsfld, typeof(System.DBNull).GetField("Value"));
            // ceq compares references, so only the DBNull.Value singleton counts as missing.
            // brfalse jumps to the conversion path when they differ.
            p_codigo.Emit(OpCodes.Ceq);
            p_codigo.Emit(OpCodes.Brfalse, etiquetaFalso);
            var local = p_codigo.DeclareLocal(typeof(Nullable<T>));
            p_codigo.Emit(OpCodes.Ldloca, local);
            // initobj on the local yields default(Nullable<T>), whose HasValue is false.
            p_codigo.Emit(OpCodes.Initobj, typeof(Nullable<T>));
            p_codigo.Emit(OpCodes.Ldloc, local);
            p_codigo.Emit(OpCodes.Br, etiquetaFin);
            p_codigo.MarkLabel(etiquetaFalso);
            valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Call, metodoConversion);
            p_codigo.Emit(
                OpCodes.Newobj,
                typeof(Nullable<T>).GetConstructor(new Type[] { typeof(T) }));
            p_codigo.MarkLabel(etiquetaFin);
        }
       
        private IExpresion valor;
        private MethodInfo metodoConversion;
    }
}
