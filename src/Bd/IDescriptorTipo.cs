/*
 * Describes one .NET type for database use: its literal format, a statement that initializes a
 * database parameter variable, and expressions that convert values between database and .NET form.
 */
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;
using System;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
    internal interface IDescriptorTipo
    {
        Type Tipo { get; }
        string FormatoLiteral { get; }

        ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable);

        IExpresion ComoValorNet(IExpresion p_valorBd);
        IExpresion ComoValorBd(IDireccionable p_valor);
    }
}
