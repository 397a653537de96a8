/*
 * Creates an object through a Constructor's builder. Arguments are pushed in array order and must
 * match the constructor's parameters; newobj then leaves the instance, typed as
 * constructor.Resultado.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorInstanciaConstructor : IExpresion
    {
        public Type Tipo { get { return constructor.Resultado; } }

        public ValorInstanciaConstructor(IExpresion[] p_parametros, Constructor p_constructor)
        {
            parametros = p_parametros;
            constructor = p_constructor;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            foreach (var parametro in parametros)
                parametro.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Newobj, constructor.builder);
        }

        private IExpresion[] parametros;
        private Constructor constructor;
    }
}
