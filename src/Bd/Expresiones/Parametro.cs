/*
 * Represents one argument of a generated method, both as a readable value and as an assignable
 * target. An argument whose direction is exactly Entrada is held by value. Salida and InOut
 * arguments are treated as holding an address, so reads dereference it and ObtenerDireccion passes
 * it on unchanged. Writes go through that address, using the store instruction that copiaValor
 * selects by type. Attribute lookups are forwarded to the IDecorable given to the constructor.
 */
using Dalrazo.Rf.EntradaFabricacion.Bd;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Reflection.Emit;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones
{
    internal class Parametro : IParametro, IAsignable, IDecorable
    {
        #region Atributos
        private IDecorable atributos;
        /// <summary>
        /// Store instruction for each supported type, used by Establecer once the address and the
        /// value are on the stack. Integers use the Stind variant of matching width, so unsigned
        /// types share the signed opcodes. Decimal, DateTime and every nullable type are structs
        /// copied with Stobj. A type missing here makes the indexer in Establecer throw
        /// KeyNotFoundException.
        /// </summary>
        private static readonly Dictionary<Type, Action<ILGenerator>> copiaValor = new Dictionary<Type, Action<ILGenerator>>
        {
            { typeof(bool), p_codigo => p_codigo.Emit(OpCodes.Stind_I1) },
            { typeof(short), p_codigo => p_codigo.Emit(OpCodes.Stind_I2)  },
            { typeof(int), p_codigo => p_codigo.Emit(OpCodes.Stind_I4)  },
            { typeof(long), p_codigo => p_codigo.Emit(OpCodes.Stind_I8)  },
            { typeof(double), p_codigo => p_codigo.Emit(OpCodes.Stind_R8) },
            { typeof(float), p_codigo => p_codigo.Emit(OpCodes.Stind_R4) },
            { typeof(ushort), p_codigo => p_codigo.Emit(OpCodes.Stind_I2)  },
            { typeof(uint), p_codigo => p_codigo.Emit(OpCodes.Stind_I4)  },
            { typeof(ulong), p_codigo => p_codigo.Emit(OpCodes.Stind_I8) },
            { typeof(decimal), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(decimal)) },
            { typeof(DateTime), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(DateTime)) },
            { typeof(string), p_codigo => p_codigo.Emit(OpCodes.Stind_Ref) },
            { typeof(bool?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(bool?)) },
            { typeof(short?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(short?))  },
            { typeof(int?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(int?))  },
            { typeof(long?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(long?))  },
            { typeof(double?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(double?)) },
            { typeof(float?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(float?)) },
            { typeof(ushort?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(ushort?))  },
            { typeof(uint?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(uint?))  },
            { typeof(ulong?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(ulong?)) },
            { typeof(decimal?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(decimal?)) },
            { typeof(DateTime?), p_codigo => p_codigo.Emit(OpCodes.Stobj, typeof(DateTime?)) },
        };
        #endregion
        #region Propiedades
        public int Posicion { get; private set; }

        public string Nombre { get; private set; }

        public Direccion Direccion { get; private set; }

        public Type Tipo { get; private set; }

        /// <summary>
        /// True only for exactly Entrada; InOut also carries the Entrada bit but is not counted
        /// here, so it takes the by-address paths below.
        /// </summary>
        public bool DeEntrada
        {
            get { return Direccion == Direccion.Entrada; }
        }

        public bool DeSalida
        {
            get { return Direccion == Direccion.Salida; }
        }

        public bool DeEntradaSalida
        {
            get { return Direccion == (Direccion.Entrada | Direccion.Salida); }
        }
        #endregion 
        #region Constructor
        public Parametro(int p_posicion, string p_nombre, Type p_tipo, Direccion p_direccion, IDecorable p_atributos)
        {
            Posicion = p_posicion;
            Nombre = p_nombre;
            this.Tipo = p_tipo;
            this.Direccion = p_direccion;
            atributos = p_atributos;
        }
        #endregion
        #region Metodos
        /// <summary>
        /// Pushes the argument at Posicion. For any direction but Entrada the argument holds an
        /// address, so Ldobj loads the Tipo value stored there.
        /// </summary>
        public void Obtener(ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldarg, Posicion);
            if (!DeEntrada)
                p_codigo.Emit(OpCodes.Ldobj, Tipo);
        }

        /// <summary>
        /// Emits the address, then the value, then the typed store, so the value lands where the
        /// argument points; this expects a by-reference argument.
        /// </summary>
        public void Establecer(IExpresion p_valor, ILGenerator p_codigo)
        {
            p_codigo.Emit(OpCodes.Ldarg, Posicion);
            p_valor.Obtener(p_codigo);
            copiaValor[this.Tipo](p_codigo);
        }

        public T ObtenerAtributo<T>()
        {
            return atributos.ObtenerAtributo<T>();
        }

        /// <summary>
        /// A by-reference argument already holds the address and is loaded as is; an Entrada
        /// argument has its own slot address taken with Ldarga.
        /// </summary>
        public void ObtenerDireccion(ILGenerator p_codigo)
        {
            if (!DeEntrada)
                p_codigo.Emit(OpCodes.Ldarg, Posicion);
            else
                p_codigo.Emit(OpCodes.Ldarga, Posicion);
        }
        #endregion 
    }
}
