/*
 * Wraps a string expression so that a null result becomes the empty string.
 */
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorStringABd : IExpresion
    {
        #region Columnas
        private IExpresion valor;
        #endregion 
        #region Propiedades
        public System.Type Tipo { get { return typeof(string); }}
        #endregion 
        #region Constructor
        public ValorStringABd(IExpresion p_valor)
        {
            valor = p_valor;
        }
        #endregion 
        #region Metodos
        public void Obtener(ILGenerator p_codigo)
        {
            Label etiqueta = p_codigo.DefineLabel();

            valor.Obtener(p_codigo);
            // Dup keeps a copy for the null test. A non-null string makes Brtrue jump past the
            // replacement and stay on the stack. For null, Pop drops it and Ldstr pushes an empty
            // string.
            p_codigo.Emit(OpCodes.Dup);
            p_codigo.Emit(OpCodes.Brtrue, etiqueta);
            p_codigo.Emit(OpCodes.Pop);
            p_codigo.Emit(OpCodes.Ldstr, "");
            p_codigo.MarkLabel(etiqueta);
        }
        #endregion 
    }

}
