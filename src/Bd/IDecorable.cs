/*
 * Returns the associated item of type T; Parametro forwards its own lookups here.
 */
namespace Dalrazo.Rf.EntradaFabricacion.Bd
{
    internal interface IDecorable
    {
        T ObtenerAtributo<T>();
    }
}
