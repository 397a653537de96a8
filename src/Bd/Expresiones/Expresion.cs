/*
 * Gathers factory and extension helpers that compose IExpresion trees for IL emission. Most
 * helpers only construct the matching node. Llamada, Propiedad and Parametro do their reflection
 * work when the tree is built, resolving members and parameter shape before any Obtener emits
 * code.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal static class Expresion
    {
        public static Array<T> Array<T>(params IExpresion[] p_valores)
        {
            return new Array<T>(p_valores);
        }

        /// <summary>
        /// Value types are wrapped in ValorBoxing so the result can stand where an object reference
        /// is expected. Reference types are returned unchanged.
        /// </summary>
        public static IExpresion ComoReferencia(this IExpresion p_enlace)
        {
            var tipo = p_enlace.Tipo;
            if (tipo.IsValueType)
                return new ValorBoxing(p_enlace);
            else
                return p_enlace;
        }

        public static ValorCampo Campo(this IDireccionable p_enlace, Campo p_campo)
        {
            return new ValorCampo(p_enlace, p_campo, p_campo.Tipo);
        }

        public static ConstanteEntera Entero(int p_valor)
        {
            return new ConstanteEntera(p_valor);
        }

        public static Excepcion Excepcion(System.Type p_tipo)
        {
            return new Excepcion(p_tipo);
        }

        public static IExpresion ComoValorNet(this IExpresion p_valorBd, IDescriptorTipo p_descriptor)
        {
            return p_descriptor.ComoValorNet(p_valorBd);
        }

        public static ValorIgual Igual(IExpresion p_primero, IExpresion p_segundo)
        {
            return new ValorIgual(p_primero, p_segundo);
        }

        /// <summary>
        /// Compares the value with the constant 0. A value of 0 gives 1 and anything else gives 0,
        /// so this negates Int32 flags.
        /// </summary>
        public static ValorIgual No(IExpresion p_valor)
        {
            return new ValorIgual(p_valor, Entero(0));
        }

        public static ValorInstanciaConstructor Instancia(Constructor p_constructor, params IExpresion[] p_parametros)
        {
            return new ValorInstanciaConstructor(p_parametros, p_constructor);
        }

        public static ValorInstanciaTipo Instancia(System.Type p_tipo, params IExpresion[] p_parametros)
        {
            return new ValorInstanciaTipo(p_parametros, p_tipo);
        }

        public static ValorLlamada Llamada(string p_nombre, System.Type p_tipo, params IExpresion[] p_parametros)
        {
            // A null target makes ValorLlamada push no instance before the arguments, which is the
            // shape a static call needs.
            return Llamada(null, p_nombre, p_tipo, p_parametros);

        }
        public static ValorLlamada Llamada(this IExpresion p_enlace, string p_nombre, System.Type p_tipo, params IExpresion[] p_parametros)
        {
            if (p_tipo == null)
                throw new System.ArgumentNullException("p_tipo");

            // The overload is chosen from each argument expression's static Tipo, not from runtime
            // values. For one argument typed object, Llamada("ToUInt64", typeof(Convert), x)
            // resolves Convert.ToUInt64(object). If GetMethod finds no exact match it returns
            // null, and the ValorLlamada constructor then throws ArgumentNullException.
            var parameterTypes = p_parametros == null ? System.Type.EmptyTypes : p_parametros.Select(p_valor => p_valor.Tipo).ToArray();
            MethodInfo metodo = p_tipo.GetMethod(p_nombre, parameterTypes);
            return new ValorLlamada(p_enlace, p_parametros, metodo);
        }

        /// <summary>
        /// Each read creates a new Nulo instance.
        /// </summary>
        public static Nulo Nulo { get { return new Nulo(); } }

        public static Parametro Parametro(ParameterInfo p_info)
        {
            // Keeps the parameter's declared position.
            return Parametro(p_info, p_info.Position);
        }

        public static Parametro Parametro(ParameterInfo p_info, int p_nuevaPosicion)
        {
            System.Type tipo = null;
            // -------------------------------- elementType is the type without & - e.g. for'IEnumerable<IEntity> arg' the Elementtyp is 'IEnumerable<IEntity>'
            if (p_info.ParameterType.IsByRef)
                tipo = p_info.ParameterType.GetElementType();
            else
                tipo = p_info.ParameterType;
            // OutAttribute is checked before by-ref. An out int parameter is Int32& with
            // OutAttribute, so it gets tipo Int32 and Salida. A ref int parameter becomes InOut,
            // and anything else becomes Entrada.
            return new Parametro(p_nuevaPosicion, p_info.Name, tipo,
             p_info.IsDefined(typeof(OutAttribute), false) ? Direccion.Salida
             : p_info.ParameterType.IsByRef ? Direccion.InOut
             : Direccion.Entrada,
             new FachadaICustomAttributeProvider(p_info));
        }

        public static Parametro Parametro(int p_posicion, string p_nombre, System.Type p_tipo, Direccion p_direccion, IDecorable p_atributos)
        {
            return new Parametro(p_posicion, p_nombre, p_tipo, p_direccion, p_atributos);
        }

        public static ValorPropiedad Propiedad(string p_nombre, System.Type p_tipo)
        {
            PropertyInfo info = p_tipo.GetProperty(p_nombre);
            // Passes a null target, so no instance expression is pushed ahead of the property
            // read.
            return new ValorPropiedad(null, info);
        }

        public static ValorPropiedad Propiedad(this IExpresion p_enlace, string p_nombre, System.Type p_tipo)
        {
            PropertyInfo info = p_tipo.GetProperty(p_nombre);
            return new ValorPropiedad(p_enlace, info);
        }

        public static ConstanteTexto Texto(string p_valor)
        {
            return new ConstanteTexto(p_valor);
        }

        public static This This(System.Type p_tipo)
        {
            return new This(p_tipo);
        }
    }
}
