/*
 * A method definition that reports its return type and parameters, and builds itself into a
 * TypeBuilder, returning the MethodBuilder.
 */
using System;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
    internal interface IMetodo
    {
        System.Type Resultado { get; }
        DefinicionParametroMetodo[] Parametros { get; }

        MethodBuilder Generar(TypeBuilder p_tipo);
    }
}
