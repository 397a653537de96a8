/*
 * Turns a delegate type into a working database call by emitting code at run time against the
 * ADO.NET interfaces. The factory closures read the delegate's Invoke signature. A return type of
 * IEnumerable<T> builds, in a collectible dynamic assembly, an item class implementing T and a
 * lazy enumerator class that opens a data reader on its first MoveNext. Any other return type
 * builds a method that runs ExecuteNonQuery at once and copies output and return values back. The
 * first delegate parameter carries the transaction whose connection creates each command, and
 * descriptors looked up by .NET type convert values and format the Trace output.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using PropertyAttributes = System.Reflection.PropertyAttributes;
using System.Runtime.InteropServices;
using static Dalrazo.Rf.EntradaFabricacion.Funcion;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OleDb
{
    /// <summary>
    /// Holds no static fields. The only data kept between calls is the descriptor dictionary
    /// captured by the closures that the two factory methods return.
    /// </summary>
    internal static class FactoriaMetodosOleDb
    {
        /// <summary>
        /// Captures the descriptor dictionary and connection kind once and returns a function that,
        /// given a delegate type and a Config, builds a new delegate of that type. Nothing is
        /// cached: each invocation of the returned function runs Crear again, which for an
        /// enumerable signature emits a fresh assembly. Callers therefore keep the resulting
        /// delegate rather than asking for it repeatedly.
        /// </summary>
        public static Func<Type, Config, Delegate> CrearFactoria(IDictionary<Type, IDescriptorTipo> p_tipos,
                                                                 string p_tipoConexion)
        {
            return (p_tipoDelegado, p_config) => Crear(p_tipos, p_tipoDelegado, p_config, p_tipoConexion);
        }

        /// <summary>
        /// Reads the delegate's signature from its Invoke method and dispatches on the return type.
        /// The database routine name is NombreAttribute.Nombre when the delegate type carries that
        /// attribute, and otherwise the delegate type's own name; for example, a delegate type
        /// ObtenerPedidos without the attribute calls the procedure ObtenerPedidos. Only a closed
        /// IEnumerable&lt;T&gt; counts as a query, so List&lt;T&gt;, non-generic IEnumerable, void
        /// or a scalar all take the non-query path.
        /// </summary>
        private static Delegate Crear(IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, Config p_config,
                                      string p_tipoConexion)
        {
            var v_especificacionMetodo = p_tipoDelegado.GetMethod("Invoke");
            // SingleOrDefault yields null when the attribute is absent and throws
            // InvalidOperationException if more than one instance is found, so at most one
            // NombreAttribute may be applied. Inherited attributes are not searched because the
            // second argument is false.
            var v_atributo = (NombreAttribute) p_tipoDelegado.GetCustomAttributes(typeof(NombreAttribute), false).SingleOrDefault();
            var v_nombreFuncion = v_atributo == null ? p_tipoDelegado.Name : v_atributo.Nombre;
            var v_tipoResultado = v_especificacionMetodo.ReturnType;
            var v_parametros = v_especificacionMetodo.GetParameters();
            // The generic-definition test matches IEnumerable<T> for any T, but not types that
            // merely implement it. Checking IsGenericType first keeps GetGenericTypeDefinition
            // from throwing on non-generic return types such as int or void.
            var v_metodoDinamico = v_tipoResultado.IsGenericType &&
                                   v_tipoResultado.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                                       ? CrearMetodoEnumerable(p_tipos, v_nombreFuncion, p_tipoDelegado,
                                                               v_especificacionMetodo, v_tipoResultado, v_parametros,
                                                               p_config)
                                       : CrearMetodoNonQuery(p_tipos, v_nombreFuncion, v_especificacionMetodo,
                                                             v_parametros, p_config);
            // GenerarDelegado turns the generated MetodoDinamico into an instance of the requested
            // delegate type, which is what the factory caller receives.
            return v_metodoDinamico.GenerarDelegado(p_tipoDelegado);
        }

        /// <summary>
        /// Works like CrearFactoria, but for delegates that run SQL text. The extra Delegate
        /// argument is never invoked in this class; CrearMetodo__IEnumerator_MoveNextSql reads the
        /// parameter names of its method to name the database parameters, position by position.
        /// </summary>
        public static Func<Delegate, Type, Config, Delegate> CrearFactoriaSql(IDictionary<Type, IDescriptorTipo> p_tipos,
                                                                              string p_tipoConexion)
        {
            return (p_sql, p_tipoDelegado, p_config) => CrearSql(p_tipos, p_sql, p_tipoDelegado, p_config, p_tipoConexion);
        }

        /// <summary>
        /// Performs the same signature analysis as Crear without the NombreAttribute lookup,
        /// because the command text comes from a call argument rather than a routine name. Only
        /// IEnumerable&lt;T&gt; signatures are handled; every other return type leaves the result
        /// null and reaches the NotImplementedException.
        /// </summary>
        private static Delegate CrearSql(IDictionary<Type, IDescriptorTipo> p_tipos, Delegate p_sql, Type p_tipoDelegado,
                                         Config p_config, string p_tipoConexion)
        {
            var v_especificacionMetodo = p_tipoDelegado.GetMethod("Invoke");
            var v_tipoResultado = v_especificacionMetodo.ReturnType;
            var v_parametros = v_especificacionMetodo.GetParameters();
            var v_resultado = v_tipoResultado.IsGenericType &&
                              v_tipoResultado.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                                  ? CrearMetodoEnumerableSql(p_tipos, p_sql, p_tipoDelegado, v_especificacionMetodo,
                                                             v_tipoResultado, v_parametros, p_config)
                                  : null;
            if (v_resultado == null) throw new NotImplementedException();
            return v_resultado.GenerarDelegado(p_tipoDelegado);
        }

        /// <summary>
        /// Finds the descriptor for a parameter or property type. Parameters declared ref or out
        /// report a by-ref type such as Int32&amp;, which is unwrapped to its element type, so int
        /// and ref int share one entry. A type absent from the dictionary makes the indexer throw
        /// KeyNotFoundException while the delegate is being built, not when it is later called.
        /// </summary>
        private static IDescriptorTipo ObtenerDescriptor(IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipo)
        {
            var v_tipo = p_tipo.IsByRef ? p_tipo.GetElementType() : p_tipo;
            return p_tipos[v_tipo];
        }

        #region Results

        /// <summary>
        /// Emits the two classes behind a query delegate, plus the method that starts it. The item
        /// type is defined first. Its callback receives that type and defines the enumerator, whose
        /// own callback receives the enumerator type and builds the MetodoDinamico.
        /// v_metodoDinamico is set only inside that innermost callback, so the value returned after
        /// Generar is whatever those nested callbacks produced, and it would still be null had they
        /// not run.
        /// </summary>
        private static MetodoDinamico CrearMetodoEnumerable(
            IDictionary<Type, IDescriptorTipo> p_tipos,
            string p_nombreFuncion,
            Type p_tipoDelegado,
            MethodInfo p_especificacionMetodo,
            Type p_tipoResultado,
            ParameterInfo[] p_parametros,
            Config p_config)
        {
            // Names derive from the delegate type, e.g. ObtenerPedidos_Ensamblado and
            // ObtenerPedidos_Modulo, and later ObtenerPedidos_Item and ObtenerPedidos_Enumerador.
            // RunAndCollect lets the runtime unload the assembly once nothing references its types
            // or the delegate built from them.
            var v_ensamblado = new Ensamblado($"{p_tipoDelegado.Name}_Ensamblado", AssemblyBuilderAccess.RunAndCollect);
            var v_modulo = v_ensamblado.DefinirModulo($"{p_tipoDelegado.Name}_Modulo");
            var v_metodoDinamico = default(MetodoDinamico);

            // The enumerator is defined inside the item type's callback because its MoveNext
            // constructs items and needs the Type that callback supplies.
            CrearTipoElemento(v_modulo, p_tipoDelegado, p_tipoResultado, p_config,
                              p_tipoElemento =>
                              CrearTipoEnumerador(p_tipos, v_modulo, p_nombreFuncion, p_tipoDelegado, p_parametros,
                                                  p_tipoResultado, p_tipoElemento, p_config,
                                                  p_tipoEnumerador =>
                                                  {
                                                      var v_parametro = new ParametroTransaccion();
                                                      // Builds the enumerator's constructor arguments: the
                                                      // transaction expression followed by every delegate
                                                      // parameter after the first. DefaultIfEmpty on an
                                                      // empty sequence yields a one-element sequence
                                                      // holding v_parametro. For a delegate
                                                      // (IDbTransaction t, int id, string filtro) the list
                                                      // is [transaction, id, filtro], matching the
                                                      // constructor that takes all three parameter types
                                                      // in order.
                                                      var v_parametros =
                                                          Enumerable.Empty<IParametro>().DefaultIfEmpty(v_parametro)
                                                                    .Concat(p_especificacionMetodo.GetParameters()
                                                                                                  .Skip(1)
                                                                                                  .Select(p_info => Expresion.Parametro(p_info))
                                                                                                  .Cast<IParametro>())
                                                                    .ToArray();
                                                      // The generated delegate body does no database work;
                                                      // it only returns a new enumerator holding the
                                                      // arguments. The stored procedure runs later, when
                                                      // the caller first advances an enumerator obtained
                                                      // from it, so database errors surface during
                                                      // enumeration rather than at the call.
                                                      v_metodoDinamico =
                                                          new MetodoDinamico(p_especificacionMetodo,
                                                                             p_this =>
                                                                             Sentencia.Return(
                                                                                              Expresion.Instancia(
                                                                                                                  p_tipoEnumerador,
                                                                                                                  v_parametros)));
                                                  }));
            // Generar runs once the item and enumerator definitions and all their members have
            // been inserted, and only then is the method returned.
            v_ensamblado.Generar();
            return v_metodoDinamico;
        }

        #region Enumerable

        /// <summary>
        /// Emits one class that serves both as the IEnumerable&lt;T&gt; returned by the delegate
        /// and as the IEnumerator&lt;T&gt; that reads rows. Its fields hold the call arguments plus
        /// the cursor state. estado_ is 0 before the first MoveNext and 1 once the command has run.
        /// command_ and dataReader_ keep the open command and reader between MoveNext calls, and
        /// current_ holds the last item built. Each generic GetEnumerator call copies the argument
        /// fields into a fresh instance, so each foreach gets its own command and reader.
        /// </summary>
        private static void CrearTipoEnumerador(IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo,
                                                string p_nombreFuncion,
                                                Type p_tipoDelegado,
                                                ParameterInfo[] p_parametros, Type p_tipoResultado, Type p_tipoElemento,
                                                Config p_config, Action<Type> p_callback)
        {
            // p_tipoResultado is IEnumerable<T>, so its single generic argument T closes both
            // interfaces; for IEnumerable<Pedido> they become IEnumerator<Pedido> and
            // IEnumerable<Pedido>.
            var v_tipoIEnumerador = typeof(IEnumerator<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
            var v_tipoIEnumerable = typeof(IEnumerable<>).MakeGenericType(p_tipoResultado.GetGenericArguments());

            // IEnumerator<T> requires IEnumerator and IDisposable, and IEnumerable<T> requires
            // IEnumerable, so all five interfaces are listed and each gets members below.
            var v_interfaces = new[]
                               {
                                   v_tipoIEnumerador,
                                   typeof(IEnumerator),
                                   v_tipoIEnumerable,
                                   typeof(IEnumerable),
                                   typeof(IDisposable),
                               };

            // Defined as public and sealed under the name <Delegate>_Enumerador. p_callback
            // receives this type and builds the delegate body that instantiates it.
            var v_enumerador = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Enumerador",
                                                    TypeAttributes.Public | TypeAttributes.Sealed |
                                                    TypeAttributes.AutoClass, typeof(object),
                                                    v_interfaces, p_callback);

            // Creates one private field per delegate parameter, named after it with a trailing
            // underscore, so a parameter id becomes id_. The array keeps parameter order: index 0
            // is the transaction, which MoveNext reads through p_campos[0], and the rest line up
            // with the database parameters.
            var v_campos = p_parametros.Select(p_parametro =>
                                                   v_enumerador.DefinirCampo($"{p_parametro.Name}_", p_parametro.ParameterType,
                                                                             FieldAttributes.Private))
                                       .ToArray();
            // Cursor state for MoveNext: 0 means the command has not been created yet, and 1 means
            // the reader is open, so each call only reads the next row.
            var v_estado = v_enumerador.DefinirCampo("estado_", typeof(int), FieldAttributes.Private);
            var v_tipoRegistro = p_tipoResultado.GetGenericArguments()[0];
            // Typed as T rather than as the generated item type, so both Current getters can
            // return it directly.
            var v_current = v_enumerador.DefinirCampo("current_", v_tipoRegistro, FieldAttributes.Private);
            // The command and reader survive between MoveNext calls in these fields, and Dispose
            // releases whichever of them is not null.
            var v_comando = v_enumerador.DefinirCampo("command_", typeof(IDbCommand), FieldAttributes.Private);
            var v_dataReader = v_enumerador.DefinirCampo("dataReader_", typeof(IDataReader), FieldAttributes.Private);

            // Copies every argument into its field and resets the state and cursor fields.
            // Argument indexes are Position + 1 because argument 0 of an instance constructor is
            // the object itself: the transaction at position 0 is loaded from argument 1, and id
            // at position 1 from argument 2. The explicit zero and null assignments give every new
            // instance, including those made by GetEnumerator, a known starting state.
            var v_constructor = new Constructor(MethodAttributes.Public | MethodAttributes.HideBySig,
                                                CallingConventions.Standard,
                                                v_enumerador.builder,
                                                p_parametros.Select(p_parametro => p_parametro.ParameterType)
                                                            .ToArray(),
                                                p_this => Sentencia.Nop()
                                                                   .Luego(p_parametros.Zip(v_campos,
                                                                                           (p_parametro, p_campo) =>
                                                                                           Sentencia.Asignacion(Expresion.Campo(p_this, p_campo),
                                                                                                                Expresion.Parametro(p_parametro,
                                                                                                                                    p_parametro.Position + 1))))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_estado),
                                                                                               Expresion.Entero(0)))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_current),
                                                                                               Expresion.Nulo))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_comando),
                                                                                               Expresion.Nulo))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader),
                                                                                               Expresion.Nulo))
                                                                   .Luego(Sentencia.Return()));
            // GetEnumerator reuses this same Constructor object to create fresh instances from the
            // stored argument fields.
            v_enumerador.Insertar(v_constructor);
            // Implements non-generic IEnumerator.Current as a private, final, virtual getter
            // returning object, bound to the interface member through Sobrecarga, so it is reached
            // only through an IEnumerator reference. It returns current_, which is null before the
            // first successful MoveNext.
            v_enumerador.Insertar(new Propiedad("Current", PropertyAttributes.None,
                                                new Metodo("get_Current",
                                                           MethodAttributes.Private | MethodAttributes.Final |
                                                           MethodAttributes.Virtual | MethodAttributes.HideBySig |
                                                           MethodAttributes.NewSlot | MethodAttributes.SpecialName,
                                                           typeof(object),
                                                           DefinicionParametroMetodo.ParametrosVacios,
                                                           p_this => Sentencia.Return(Expresion.Campo(p_this,
                                                                                                      v_current))).
                                                    Sobrecarga(
                                                               typeof(IEnumerator).GetProperty("Current").
                                                                                   GetGetMethod())));
            // Reset throws NotSupportedException. To read the rows again, the caller obtains a new
            // enumerator, which runs the procedure again.
            v_enumerador.Insertar(
                                  new Metodo("Reset",
                                             MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                                             MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                                             typeof(void), DefinicionParametroMetodo.ParametrosVacios,
                                             p_this =>
                                             Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException)))
                                                      .Luego(Sentencia.Return())));

            // Implements generic IEnumerator<T>.Current, also as a private interface binding; it
            // returns the same current_ field as the non-generic getter.
            v_enumerador.Insertar(new Propiedad("Current", PropertyAttributes.None,
                                                new Metodo("get_Current",
                                                           MethodAttributes.Private | MethodAttributes.Final |
                                                           MethodAttributes.Virtual | MethodAttributes.HideBySig |
                                                           MethodAttributes.NewSlot | MethodAttributes.SpecialName,
                                                           v_tipoRegistro,
                                                           DefinicionParametroMetodo.ParametrosVacios,
                                                           p_this => Sentencia.Return(Expresion.Campo(p_this,
                                                                                                      v_current))).
                                                    Sobrecarga(v_tipoIEnumerador.GetProperty("Current").GetGetMethod()))
                                 );

            // MoveNext is generated separately because it needs every field handle created above
            // and the item type it instantiates.
            CrearMetodo__IEnumerator_MoveNext(p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento,
                                              v_enumerador, v_campos, v_estado, v_current, v_comando, v_dataReader,
                                              p_config);

            // Non-generic GetEnumerator throws NotSupportedException, so the rows can be read only
            // through IEnumerable<T>.GetEnumerator, which foreach and LINQ over IEnumerable<T>
            // use.
            v_enumerador.Insertar(
                                  new Metodo("GetEnumerator",
                                             MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                                             MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                                             typeof(IEnumerator),
                                             DefinicionParametroMetodo.ParametrosVacios,
                                             p_this =>
                                             Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException)))
                                                      .Luego(Sentencia.Return())));

            // Generic GetEnumerator returns a new enumerator built from this instance's argument
            // fields rather than this instance, so each enumeration starts at estado_ 0 and
            // executes the procedure again. Enumerating the delegate's result twice therefore
            // performs two database calls with the same arguments and transaction.
            v_enumerador.Insertar(
                                  new Metodo("GetEnumerator",
                                             MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                                             MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                                             v_tipoIEnumerador,
                                             DefinicionParametroMetodo.ParametrosVacios,
                                             p_this =>
                                             {
                                                 // Field values are passed in declaration order,
                                                 // which is the constructor's parameter order, so the
                                                 // copy keeps every argument in its slot.
                                                 var v_valoresCampos = v_campos.Select(p_campo => Expresion.Campo(p_this, p_campo)).ToArray();
                                                 return Sentencia.Return(Expresion.Instancia(v_constructor, v_valoresCampos));
                                             }).
                                      Sobrecarga(v_tipoIEnumerable.GetMethod("GetEnumerator")));

            // Releases the reader before the command that produced it, then nulls each field so
            // that a second Dispose skips both calls. The closing <<< trace is written on every
            // Dispose call, even when MoveNext never ran and no command exists.
            v_enumerador.Insertar(
                new Metodo("Dispose",
                           MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                           MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                           typeof(void), DefinicionParametroMetodo.ParametrosVacios,
                           p_this =>
                           Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)),
                                        Sentencia.Llamada(Expresion.Campo(p_this, v_dataReader), "Dispose", typeof(IDisposable))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)))
                                    .Luego(Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_comando), Expresion.Nulo)),
                                                        Sentencia.Llamada(Expresion.Campo(p_this, v_comando), "Dispose", typeof(IDisposable))
                                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_comando), Expresion.Nulo))))
                                    .Luego(Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"<<< {p_nombreFuncion}()")))
                                    .Luego(Sentencia.Return())));
        }

        /// <summary>
        /// Generates MoveNext as a two-phase state machine. While estado_ is 0, it takes the
        /// transaction from the first field and creates a command on the transaction's connection
        /// that calls the stored procedure named p_nombreFuncion. It then adds one database
        /// parameter per remaining argument, writes the call trace, executes the reader and moves
        /// estado_ to 1. Later calls only reload the command and reader from their fields. Both
        /// paths then read one row: a false Read returns false, and otherwise the row becomes a new
        /// item stored in current_ and the method returns true.
        /// </summary>
        private static void CrearMetodo__IEnumerator_MoveNext(IDictionary<Type, IDescriptorTipo> p_tipos,
                                                              string p_nombreFuncion, Type p_tipoResultado,
                                                              ParameterInfo[] p_parametros, Type p_tipoElemento,
                                                              Tipo p_enumerador,
                                                              Campo[] p_campos, Campo p_estado, Campo p_current,
                                                              Campo p_comando, Campo p_dataReader,
                                                              Config p_config)
        {
            // Locals of the generated MoveNext. The values that must survive between calls are
            // copied into the command_ and dataReader_ fields.
            var v_comando = new Variable(typeof(IDbCommand));
            var v_transaccion = new Variable(typeof(IDbTransaction));
            var v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
            var v_crono = new Variable(typeof(Stopwatch));
            // The properties of T, in reflection order, define the result columns: column i of the
            // reader fills property i. For a T with properties Id and Nombre, column 0 goes to Id
            // and column 1 to Nombre, whatever the columns are named.
            var v_propiedades =
                p_tipoResultado.GetGenericArguments().
                                SelectMany(p_interfazElemento => p_interfazElemento.GetProperties()).ToArray();
            var v_dataReader = new Variable(typeof(IDataReader));
            // Skip(1) on both sequences drops the transaction, pairing each remaining parameter
            // with its field, a fresh IDataParameter local and its descriptor. The descriptor
            // lookup happens here, while the type is being built, so an unknown parameter type
            // fails then rather than when the delegate is called.
            var v_parametros =
                p_parametros.Skip(1).Zip(p_campos.Skip(1), (p_parametro, p_campo) => new
                                                                                     {
                                                                                         Parametro = p_parametro,
                                                                                         Campo = p_campo,
                                                                                         ParametroBd = new Variable(typeof(IDataParameter)),
                                                                                         Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType)
                                                                                     }).ToArray();
            // Each property's descriptor is resolved once here, so the emitted row conversion uses
            // the descriptor for that property's type together with its column index Posicion.
            var v_propiedadesBd =
                v_propiedades.Select((p_propiedad, p_indice) => new
                                                                {
                                                                    Descriptor = ObtenerDescriptor(p_tipos, p_propiedad.PropertyType),
                                                                    Posicion = p_indice
                                                                }).ToArray();
            // Receives the result of IDataReader.Read. When Config.Traza is on, the first call
            // also writes a header of T's property names joined by tabs and an underline of
            // equally long dashes, e.g. Id\tNombre over --\t------, and each row is traced with
            // its column values. When Traza is off, a single >>> Sin trazas line is written
            // instead. Aggregate needs at least one property when tracing is on.
            var v_resultado = new Variable(typeof(bool));

            // In the first-call branch, each database parameter is created, added to the command,
            // initialised from its descriptor and given the field's value converted by
            // ComoValorBd. The call trace is a format string built during generation: out
            // parameters appear by name and the others as the descriptor's FormatoLiteral wrapped
            // around a {i} placeholder, filled at run time with InvariantCulture from the argument
            // fields. For (t, int id, out int total) the template is >>> Name(<id literal around
            // {0}>, total). ExecuteReader and Read failures become DalrazoException carrying the
            // caught message and the routine name.
            p_enumerador.Insertar(
                new Metodo("MoveNext",
                           MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                           MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                           typeof(bool), DefinicionParametroMetodo.ParametrosVacios,
                           p_this =>
                           Sentencia.Si(Expresion.Igual(Expresion.Campo(p_this, p_estado), Expresion.Entero(0)),
                                        Sentencia.Asignacion(v_transaccion, Expresion.Campo(p_this, p_campos[0]))
                                                 .Luego(Sentencia.Asignacion(v_comando,
                                                                             Expresion.Llamada(Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)),
                                                                                               "CreateCommand", typeof(IDbConnection))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Connection", typeof(IDbCommand)),
                                                                             Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Transaction", typeof(IDbCommand)),
                                                                             v_transaccion))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandType", typeof(IDbCommand)),
                                                                             Expresion.Entero((int) CommandType.StoredProcedure)))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandText", typeof(IDbCommand)),
                                                                             Expresion.Texto(p_nombreFuncion)))
                                                 .Luego(Sentencia.Asignacion(v_coleccionParametros,
                                                                             Expresion.Propiedad(v_comando, "Parameters", typeof(IDbCommand))))
                                                 .Luego(v_parametros.Select(p_parametro =>
                                                                                Sentencia.Asignacion(p_parametro.ParametroBd,
                                                                                                     Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand)))
                                                                                         .Luego(Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList),
                                                                                                                  p_parametro.ParametroBd))
                                                                                         .Luego(DescriptorTipo.InicializacionParametroBd(p_parametro.Descriptor,
                                                                                                                                         p_parametro.ParametroBd,
                                                                                                                                         p_parametro.Parametro))
                                                                                         .Luego(Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)),
                                                                                                                     p_parametro.Descriptor.ComoValorBd(Expresion.Campo(p_this, p_parametro.Campo))))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_comando), v_comando))
                                                 .LuegoSi(p_parametros.Skip(1).Any(),
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Llamada("Format", typeof(string),
                                                                                                    Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                                                    Expresion.Texto($">>> {p_nombreFuncion}({p_parametros.Skip(1).Select((parameterInfo, index) => parameterInfo.IsDefined(typeof(OutAttribute), false) ? parameterInfo.Name : string.Format(ObtenerDescriptor(p_tipos, parameterInfo.ParameterType).FormatoLiteral, "{" + index + "}")).Aggregate((a, b) => a + ", " + b)})"),
                                                                                                    Expresion.Array<object>(p_campos.Skip(1)
                                                                                                                                    .Select(p_campo => Expresion.ComoReferencia(Expresion.Campo(p_this, p_campo)))
                                                                                                                                    .ToArray()))))
                                                 .LuegoSi(!p_parametros.Skip(1).Any(),
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Texto($">>> {p_nombreFuncion}()")))
                                                 .LuegoSi(!p_config.Traza,
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Texto(">>> Sin trazas")))
                                                 .Luego(Sentencia.Try(Sentencia.Asignacion(v_dataReader,
                                                                                           Expresion.Llamada(v_comando, "ExecuteReader", typeof(IDbCommand))),
                                                                      Sentencia.Catch<Exception>(p_excepcion =>
                                                                                                     Sentencia.Throw(Expresion.Instancia(typeof(DalrazoException),
                                                                                                                                         Expresion.Propiedad(p_excepcion, "Message", typeof(Exception)),
                                                                                                                                         Expresion.Texto(p_nombreFuncion))))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_dataReader), v_dataReader))
                                                 .Luego(Sentencia.Asignacion(v_crono, Expresion.Llamada("StartNew", typeof(Stopwatch))))
                                                 .LuegoSi(p_config.Traza,
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => propertyInfo.Name).Aggregate((a, b) => a + '\t' + b)}")))
                                                 .LuegoSi(p_config.Traza,
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => new string('-', propertyInfo.Name.Length)).Aggregate((a, b) => a + '\t' + b)}")))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_estado), Expresion.Entero(1))),
                                        Sentencia.Asignacion(v_comando, Expresion.Campo(p_this, p_comando))
                                                 .Luego(Sentencia.Asignacion(v_dataReader, Expresion.Campo(p_this, p_dataReader))))
                                    .Luego(Sentencia.Try(Sentencia.Asignacion(v_resultado,
                                                                              Expresion.Llamada(Expresion.Campo(p_this, p_dataReader), "Read", typeof(IDataReader))),
                                                         Sentencia.Catch<Exception>(p_excepcion =>
                                                                                        Sentencia.Throw(Expresion.Instancia(typeof(DalrazoException),
                                                                                                                            Expresion.Propiedad(p_excepcion, "Message", typeof(Exception)),
                                                                                                                            Expresion.Texto(p_nombreFuncion))))))
                                    .Luego(Sentencia.Si(Expresion.No(v_resultado), Sentencia.Return(Expresion.Entero(0))))
                                    .LuegoSi(p_config.Traza,
                                             () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                     Expresion.Llamada("Format", typeof(string),
                                                                                       Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                                       Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => "{" + index + "}").Aggregate((a, b) => a + '\t' + b)}"),
                                                                                       Expresion.Array<object>(v_propiedades.Select((p_propiedad, p_indice) =>
                                                                                                                                        Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord),
                                                                                                                                                          Expresion.Entero(p_indice)))
                                                                                                                            .ToArray()))))
                                    .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_current),
                                                                Expresion.Instancia(p_tipoElemento,
                                                                                    v_propiedadesBd.Select(p_propiedad =>
                                                                                                               Expresion.ComoValorNet(Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord),
                                                                                                                                                        Expresion.Entero(p_propiedad.Posicion)),
                                                                                                                                      p_propiedad.Descriptor))
                                                                                                   .ToArray())))
                                    .Luego(Sentencia.Return(Expresion.Entero(1)))));
        }

        #endregion

        #region Proxy

        /// <summary>
        /// Emits the row class: a sealed, non-public type named &lt;Delegate&gt;_Item that takes T
        /// in the same slot that receives the enumerator's interface list. It has one private field
        /// per property of T, a constructor taking every property value in property order, and a
        /// read-only getter per property that returns its field. p_callback receives this type so
        /// that the enumerator can instantiate it with the converted column values.
        /// </summary>
        private static void CrearTipoElemento(Modulo p_modulo, Type p_tipoDelegado,
                                              Type p_tipoResultado, Config p_config, Action<Type> p_callback)
        {
            // For IEnumerable<Pedido> this array is [Pedido]. The same array feeds both the
            // interface slot and the property scan, so every property of each argument gets a
            // field.
            var v_tiposGenericos = p_tipoResultado.GetGenericArguments();
            var v_tipo = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Item", TypeAttributes.Sealed, typeof(object),
                                              v_tiposGenericos, p_callback);
            var v_definicionesPropiedades =
                v_tiposGenericos.SelectMany(p_tipoElemento => p_tipoElemento.GetProperties()).ToArray();
            // Field names prefix the property name with an underscore, so Id becomes _Id. The
            // array order matches v_definicionesPropiedades, which the constructor and the getters
            // rely on when pairing by index.
            var v_campos =
                v_definicionesPropiedades.Select(
                                                 p_propiedad =>
                                                 v_tipo.DefinirCampo($"_{p_propiedad.Name}", p_propiedad.PropertyType,
                                                                     FieldAttributes.Private))
                                         .ToArray();
            // Constructor parameters follow property order, and each is stored in the field at the
            // same index. The parameter index is p_indice + 1 because argument 0 is the instance
            // under HasThis: for Id and Nombre, argument 1 fills _Id and argument 2 fills _Nombre.
            v_tipo.Insertar(new Constructor(MethodAttributes.Public | MethodAttributes.HideBySig |
                                            MethodAttributes.SpecialName | MethodAttributes.RTSpecialName,
                                            CallingConventions.HasThis,
                                            v_tipo.builder,
                                            v_definicionesPropiedades.
                                                Select(p_propiedad => p_propiedad.PropertyType).ToArray(),
                                            p_this => Sentencia.Nop()
                                                               .Luego(v_campos.Select((p_campo, p_indice) => new
                                                                                                             {
                                                                                                                 Parametro =
                                                                                                                     Expresion.Parametro(p_indice + 1,
                                                                                                                                         p_campo.Nombre,
                                                                                                                                         p_campo.Tipo,
                                                                                                                                         Direccion.Entrada,
                                                                                                                                         null),
                                                                                                                 Campo = Expresion.Campo(p_this, p_campo)
                                                                                                             })
                                                                              .Select(p_par => Sentencia.Asignacion(p_par.Campo, p_par.Parametro)))
                                                               .Luego(Sentencia.Return())));
            // Creates one public, final, virtual get_<Name> per property with the property's type,
            // so it matches the interface getter by name and signature. Zip keeps each getter tied
            // to the field built from the same property.
            v_tipo.Insertar(
                            v_definicionesPropiedades.Zip(v_campos, (p_info, p_campo) => new
                                                                                         {
                                                                                             Nombre = p_info.Name,
                                                                                             Campo = p_campo
                                                                                         })
                                                     .Select(p_par => new Propiedad(p_par.Nombre, PropertyAttributes.None,
                                                                                    new Metodo(
                                                                                               $"get_{p_par.Nombre}",
                                                                                               MethodAttributes.Public | MethodAttributes.Final |
                                                                                               MethodAttributes.Virtual | MethodAttributes.HideBySig |
                                                                                               MethodAttributes.NewSlot | MethodAttributes.SpecialName,
                                                                                               p_par.Campo.Tipo,
                                                                                               DefinicionParametroMetodo.ParametrosVacios,
                                                                                               p_this =>
                                                                                               Sentencia.Return(Expresion.Campo(p_this, p_par.Campo))))));
        }

        #endregion

        #region Sql

        /// <summary>
        /// SQL-text variant of CrearMetodoEnumerable, built with the same collectible assembly. The
        /// delegate must declare the transaction first and the SQL text second, because the
        /// enumerator reads them from its first two fields.
        /// </summary>
        private static MetodoDinamico CrearMetodoEnumerableSql(
            IDictionary<Type, IDescriptorTipo> p_tipos,
            Delegate p_sql,
            Type p_tipoDelegado,
            MethodInfo p_especificacionMetodo,
            Type p_tipoResultado,
            ParameterInfo[] p_parametros,
            Config p_config)
        {
            // Fewer than two parameters cannot carry both the transaction and the SQL text, and
            // MoveNextSql indexes p_campos[1], so such a signature is rejected here before
            // anything is emitted.
            if (p_parametros.Length < 2)
                throw new InvalidOperationException(
                                                    "No puede crearse función si no tiene al menos los parámetros transacción y sql de tipo IDbTransaction y string respectivamente");

            // Used only as the label in trace output, since the command text comes from the SQL
            // argument; a delegate named Buscar traces as Buscar_Sql.
            var v_nombreFuncion = $"{p_tipoDelegado.Name}_Sql";
            var v_ensamblado = new Ensamblado($"{p_tipoDelegado.Name}_Ensamblado", AssemblyBuilderAccess.RunAndCollect);
            var v_modulo = v_ensamblado.DefinirModulo($"{p_tipoDelegado.Name}_Modulo");
            var v_metodoDinamico = default(MetodoDinamico);

            // Uses the same nesting as the stored-procedure path: the item type first, then the
            // enumerator inside its callback, then the delegate body inside the enumerator's
            // callback.
            CrearTipoElemento(v_modulo, p_tipoDelegado, p_tipoResultado, p_config,
                              p_tipoElemento =>
                              CrearTipoEnumeradorSql(p_tipos, v_modulo, v_nombreFuncion, p_sql, p_tipoDelegado,
                                                     p_parametros, p_tipoResultado, p_tipoElemento,
                                                     p_tipoEnumerador =>
                                                     {
                                                         var v_parametro = new ParametroTransaccion();
                                                         // Builds the same argument list as the
                                                         // stored-procedure path: the transaction expression,
                                                         // then every later delegate parameter, which here
                                                         // starts with the SQL text.
                                                         var v_parametros =
                                                             Enumerable.Empty<IParametro>().DefaultIfEmpty(v_parametro)
                                                                       .Concat(p_especificacionMetodo.GetParameters()
                                                                                                     .Skip(1)
                                                                                                     .Select(p_info => Expresion.Parametro(p_info))
                                                                                                     .Cast<IParametro>())
                                                                       .ToArray();
                                                         // As in the stored-procedure path, the delegate only
                                                         // constructs the enumerator; the SQL runs on the
                                                         // first MoveNext of an enumerator taken from it.
                                                         v_metodoDinamico =
                                                             new MetodoDinamico(p_especificacionMetodo,
                                                                                p_this =>
                                                                                Sentencia.Return(
                                                                                                 Expresion.
                                                                                                     Instancia(
                                                                                                               p_tipoEnumerador,
                                                                                                               v_parametros)));
                                                     }));
            v_ensamblado.Generar();
            return v_metodoDinamico;
        }

        /// <summary>
        /// Emits the same class layout as CrearTipoEnumerador: a field per parameter, estado_,
        /// current_, command_, dataReader_, two Current getters, Reset, two GetEnumerator forms and
        /// Dispose. The only differences are that MoveNext comes from
        /// CrearMetodo__IEnumerator_MoveNextSql and that no Config is involved.
        /// </summary>
        private static void CrearTipoEnumeradorSql(IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo,
                                                   string p_nombreFuncion, Delegate p_sql, Type p_tipoDelegado,
                                                   ParameterInfo[] p_parametros, Type p_tipoResultado,
                                                   Type p_tipoElemento,
                                                   Action<Type> p_callback)
        {
            var v_tipoIEnumerador = typeof(IEnumerator<>).MakeGenericType(p_tipoResultado.GetGenericArguments());
            var v_tipoIEnumerable = typeof(IEnumerable<>).MakeGenericType(p_tipoResultado.GetGenericArguments());

            var v_interfaces = new[]
                               {
                                   v_tipoIEnumerador,
                                   typeof(IEnumerator),
                                   v_tipoIEnumerable,
                                   typeof(IEnumerable),
                                   typeof(IDisposable),
                               };

            var v_enumerador = p_modulo.DefinirTipo($"{p_tipoDelegado.Name}_Enumerador",
                                                    TypeAttributes.Public | TypeAttributes.Sealed |
                                                    TypeAttributes.AutoClass, typeof(object),
                                                    v_interfaces, p_callback);

            // Field 1 holds the SQL text argument, which MoveNextSql assigns to CommandText; the
            // later fields hold the values bound as parameters.
            var v_campos = p_parametros.Select(p_parametro =>
                                                   v_enumerador.DefinirCampo($"{p_parametro.Name}_", p_parametro.ParameterType,
                                                                             FieldAttributes.Private))
                                       .ToArray();
            // Has the same state meaning as in the stored-procedure enumerator: 0 before the
            // command runs, 1 once its reader is open.
            var v_estado = v_enumerador.DefinirCampo("estado_", typeof(int), FieldAttributes.Private);
            var v_tipoRegistro = p_tipoResultado.GetGenericArguments()[0];
            var v_current = v_enumerador.DefinirCampo("current_", v_tipoRegistro, FieldAttributes.Private);
            var v_comando = v_enumerador.DefinirCampo("command_", typeof(IDbCommand), FieldAttributes.Private);
            var v_dataReader = v_enumerador.DefinirCampo("dataReader_", typeof(IDataReader), FieldAttributes.Private);

            // Argument index Position + 1 skips the instance argument, as in CrearTipoEnumerador.
            // The zero and null resets give copies made by GetEnumerator a fresh cursor.
            var v_constructor = new Constructor(MethodAttributes.Public | MethodAttributes.HideBySig,
                                                CallingConventions.Standard,
                                                v_enumerador.builder,
                                                p_parametros.Select(p_parametro => p_parametro.ParameterType)
                                                            .ToArray(),
                                                p_this => Sentencia.Nop()
                                                                   .Luego(p_parametros.Zip(v_campos,
                                                                                           (p_parametro, p_campo) =>
                                                                                           Sentencia.Asignacion(Expresion.Campo(p_this, p_campo),
                                                                                                                Expresion.Parametro(p_parametro,
                                                                                                                                    p_parametro.Position + 1))))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_estado),
                                                                                               Expresion.Entero(0)))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_current),
                                                                                               Expresion.Nulo))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_comando),
                                                                                               Expresion.Nulo))
                                                                   .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader),
                                                                                               Expresion.Nulo))
                                                                   .Luego(Sentencia.Return()));

            v_enumerador.Insertar(v_constructor);
            // Both Current getters return current_. MoveNextSql fills it either with a
            // property-built item or, for IProxyDataRecord results, with an item built from the
            // reader.
            v_enumerador.Insertar(new Propiedad("Current", PropertyAttributes.None,
                                                new Metodo("get_Current",
                                                           MethodAttributes.Private | MethodAttributes.Final |
                                                           MethodAttributes.Virtual | MethodAttributes.HideBySig |
                                                           MethodAttributes.NewSlot | MethodAttributes.SpecialName,
                                                           typeof(object),
                                                           DefinicionParametroMetodo.ParametrosVacios,
                                                           p_this => Sentencia.Return(Expresion.Campo(p_this,
                                                                                                      v_current))).
                                                    Sobrecarga(
                                                               typeof(IEnumerator).GetProperty("Current").
                                                                                   GetGetMethod())));
            // Reset throws NotSupportedException, so rows are read again only by running the SQL
            // again through a new enumerator.
            v_enumerador.Insertar(
                                  new Metodo("Reset",
                                             MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                                             MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                                             typeof(void), DefinicionParametroMetodo.ParametrosVacios,
                                             p_this =>
                                             Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException)))
                                                      .Luego(Sentencia.Return())));

            v_enumerador.Insertar(new Propiedad("Current", PropertyAttributes.None,
                                                new Metodo("get_Current",
                                                           MethodAttributes.Private | MethodAttributes.Final |
                                                           MethodAttributes.Virtual | MethodAttributes.HideBySig |
                                                           MethodAttributes.NewSlot | MethodAttributes.SpecialName,
                                                           v_tipoRegistro,
                                                           DefinicionParametroMetodo.ParametrosVacios,
                                                           p_this => Sentencia.Return(Expresion.Campo(p_this,
                                                                                                      v_current))).
                                                    Sobrecarga(v_tipoIEnumerador.GetProperty("Current").GetGetMethod()))
                                 );

            // Passes p_sql so MoveNextSql can read its parameter names. No Config is forwarded,
            // and the header and row traces it emits are unconditional.
            CrearMetodo__IEnumerator_MoveNextSql(p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_sql,
                                                 p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando,
                                                 v_dataReader);
            // Throws NotSupportedException, as in the stored-procedure enumerator; only the
            // generic GetEnumerator yields rows.
            v_enumerador.Insertar(
                                  new Metodo("GetEnumerator",
                                             MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                                             MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                                             typeof(IEnumerator),
                                             DefinicionParametroMetodo.ParametrosVacios,
                                             p_this =>
                                             Sentencia.Throw(Expresion.Instancia(typeof(NotSupportedException)))
                                                      .Luego(Sentencia.Return())));

            // Each enumeration copies the argument fields, SQL text included, into a new instance,
            // so the SQL runs once per enumeration.
            v_enumerador.Insertar(
                                  new Metodo("GetEnumerator",
                                             MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                                             MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                                             v_tipoIEnumerador,
                                             DefinicionParametroMetodo.ParametrosVacios,
                                             p_this =>
                                             {
                                                 var v_valoresCampos = v_campos.Select(p_campo => Expresion.Campo(p_this, p_campo)).ToArray();
                                                 return Sentencia.Return(Expresion.Instancia(v_constructor, v_valoresCampos));
                                             }).
                                      Sobrecarga(v_tipoIEnumerable.GetMethod("GetEnumerator")));

            // Uses the same disposal order as the stored-procedure enumerator: reader, then
            // command, each nulled, then the <<< trace under the _Sql name.
            v_enumerador.Insertar(
                new Metodo("Dispose",
                           MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                           MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                           typeof(void), DefinicionParametroMetodo.ParametrosVacios,
                           p_this =>
                           Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)),
                                        Sentencia.Llamada(Expresion.Campo(p_this, v_dataReader), "Dispose", typeof(IDisposable))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_dataReader), Expresion.Nulo)))
                                    .Luego(Sentencia.Si(Expresion.No(Expresion.Igual(Expresion.Campo(p_this, v_comando), Expresion.Nulo)),
                                                        Sentencia.Llamada(Expresion.Campo(p_this, v_comando), "Dispose", typeof(IDisposable))
                                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, v_comando), Expresion.Nulo))))
                                    .Luego(Sentencia.Llamada("WriteLine", typeof(Trace), Expresion.Texto($"<<< {p_nombreFuncion}()")))
                                    .Luego(Sentencia.Return())));
        }

        /// <summary>
        /// Generates MoveNext for SQL text. The first call creates a command on the transaction's
        /// connection with CommandType.Text and the SQL from field 1, then adds the named
        /// parameters. Once every parameter has been added, it hands the command to
        /// OleDbCommandExtensions.ConvertNamedParametersToPositionalParameters, runs ExecuteReader
        /// and sets estado_ to 1. Later calls reuse the stored reader. Here ExecuteReader and Read
        /// are not wrapped, so provider exceptions reach the caller unchanged.
        /// </summary>
        private static void CrearMetodo__IEnumerator_MoveNextSql(IDictionary<Type, IDescriptorTipo> p_tipos,
                                                                 string p_nombreFuncion, Type p_tipoResultado,
                                                                 ParameterInfo[] p_parametros, Delegate p_sql,
                                                                 Type p_tipoElemento, Tipo p_enumerador,
                                                                 Campo[] p_campos, Campo p_estado, Campo p_current,
                                                                 Campo p_comando, Campo p_dataReader)
        {
            var v_comando = new Variable(typeof(IDbCommand));
            var v_transaccion = new Variable(typeof(IDbTransaction));
            var v_sql = new Variable(typeof(string));
            var v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
            var v_crono = new Variable(typeof(Stopwatch));
            var v_propiedades =
                p_tipoResultado.GetGenericArguments().
                                SelectMany(p_interfazElemento => p_interfazElemento.GetProperties()).ToArray();
            var v_dataReader = new Variable(typeof(IDataReader));
            // The database parameter names come from the method behind p_sql, matched by position.
            var v_parametrosSql = p_sql.Method.GetParameters();
            // Pairs the delegate parameters after the transaction with their fields, then zips
            // that list with p_sql's parameters by position to take each database parameter name.
            // The first entry after the transaction is the SQL text parameter itself, so it takes
            // p_sql's first parameter name. Zip stops at the shorter list: for delegate parameters
            // (t, sql, a, b) and p_sql parameters (x, y), only sql and a get database parameters,
            // named x and y.
            var v_parametros =
                p_parametros.Skip(1).Zip(p_campos.Skip(1), (p_parametro, p_campo) => new
                                                                                     {
                                                                                         Parametro = p_parametro,
                                                                                         Campo = p_campo,
                                                                                         ParametroBd = new Variable(typeof(IDataParameter)),
                                                                                         Descriptor = ObtenerDescriptor(p_tipos, p_parametro.ParameterType)
                                                                                     }).
                    Zip(v_parametrosSql, (p, p_parametroSql) => new
                                                                {
                                                                    p.Parametro,
                                                                    Nombre = p_parametroSql.Name,
                                                                    p.Campo,
                                                                    p.ParametroBd,
                                                                    p.Descriptor
                                                                }).ToArray();
            // Receives the result of Read; false ends the enumeration without touching current_.
            var v_resultado = new Variable(typeof(bool));

            // The parameter call trace uses the same template scheme as the stored-procedure
            // MoveNext, labelled with the _Sql name. The column header, underline and per-row
            // traces are written on every call.
            p_enumerador.Insertar(
                new Metodo("MoveNext",
                           MethodAttributes.Public | MethodAttributes.Final | MethodAttributes.Virtual |
                           MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                           typeof(bool), DefinicionParametroMetodo.ParametrosVacios,
                           p_this =>
                           Sentencia.Si(Expresion.Igual(Expresion.Campo(p_this, p_estado), Expresion.Entero(0)),
                                        Sentencia.Asignacion(v_transaccion, Expresion.Campo(p_this, p_campos[0]))
                                                 .Luego(Sentencia.Asignacion(v_sql, Expresion.Campo(p_this, p_campos[1])))
                                                 .Luego(Sentencia.Asignacion(v_comando,
                                                                             Expresion.Llamada(Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)),
                                                                                               "CreateCommand", typeof(IDbConnection))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Connection", typeof(IDbCommand)),
                                                                             Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Transaction", typeof(IDbCommand)),
                                                                             v_transaccion))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandType", typeof(IDbCommand)),
                                                                             Expresion.Entero((int) CommandType.Text)))
                                                 .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandText", typeof(IDbCommand)),
                                                                             v_sql))
                                                 .Luego(Sentencia.Asignacion(v_coleccionParametros,
                                                                             Expresion.Propiedad(v_comando, "Parameters", typeof(IDbCommand))))
                                                 .Luego(v_parametros.Select(p_parametro =>
                                                                                Sentencia.Asignacion(p_parametro.ParametroBd,
                                                                                                     Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand)))
                                                                                         .Luego(Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList),
                                                                                                                  p_parametro.ParametroBd))
                                                                                         .Luego(Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "ParameterName", typeof(IDataParameter)),
                                                                                                                     Expresion.Texto(p_parametro.Nombre)))
                                                                                         .Luego(DescriptorTipo.InicializacionParametroBd(p_parametro.Descriptor,
                                                                                                                                         p_parametro.ParametroBd,
                                                                                                                                         p_parametro.Parametro))
                                                                                         .Luego(Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)),
                                                                                                                     p_parametro.Descriptor.ComoValorBd(Expresion.Campo(p_this, p_parametro.Campo))))))
                                                 .Luego(Sentencia.Llamada("ConvertNamedParametersToPositionalParameters",
                                                                          typeof(OleDbCommandExtensions), v_comando))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_comando), v_comando))
                                                 .LuegoSi(p_parametros.Skip(1).Any(),
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Llamada("Format", typeof(string),
                                                                                                    Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                                                    Expresion.Texto($">>> {p_nombreFuncion}({p_parametros.Skip(1).Select((parameterInfo, index) => parameterInfo.IsDefined(typeof(OutAttribute), false) ? parameterInfo.Name : string.Format(ObtenerDescriptor(p_tipos, parameterInfo.ParameterType).FormatoLiteral, "{" + index + "}")).Aggregate((a, b) => a + ", " + b)})"),
                                                                                                    Expresion.Array<object>(p_campos.Skip(1)
                                                                                                                                    .Select(p_campo => Expresion.ComoReferencia(Expresion.Campo(p_this, p_campo)))
                                                                                                                                    .ToArray()))))
                                                 .LuegoSi(!p_parametros.Skip(1).Any(),
                                                          () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                  Expresion.Texto($">>> {p_nombreFuncion}()")))
                                                 .Luego(Sentencia.Asignacion(v_dataReader,
                                                                             Expresion.Llamada(v_comando, "ExecuteReader", typeof(IDbCommand))))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_dataReader), v_dataReader))
                                                 .Luego(Sentencia.Asignacion(v_crono, Expresion.Llamada("StartNew", typeof(Stopwatch))))
                                                 .Luego(Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                          Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => propertyInfo.Name).Aggregate((a, b) => a + '\t' + b)}")))
                                                 .Luego(Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                          Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => new string('-', propertyInfo.Name.Length)).Aggregate((a, b) => a + '\t' + b)}")))
                                                 .Luego(Sentencia.Asignacion(Expresion.Campo(p_this, p_estado), Expresion.Entero(1))),
                                        Sentencia.Asignacion(v_comando, Expresion.Campo(p_this, p_comando))
                                                 .Luego(Sentencia.Asignacion(v_dataReader, Expresion.Campo(p_this, p_dataReader))))
                                    .Luego(Sentencia.Asignacion(v_resultado,
                                                                Expresion.Llamada(Expresion.Campo(p_this, p_dataReader), "Read", typeof(IDataReader))))
                                    .Luego(Sentencia.Si(Expresion.No(v_resultado), Sentencia.Return(Expresion.Entero(0))))
                                    .Luego(Sentencia.Llamada("WriteLine", typeof(Trace),
                                                             Expresion.Llamada("Format", typeof(string),
                                                                               Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                               Expresion.Texto($"    {v_propiedades.Select((propertyInfo, index) => "{" + index + "}").Aggregate((a, b) => a + '\t' + b)}"),
                                                                               Expresion.Array<object>(v_propiedades.Select((p_propiedad, p_indice) =>
                                                                                                                                Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord),
                                                                                                                                                  Expresion.Entero(p_indice)))
                                                                                                                    .ToArray()))))
                                    .LuegoSi(p_tipoResultado != typeof(IEnumerable<IProxyDataRecord>),
                                             () =>
                                             {
                                                 // Ordinary row types are built from per-column
                                                 // values, using the descriptor and column position
                                                 // of each property of T, resolved during generation.
                                                 // When the result type is exactly
                                                 // IEnumerable<IProxyDataRecord>, this branch is
                                                 // skipped and the item is instead constructed with
                                                 // the reader itself as its only argument.
                                                 var v_propiedadesBd =
                                                     v_propiedades.Select((p_propiedad, p_indice) => new
                                                                                                     {
                                                                                                         Descriptor = ObtenerDescriptor(p_tipos, p_propiedad.PropertyType),
                                                                                                         Posicion = p_indice
                                                                                                     }).ToArray();
                                                 // Calls the item constructor with reader[i]
                                                 // converted by ComoValorNet for each property in
                                                 // order, and stores the item in current_ for the
                                                 // Current getters.
                                                 return Sentencia.Asignacion(Expresion.Campo(p_this, p_current),
                                                                             Expresion.Instancia(p_tipoElemento,
                                                                                                 v_propiedadesBd.Select(p_propiedad =>
                                                                                                                            Expresion.ComoValorNet(Expresion.Llamada(v_dataReader, "get_Item", typeof(IDataRecord),
                                                                                                                                                                     Expresion.Entero(p_propiedad.Posicion)),
                                                                                                                                                   p_propiedad.Descriptor))
                                                                                                                .ToArray()));
                                             })
                                    .LuegoSi(p_tipoResultado == typeof(IEnumerable<IProxyDataRecord>),
                                             () =>
                                             Sentencia.Asignacion(Expresion.Campo(p_this, p_current),
                                                                  Expresion.Instancia(p_tipoElemento, v_dataReader)))
                                    .Luego(Sentencia.Return(Expresion.Entero(1)))));
        }

        #endregion

        #endregion

        #region NonQueries

        /// <summary>
        /// Builds the body of a delegate that runs a stored procedure immediately and returns its
        /// return value, if any. The body traces the call, starts a Stopwatch and creates a command
        /// from the transaction's connection. Inside a try it then configures the command, adds a
        /// ReturnValue parameter when the delegate is not void, adds one parameter per argument,
        /// executes, copies out and ref values back to the arguments and reads the return value. On
        /// any exception the command is disposed and the exception rethrown; on success the command
        /// is disposed, the stopwatch stopped and the outputs and result traced.
        /// </summary>
        private static MetodoDinamico CrearMetodoNonQuery(
            IDictionary<Type, IDescriptorTipo> p_tipos,
            string p_nombreFuncion,
            MethodInfo p_metodo,
            ParameterInfo[] p_parametros,
            Config p_config)
        {
            // Expression for the transaction, read as an IDbTransaction whose Connection supplies
            // the command.
            var v_transaccion = new ParametroTransaccion();
            // Every parameter after the transaction becomes one database parameter, with a fresh
            // IDataParameter local and the descriptor for its type; by-ref types resolve through
            // ObtenerDescriptor to their element type.
            var v_parametros =
                p_parametros.Skip(1).Select(p_parametro => new
                                                           {
                                                               Parametro = Expresion.Parametro(p_parametro),
                                                               ParametroBd =
                                                                   new Variable(typeof(IDataParameter)),
                                                               Descriptor =
                                                                   ObtenerDescriptor(p_tipos,
                                                                                     p_parametro.ParameterType)
                                                           }).ToArray();
            // The out and ref parameters. After execution, each receives its database parameter's
            // Value converted by ComoValorNet, and each is traced as name = value.
            var v_parametrosDeSalida = v_parametros.Where(p_parametro => p_parametro.Parametro.DeSalida ||
                                                                         p_parametro.Parametro.DeEntradaSalida).ToArray();
            // These three stay null for a void delegate. Every use of them is guarded by the same
            // ReturnType test, so they are read only when they were assigned.
            var v_resultado = default(Variable);
            var v_descriptorResultado = default(IDescriptorTipo);
            var v_parametroResultado = default(Variable);
            // A non-void return type needs a descriptor, a local to return and a database
            // parameter with Direction ReturnValue. For int Contar(IDbTransaction t, int id), the
            // collection holds the return parameter first and id second, since the return
            // parameter is added before the loop. With a provider that binds stored-procedure
            // parameters by position, such as OleDb, this order matters.
            if (!p_metodo.ReturnType.Equals(typeof(void)))
            {
                v_descriptorResultado = ObtenerDescriptor(p_tipos, p_metodo.ReturnType);
                v_resultado = new Variable(p_metodo.ReturnType);
                v_parametroResultado = new Variable(typeof(IDataParameter));
            }
            // The command local is nulled after each Dispose, so nothing later reuses a released
            // command.
            var v_comando = new Variable(typeof(IDbCommand));
            // The command's parameter collection, filled through IList.Add with the return
            // parameter and then each argument's parameter.
            var v_coleccionParametros = new Variable(typeof(IDataParameterCollection));
            // Measures from just before command creation until after Dispose; the elapsed time
            // appears in the closing trace.
            var v_crono = new Variable(typeof(Stopwatch));
            // The opening trace lists inputs through their descriptor's FormatoLiteral, out
            // parameters by name and ref parameters as name:=literal, each indexed by its position
            // among the parameters after the transaction. For (t, int id, out string nombre, ref
            // int cuenta) the template is >>> Name(<id around {0}>, nombre, cuenta:=<around {2}>).
            // The value array holds id, null and cuenta, and slot 1 is never referenced by the
            // template.
            var v_metodoDinamico =
                new MetodoDinamico(p_metodo, p_this =>
                    Sentencia.Nop()
                             .LuegoSi(v_parametros.Any(),
                                      () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                              Expresion.Llamada("Format", typeof(string),
                                                                                Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                                Expresion.Texto($">>> {p_nombreFuncion}({v_parametros.Select((p_parametro, p_indice) => !(p_parametro.Parametro.DeSalida || p_parametro.Parametro.DeEntradaSalida) ? string.Format(p_parametro.Descriptor.FormatoLiteral, "{" + p_indice + "}") : p_parametro.Parametro.Nombre + (p_parametro.Parametro.DeEntradaSalida ? ":=" + string.Format(p_parametro.Descriptor.FormatoLiteral, "{" + p_indice + "}") : "")).Aggregate((a, b) => a + ", " + b)})"),
                                                                                Expresion.Array<object>(v_parametros.Select(p_parametro => p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida ? p_parametro.Descriptor.ComoValorBd(p_parametro.Parametro) : Expresion.Nulo).ToArray()))))
                             .LuegoSi(!v_parametros.Any(),
                                      () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                              Expresion.Texto($">>> {p_nombreFuncion}()")))
                             .Luego(Sentencia.Asignacion(v_crono, Expresion.Llamada("StartNew", typeof(Stopwatch))))
                             .Luego(Sentencia.Asignacion(v_comando,
                                                         Expresion.Llamada(Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)),
                                                                           "CreateCommand", typeof(IDbConnection))))
                             .Luego(Sentencia.Try(
                                 Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Connection", typeof(IDbCommand)),
                                                      Expresion.Propiedad(v_transaccion, "Connection", typeof(IDbTransaction)))
                                          .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "Transaction", typeof(IDbCommand)),
                                                                      v_transaccion))
                                          .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandType", typeof(IDbCommand)),
                                                                      Expresion.Entero((int) CommandType.StoredProcedure)))
                                          .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_comando, "CommandText", typeof(IDbCommand)),
                                                                      Expresion.Texto(p_nombreFuncion)))
                                          .Luego(Sentencia.Asignacion(v_coleccionParametros,
                                                                      Expresion.Propiedad(v_comando, "Parameters", typeof(IDbCommand))))
                                          .LuegoSi(!p_metodo.ReturnType.Equals(typeof(void)),
                                                   () =>
                                                   Sentencia.Asignacion(v_parametroResultado,
                                                                        Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand)))
                                                            .Luego(Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList),
                                                                                     v_parametroResultado))
                                                            .Luego(DescriptorTipo.InicializacionParametroBd(v_descriptorResultado,
                                                                                                            v_parametroResultado,
                                                                                                            p_metodo.ReturnParameter))
                                                            .Luego(Sentencia.Asignacion(Expresion.Propiedad(v_parametroResultado, "Direction", typeof(IDataParameter)),
                                                                                        Expresion.Entero((int) ParameterDirection.ReturnValue))))
                                          .Luego(v_parametros.Select(p_parametro =>
                                                                         Sentencia.Asignacion(p_parametro.ParametroBd,
                                                                                              Expresion.Llamada(v_comando, "CreateParameter", typeof(IDbCommand)))
                                                                                  .Luego(Sentencia.Llamada(v_coleccionParametros, "Add", typeof(IList),
                                                                                                           p_parametro.ParametroBd))
                                                                                  .Luego(Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "ParameterName", typeof(IDataParameter)),
                                                                                                              Expresion.Texto(p_parametro.Parametro.Nombre)))
                                                                                  .Luego(p_parametro.Descriptor.InicializacionParametroBd(p_parametro.ParametroBd,
                                                                                                                                          p_parametro.Parametro))
                                                                                  .Luego(Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Direction", typeof(IDataParameter)),
                                                                                                              Expresion.Entero((int) ObtenerDireccionParametroBd(p_parametro.Parametro))))
                                                                                  .LuegoSi(p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida,
                                                                                           () => Sentencia.Asignacion(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)),
                                                                                                                      p_parametro.Descriptor.ComoValorBd(p_parametro.Parametro)))))
                                          .Luego(Sentencia.Try(Sentencia.Llamada(v_comando, "ExecuteNonQuery", typeof(IDbCommand)),
                                                               Sentencia.Catch<Exception>(p_excepcion =>
                                                                                              Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                                                Expresion.Llamada("Format", typeof(string),
                                                                                                                                  Expresion.Texto($"Error {{0}} al ejecutar {p_nombreFuncion}:\n{{1}}\n{{2}}"),
                                                                                                                                  Expresion.Llamada(p_excepcion, "GetType", typeof(object)),
                                                                                                                                  Expresion.Propiedad(p_excepcion, "Message", typeof(Exception)),
                                                                                                                                  Expresion.Propiedad(p_excepcion, "StackTrace", typeof(Exception))))
                                                                                                       .Luego(Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                                                                Expresion.Texto($"!!! {p_nombreFuncion}()")))
                                                                                                       .Luego(Sentencia.Rethrow()))))
                                          .Luego(v_parametrosDeSalida.Select(p_parametro =>
                                                                                 Sentencia.Asignacion(p_parametro.Parametro,
                                                                                                      Expresion.ComoValorNet(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)),
                                                                                                                             p_parametro.Descriptor))))
                                          .LuegoSi(!p_metodo.ReturnType.Equals(typeof(void)),
                                                   () => Sentencia.Asignacion(v_resultado,
                                                                              Expresion.ComoValorNet(Expresion.Propiedad(v_parametroResultado, "Value", typeof(IDataParameter)),
                                                                                                     v_descriptorResultado)))
                                          .Luego(Sentencia.Catch<Exception>(p_excepcion =>
                                                                                Sentencia.Llamada(v_comando, "Dispose", typeof(IDisposable))
                                                                                         .Luego(Sentencia.Asignacion(v_comando, Expresion.Nulo))
                                                                                         .Luego(Sentencia.Rethrow())))))
                             .Luego(Sentencia.Llamada(v_comando, "Dispose", typeof(IDisposable)))
                             .Luego(Sentencia.Asignacion(v_comando, Expresion.Nulo))
                             .Luego(Sentencia.Llamada(v_crono, "Stop", typeof(Stopwatch)))
                             .Luego(v_parametrosDeSalida.Select(p_parametro =>
                                                                    Sentencia.Llamada("WriteLine", typeof(Trace),
                                                                                      Expresion.Llamada("Format", typeof(string),
                                                                                                        Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                                                        Expresion.Texto($"    {p_parametro.Parametro.Nombre} = {string.Format(p_parametro.Descriptor.FormatoLiteral, "{0}")}"),
                                                                                                        Expresion.Array<object>(Expresion.ComoReferencia(Expresion.ComoValorNet(Expresion.Propiedad(p_parametro.ParametroBd, "Value", typeof(IDataParameter)),
                                                                                                                                                                                p_parametro.Descriptor)))))))
                             .LuegoSi(!p_metodo.ReturnType.Equals(typeof(void)),
                                      () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                              Expresion.Llamada("Format", typeof(string),
                                                                                Expresion.Propiedad("InvariantCulture", typeof(CultureInfo)),
                                                                                Expresion.Texto($"<<< {p_nombreFuncion}() = {string.Format(v_descriptorResultado.FormatoLiteral, "{0}")}   // Tiempo transcurrido: {{1}}"),
                                                                                Expresion.Array<object>(Expresion.ComoReferencia(Expresion.ComoValorNet(Expresion.Propiedad(v_parametroResultado, "Value", typeof(IDataParameter)),
                                                                                                                                                        v_descriptorResultado)),
                                                                                                        Expresion.ComoReferencia(Expresion.Propiedad(v_crono, "Elapsed", typeof(Stopwatch)))))))
                             .LuegoSi(p_metodo.ReturnType.Equals(typeof(void)),
                                      () => Sentencia.Llamada("WriteLine", typeof(Trace),
                                                              Expresion.Llamada("Format", typeof(string),
                                                                                Expresion.Texto($"<<< {p_nombreFuncion}()   // Tiempo transcurrido: {{0}}"),
                                                                                Expresion.ComoReferencia(Expresion.Propiedad(v_crono, "Elapsed", typeof(Stopwatch))))))
                             .Luego(Sentencia.Return(v_resultado)));
            // Returned as a MoveNext-free MetodoDinamico that Crear turns into a delegate through
            // GenerarDelegado. When ExecuteNonQuery throws, the generated body writes the
            // exception type, message and stack trace plus a !!! line, then the outer handler
            // disposes the command and rethrows. On failure the stopwatch stop, the output traces
            // and the closing <<< line are therefore skipped.
            return v_metodoDinamico;
        }

        /// <summary>
        /// Maps the parameter's Direccion to the ADO.NET direction: Entrada to Input, Salida to
        /// Output, and any other value to InputOutput.
        /// </summary>
        private static ParameterDirection ObtenerDireccionParametroBd(IParametro p_parametro)
        {
            // The default is overwritten by every branch of the switch, so it never reaches the
            // return.
            var v_resultado = default(ParameterDirection);
            switch (p_parametro.Direccion)
            {
                case Direccion.Entrada:
                    v_resultado = ParameterDirection.Input;
                    break;
                case Direccion.Salida:
                    v_resultado = ParameterDirection.Output;
                    break;
                // This catch-all covers the in-out case and any Direccion member not listed above.
                default:
                    v_resultado = ParameterDirection.InputOutput;
                    break;
            }
            return v_resultado;
        }

        #endregion
    }
}
