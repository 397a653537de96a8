/*
 * An expression for a method argument that adds its argument index, name and direction; the three
 * boolean members report the direction separately.
 */
namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal interface IParametro : IExpresion, IDireccionable
    {
        int Posicion { get; }
        string Nombre { get; }
        Direccion Direccion { get; }
        bool DeEntrada { get; }
        bool DeSalida { get; }
        bool DeEntradaSalida { get; }

    }
}
