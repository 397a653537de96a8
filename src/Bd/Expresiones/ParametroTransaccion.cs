/*
 * An expression standing for the transaction handed to a generated method. It reports its type as
 * IDbTransaction, and its generated code reads the value from a fixed argument slot.
 */
using Dalrazo.Rf.EntradaFabricacion.Bd;
using System;
using System.Data;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ParametroTransaccion : IParametro
    {
        #region Propiedades
        public int Posicion
        {
            get { throw new NotImplementedException(); }
        }

        public string Nombre
        {
            get { throw new NotImplementedException(); }
        }

        public Type Tipo
        {
            get { return typeof(IDbTransaction); }
        }

        public Direccion Direccion
        {
            get { throw new NotImplementedException(); }
        }

        public bool DeEntrada
        {
            get { throw new NotImplementedException(); }
        }

        public bool DeEntradaSalida
        {
            get { throw new NotImplementedException(); }
        }

        public bool DeSalida
        {
            get { throw new NotImplementedException(); }
        }
        #endregion 
        #region Metodos
        public void Obtener(ILGenerator p_codigo)
        {
            // Argument 0 is fixed and does not depend on any position, so the transaction has to
            // be the first argument of the generated method.
            p_codigo.Emit(OpCodes.Ldarg, 0);
        }

        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            throw new NotImplementedException();
        }
        #endregion 
    }
}
