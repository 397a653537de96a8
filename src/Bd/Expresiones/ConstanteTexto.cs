/*
 * Wraps a fixed string as an expression. Its generated code pushes that string as a literal onto
 * the evaluation stack, and its type is always string.
 */
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ConstanteTexto : IExpresion
    {
        #region Columnas
        string valor;
        #endregion
        #region Propiedades
        public System.Type Tipo { get { return typeof(string); } }
        #endregion
        #region Constructor
        public ConstanteTexto(string p_valor)
        {
            valor = p_valor;
        }
        #endregion
        #region Metodos
        public void Obtener(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldstr, valor);
        }
        #endregion
    }
}
