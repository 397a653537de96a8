/*
 * Describes a nullable ulong for OleDb, following the uint variant. Reads convert with
 * Convert.ToUInt64(object) through DescriptorNulable<ulong>.Convertir, and writes go through
 * DescriptorNulable<ulong>.ConvertirBd. Parameters use DbType.UInt64, and literals are unquoted.
 */
using System.Data;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OleDb.Descriptores
{
    internal class DescriptorUInt64Nulable : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(ulong); } }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // The conversion method is resolved here with an explicit object parameter, so the
            // choice does not depend on the database expression's static type.
            return DescriptorNulable<ulong>.Convertir(p_valorBd, typeof(Convert).GetMethod("ToUInt64", new Type[] { typeof(Object) }));
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return DescriptorNulable<ulong>.ConvertirBd(p_valor);
        }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            return DescriptorTipoNumerico.InicializacionParametroBd(p_parametroBd, p_decorable, DbType.UInt64);
        }

        public string FormatoLiteral
        {
            get { return "{0}"; }
        }
    }
}
