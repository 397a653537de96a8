using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;
using System;
using System.Data;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OleDb.Descriptores
{
    /// <summary>
    /// Descriptor de tipos booleanos entre base de datos y .NET.
    /// </summary>
    class DescriptorBoolean : IDescriptorTipo
    {
        /// <summary>
        /// El tipo.
        /// </summary>
        public Type Tipo { get { return typeof(bool); } }

        /// <summary>
        /// Esquema de generación de la forma literal de la constante, para la inserción de constantes en el código generado
        /// para situaciones en que no se parametrice la consulta.
        /// El literal contendrá un <em>placeholder</em> <c>{0}</c> donde se debe sustituir la condicional.
        /// </summary>
        public string FormatoLiteral { get { return "{0}"; } }

        /// <summary>
        /// Método que genera la sentencia para la inicialización de la propiedad <see cref="IDataParameter.DbType"/> del parámetro de bd.
        /// </summary>
        /// <param name="p_parametroBd"><see cref="Expresiones.Variable"/> que define el parámetro de base de datos.</param>
        /// <param name="p_decorable">Decorable.</param>
        /// <returns>Sentencia de inicialización de las propiedades específicas del tipo.</returns>
        public ISentencia InicializacionParametroBd(Variable p_parametroBd, IDecorable p_decorable)
        {
            // DbType is stored as its int value. The enum's underlying type is int, so the
            // property receives the same value.
            return Sentencia.Asignacion(Expresion.Propiedad(p_parametroBd, "DbType", typeof(IDataParameter)), Expresion.Entero((int)DbType.Boolean));
        }

        /// <summary>
        /// Método que genera la expresión de conversión de valor de bd a valor .NET.
        /// </summary>
        /// <param name="p_valorBd"><see cref="Expresiones.IExpresion"/> que determina el valor de base de datos.</param>
        /// <returns>Expresión para la obtención del valor .NET correspondiente.</returns>
        public IExpresion ComoValorNet(IExpresion p_valorBd)
        {
            // Convert.ToBoolean is chosen by the static type of p_valorBd, which is object for a
            // reader column. A database NULL arrives as DBNull and makes the conversion throw
            // InvalidCastException, so nullable columns go through DescriptorBooleanNulable.
            return Expresion.Llamada("ToBoolean", typeof(Convert), p_valorBd);
        }

        /// <summary>
        /// Método que genera la expresión de obtención de valor de bd a partir del valor.NET.
        /// </summary>
        /// <param name="p_valor"><see cref="Expresiones.IDireccionable"/> que determina el valor.</param>
        /// <returns>Expresión para la obtención del valor que se debe enviar a base de datos.</returns>
        public IExpresion ComoValorBd(IDireccionable p_valor)
        {
            // IDataParameter.Value is typed object, so the bool is boxed before it is assigned.
            return new ValorBoxing(p_valor);
        }
    }
}
