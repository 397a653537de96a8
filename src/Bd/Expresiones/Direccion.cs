/*
 * Flags for the direction of a parameter; InOut sets both bits, giving the value 3.
 */
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    [Flags]
    internal enum Direccion
    {
        Entrada = 1,
        Salida = 2,
        InOut = Entrada | Salida
    }
}
