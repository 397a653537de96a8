/*
 * Pushes a fixed Int32 constant. Values 0 through 8 use the short ldc.i4.N opcodes, and every
 * other value uses the general ldc.i4 form with a four-byte operand.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ConstanteEntera : IExpresion
    {
        public Type Tipo { get { return typeof(Int32); } }

        public ConstanteEntera(int p_valor)
        {
            valor = p_valor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            // For example, 5 emits ldc.i4.5, while 9, -1 or 1000 fall to the default branch and
            // emit ldc.i4 with the value as its operand. Both forms push the same Int32, which
            // matches Tipo.
            switch (valor)
            {
                case 0:
                    p_codigo.Emit(OpCodes.Ldc_I4_0);
                    break;
                case 1:
                    p_codigo.Emit(OpCodes.Ldc_I4_1);
                    break;
                case 2:
                    p_codigo.Emit(OpCodes.Ldc_I4_2);
                    break;
                case 3:
                    p_codigo.Emit(OpCodes.Ldc_I4_3);
                    break;
                case 4:
                    p_codigo.Emit(OpCodes.Ldc_I4_4);
                    break;
                case 5:
                    p_codigo.Emit(OpCodes.Ldc_I4_5);
                    break;
                case 6:
                    p_codigo.Emit(OpCodes.Ldc_I4_6);
                    break;
                case 7:
                    p_codigo.Emit(OpCodes.Ldc_I4_7);
                    break;
                case 8:
                    p_codigo.Emit(OpCodes.Ldc_I4_8);
                    break;
                default:
                    p_codigo.Emit(OpCodes.Ldc_I4, valor);
                    break;
            }
        }

        private int valor;
    }
}
