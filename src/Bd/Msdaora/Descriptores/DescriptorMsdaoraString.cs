/*
 * Describes how a .NET string moves to and from the database. InicializacionParametroBd builds the
 * statement that configures a command parameter, ComoValorNet reads through ValorBdAString, and
 * ComoValorBd writes through ValorStringABd. FormatoLiteral wraps the value in single quotes.
 */
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;
using System.Data;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Msdaora.Descriptores
{
    internal class DescriptorMsdaoraString : IDescriptorTipo
    {
        public Type Tipo { get { return typeof(string); } }

        public string FormatoLiteral { get { return "'{0}'"; } }

        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            // DbType is set through IDataParameter to the integer of DbType.Object. If a
            // SizeAttribute is present, a Size assignment from StringLength is chained after it
            // with Sentencia.Luego, so DbType is assigned first.
            ISentencia inicializacion = Sentencia.Asignacion(
                        Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)), Expresion.Entero((int)DbType.Object)
                    );
            var tamaño = p_decorable.ObtenerAtributo<SizeAttribute>();
            if (tamaño != null)
            {
                inicializacion = Sentencia.Luego(
                    inicializacion,
                    Sentencia.Asignacion(
                        Expresion.Propiedad(p_parametroBd, "Size", typeof(IDbDataParameter)), Expresion.Entero(tamaño.StringLength)
                    ));                
            }

            return inicializacion;
        }

        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            return new ValorBdAString(p_valorBd);
        }

        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            return new ValorStringABd(p_valor);
        }
    }
}
