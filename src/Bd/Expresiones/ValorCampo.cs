/*
 * Reads, writes or takes the address of the field described by Campo on an owner expression. It
 * emits ldfld, stfld or ldflda against the field's builder.
 */
using System.Reflection.Emit;
using System;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class ValorCampo : IExpresion, IAsignable, IDireccionable
    {
        public Type Tipo { get; private set; }

        public ValorCampo(IDireccionable p_enlace, Campo p_campo, Type p_tipo)
        {
            enlace = p_enlace;
            campo = p_campo;
            Tipo = p_tipo;
        }

        public void Obtener(ILGenerator p_codigo)
        {
            enlace.ObtenerDireccion(p_codigo);
            p_codigo.Emit(OpCodes.Ldfld, campo.builder);
        }

        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            // The owner goes on the stack before the new value because stfld pops the value first
            // and the object second.
            enlace.ObtenerDireccion(p_codigo);
            p_valor.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Stfld, campo.builder);
        }

        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            // Loads the owner and then the field's address, so this node can itself serve as the
            // owner of another field access.
            enlace.Obtener(p_codigo);
            p_codigo.Emit(OpCodes.Ldflda, campo.builder);
        }

        private IDireccionable enlace;
        private Campo campo;
    }
}
