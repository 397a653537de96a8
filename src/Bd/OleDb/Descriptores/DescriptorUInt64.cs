/*
 * Describes a non-nullable ulong for OleDb. Parameters use DbType.UInt64 and literals are
 * unquoted. Values read back pass through Convert.ToUInt64, and values written are boxed using
 * their own static type.
 */
using System.Data;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OleDb.Descriptores
{
    internal class DescriptorUInt64 : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(ulong); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Llamada picks the overload from p_valorBd's static Tipo, so an object-typed value
            // calls Convert.ToUInt64(object).
            return Expresion.Llamada("ToUInt64", typeof(Convert), p_valorBd);            
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorBoxing(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd,p_decorable, DbType.UInt64);
        }

        public string FormatoLiteral
        {
            get { return "{0}"; }
        }
    }
}
