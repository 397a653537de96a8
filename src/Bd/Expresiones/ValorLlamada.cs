/*
 * Emits a method call: the optional target instance first, then each argument in order, then the
 * call instruction. The return value is left on the stack unless Tipo is void. A null arguments
 * array or a null method is rejected when the node is built.
 */
using System.Reflection;
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorLlamada : IExpresion
    {
        public ValorLlamada(IExpresion p_enlace, IExpresion[] p_parametros, MethodInfo p_metodo)
        {
            if (p_parametros == null)
                throw new ArgumentNullException("p_parametros");
            if (p_metodo == null)
                throw new ArgumentNullException("p_metodo");

            enlace = p_enlace;
            parametros = p_parametros;
            metodo = p_metodo;
        }

        public System.Type Tipo { get { return metodo.ReturnType; } }

        public void Obtener(ILGenerator p_codigo)
        {
            if (p_codigo == null)
                throw new ArgumentNullException("p_codigo");
            if (enlace != null)
                enlace.Obtener(p_codigo);
            foreach (var parametro in parametros)
                parametro.Obtener(p_codigo);
            // Virtual methods go through callvirt; static and non-virtual ones, such as
            // Convert.ToUInt64, use call.
            if (metodo.IsVirtual)
                p_codigo.Emit(OpCodes.Callvirt, metodo);
            else
                p_codigo.Emit(OpCodes.Call, metodo);
        }

        private IExpresion enlace;
        private IExpresion[] parametros;
        private MethodInfo metodo;
    }
}
