/*
 * Describes a nullable uint for OleDb. Reads go through DescriptorNulable<uint>.Convertir with
 * Convert.ToUInt32(object), and writes go through DescriptorNulable<uint>.ConvertirBd. Parameters
 * are set up as DbType.UInt32 by DescriptorTipoNumerico, and literals are unquoted.
 */
using System;
using System.Data;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OleDb.Descriptores
{
    internal class DescriptorUInt32Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(uint); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // GetMethod with an exact object parameter type selects the ToUInt32(object) overload,
            // whatever the database expression's static type is.
            return DescriptorNulable<uint>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToUInt32", new Type[] { typeof(Object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<uint>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd,p_decorable, DbType.UInt32);
        }

        public string FormatoLiteral
        {
            get { return "{0}"; }
        }
    }
}
