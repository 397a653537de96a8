/*
 * A local variable of generated IL, built either from an existing LocalBuilder or from just a
 * type.
 */
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class Variable : IExpresion, IAsignable
    {
        private LocalBuilder builder;
        public System.Type Tipo { get; private set; }

        /// <summary>
        /// With only a type, no local is declared yet. The first Establecer declares it, and
        /// calling Obtener before then throws InvalidOperationException.
        /// </summary>
        public Variable(System.Type p_tipo)
        {
            this.Tipo = p_tipo;
        }

        public Variable(LocalBuilder p_builder)
        {
            builder = p_builder;
            this.Tipo = p_builder.LocalType;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            if (builder == null)
                throw new System.InvalidOperationException();

            p_codigo.Emit(OpCodes.Ldloc, builder);
        }

        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            if (builder == null)
                builder = p_codigo.DeclareLocal(this.Tipo);

            p_valor.Obtener(p_codigo);
            // Stloc pops the value that p_valor left on the stack into the local.
            p_codigo.Emit(OpCodes.Stloc, builder);
        }

    }
}
