/*
 * An expression for argument 0, which in an instance method is the instance; its type is whatever
 * the constructor was given.
 */
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class This : IDireccionable
    {
        #region Propiedades
        public System.Type Tipo { get; private set; }
        #endregion
        #region Constructor
        public This(System.Type p_tipo)
        {
            this.Tipo = p_tipo;
        }
        #endregion
        #region Métodos
        public void Obtener(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldarg_0);
        }

        /// <summary>
        /// In an instance method argument 0 is already a reference, or a managed pointer for a
        /// value type, so the same load also serves as the address.
        /// </summary>
        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldarg_0);
        }

        #endregion
    }
}
