/*
 * Creates an instance of a runtime type by pushing any arguments and then emitting newobj. A null
 * argument array counts as none. The constructor is resolved at emit time from the arguments'
 * static types, so arguments typed string and int select a (string, int) constructor.
 */
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorInstanciaTipo : IExpresion
    {
        public Type Tipo { get; private set; }

        public ValorInstanciaTipo(IExpresion[] p_parametros, System.Type p_tipo)
        {
            parametros = p_parametros;
            Tipo = p_tipo;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            foreach (var parametro in parametros ?? new IExpresion[0])
                parametro.Obtener(p_codigo);
            var parameterTypes = parametros == null ? System.Type.EmptyTypes : parametros.Select(p_valor => p_valor.Tipo).ToArray();
            ConstructorInfo constructor = this.Tipo.GetConstructor(parameterTypes);

            p_codigo.Emit(OpCodes.Newobj, constructor);
        }

        private IExpresion[] parametros;
    }
}
