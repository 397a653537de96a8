/*
 * Keeps whatever is on the evaluation stack in a new local of the given type and reloads it later.
 * Inicializar must run exactly once and before any Obtener; breaking either order throws
 * InvalidOperationException.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class Excepcion : IExpresion
    {

        public Type Tipo { get; private set; }

        public Excepcion(System.Type p_tipo)
        {
            Tipo = p_tipo;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            if (builder == null)
                throw new InvalidOperationException();
            p_codigo.Emit(OpCodes.Ldloc, builder);
        }
        public Variable Inicializar(ILGenerator p_codigo)
        {
            if (builder != null)
                throw new InvalidOperationException();
            // The returned Variable wraps this same local, so it and Obtener read one slot.
            builder = p_codigo.DeclareLocal(Tipo);
            p_codigo.Emit(OpCodes.Stloc, builder);
            return new Variable(builder);
        }

        private LocalBuilder builder;
    }
}
