/*
 * Reads or writes a property in generated IL, optionally on an instance produced by another
 * expression. With a null enlace no instance is pushed, as a static property needs. Both
 * directions emit Callvirt for virtual accessors and Call otherwise.
 */
using System.Reflection;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorPropiedad : IExpresion, IAsignable
    {
        #region Columnas
        IExpresion enlace;
        PropertyInfo propiedad;
        #endregion
        #region Propiedades
        public System.Type Tipo { get { return propiedad.PropertyType;} }
        #endregion 
        #region Constructor
        public ValorPropiedad(IExpresion p_enlace, PropertyInfo p_propiedad)
        {
            enlace = p_enlace;
            propiedad = p_propiedad;
        }
        #endregion 
        #region Metodos
        public void Obtener(ILGenerator p_codigo)
        {
            if (enlace != null)
                enlace.Obtener(p_codigo);

            // GetGetMethod with no arguments returns only a public getter.
            MethodInfo getter = propiedad.GetGetMethod();
          
            if (getter.IsVirtual)
                p_codigo.Emit(OpCodes.Callvirt, getter);
            else
                p_codigo.Emit(OpCodes.Call, getter);
        }

        /// <summary>
        /// The stack order is the instance (if any), then the new value, matching what the setter
        /// call consumes.
        /// </summary>
        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            if (enlace!=null)      
                      enlace.Obtener(p_codigo);

            p_valor.Obtener(p_codigo);
            MethodInfo setter = propiedad.GetSetMethod();

            if (setter.IsVirtual)
                p_codigo.Emit(OpCodes.Callvirt, setter);
            else
                p_codigo.Emit(OpCodes.Call, setter);
        }
        #endregion 
    }
}
