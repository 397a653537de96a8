/*
 * Builds delegates at run time that call Oracle database code through ADO.NET. For a requested
 * delegate type it reads the Invoke signature and produces either a collectible dynamic assembly
 * or a dynamic method, with bodies built from Sentencia and Expresion trees. A delegate returning
 * IEnumerable<T> gets a generated element class implementing T and a generated enumerator class.
 * That enumerator's first MoveNext runs a stored procedure that returns a ref cursor, or a SQL
 * text passed in by the caller; each later call turns one row into a new element. Any other return
 * type gets a method that runs the stored procedure with ExecuteNonQuery, copies output and return
 * values back and disposes the command. The first delegate argument always stands for the
 * IDbTransaction whose connection creates the command, and p_tipos must hold a descriptor for
 * every parameter, property and return type used, to convert and format values.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;
using static Dalrazo.Rf.EntradaFabricacion.Funcion;
using Dalrazo.Rf.EntradaFabricacion.Bd.Expresiones;
using Dalrazo.Rf.EntradaFabricacion.Bd.Sentencias;

namespace Dalrazo.Rf.EntradaFabricacion.Bd.OracleClient
{
	/// <summary>
	/// The two factory methods are the entry points. Every other member is a private step of the
	/// code generation they start, and none keeps state between calls.
	/// </summary>
	internal static class FactoriaMetodosOracleClient
	{
		/// <summary>
		/// Returns a closure that captures the descriptor table, so a caller can later ask for a
		/// delegate of any type with any Config. Each call of the closure goes through Crear and
		/// generates new code rather than reusing earlier results.
		/// </summary>
		public static Func<Type, Config, Delegate>	CrearFactoria (IDictionary<Type, IDescriptorTipo> p_tipos, string p_tipoConexion)
		{
			return (p_tipoDelegado, p_config) => Crear (p_tipos, p_tipoDelegado, p_config, p_tipoConexion);	
		}
		
		/// <summary>
		/// Picks the enumerable or the non-query shape from the delegate's Invoke signature. It
		/// then turns the resulting MetodoDinamico into a delegate of the requested type.
		/// </summary>
		private static Delegate	Crear (IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, Config p_config, string p_tipoConexion)
		{
			// Every delegate type has an Invoke method that carries its signature, so its return
			// type and parameters describe the code to generate.
			var	v_metodoBase	= p_tipoDelegado.GetMethod ("Invoke");
			// SingleOrDefault yields null when the attribute is absent and throws if more than one
			// is found. GetCustomAttributes is called with inherit set to false, so only an
			// attribute placed on the delegate type itself counts.
			var	v_nombreAtributo	= (NombreAttribute) p_tipoDelegado.GetCustomAttributes (typeof (NombreAttribute), false).SingleOrDefault ();
			// This name becomes the procedure name set as CommandText and the label in every Trace
			// line. For example, a delegate type named ListarPedidos without the attribute calls a
			// procedure named ListarPedidos.
			var	v_nombreFuncion	= (v_nombreAtributo == null ? p_tipoDelegado.Name : v_nombreAtributo.Nombre);
			var	v_tipoResultado	= v_metodoBase.ReturnType;
			var	v_parametros	= v_metodoBase.GetParameters ();
			
			// Only a constructed IEnumerable<T> return type selects the enumerable path. A return
			// type such as List<T> or the non-generic IEnumerable falls to the non-query path,
			// where its descriptor must then exist in p_tipos.
			var	v_metodo	= (v_tipoResultado.IsGenericType && v_tipoResultado.GetGenericTypeDefinition () == typeof (IEnumerable <>) ?
				CrearMetodoEnumerable (p_tipos, v_nombreFuncion, p_tipoDelegado, v_metodoBase, v_tipoResultado, v_parametros, p_config) :
				CrearMetodoNonQuery (p_tipos, v_nombreFuncion, v_metodoBase, v_parametros, p_config));
			
			return v_metodo.GenerarDelegado (p_tipoDelegado);
		}
		
		/// <summary>
		/// Same closure pattern as CrearFactoria, for delegates whose second argument carries the
		/// SQL text instead of using the delegate's name as a procedure name.
		/// </summary>
		public static Func<Delegate, Type, Config, Delegate>	CrearFactoriaSql (IDictionary<Type, IDescriptorTipo> p_tipos, string p_tipoConexion)
		{
			return (p_sql, p_tipoDelegado, p_config) => CrearSql (p_tipos, p_sql, p_tipoDelegado, p_config, p_tipoConexion);	
		}
		
		/// <summary>
		/// Only IEnumerable&lt;T&gt; results are supported here; any other return type throws
		/// NotImplementedException as soon as the delegate is requested. No NombreAttribute is read
		/// on this path, since the command text comes from an argument.
		/// </summary>
		private static Delegate	CrearSql (IDictionary<Type, IDescriptorTipo> p_tipos, Delegate p_sql, Type p_tipoDelegado, Config p_config, string p_tipoConexion)
		{
			var	v_metodoBase	= p_tipoDelegado.GetMethod ("Invoke");
			var	v_tipoResultado	= v_metodoBase.ReturnType;
			var	v_parametros	= v_metodoBase.GetParameters ();
			
			var	v_metodo	= (
				v_tipoResultado.IsGenericType && v_tipoResultado.GetGenericTypeDefinition () == typeof (IEnumerable <>) ?
				CrearMetodoEnumerableSql (p_tipos, p_tipoDelegado, v_metodoBase, v_tipoResultado, v_parametros, p_config) :
				throw new NotImplementedException ());
			
			return v_metodo.GenerarDelegado (p_tipoDelegado);
		}
		
		/// <summary>
		/// Maps a .NET type to its descriptor. ref and out parameters report a by-ref type such as
		/// Int32&amp;, so the element type Int32 is used as the key instead. A type with no entry
		/// makes the dictionary indexer throw, so the failure happens while the delegate is being
		/// generated rather than when it is called.
		/// </summary>
		private static IDescriptorTipo	ObtenerDescriptor (IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipo)
		{
			if (p_tipo.IsByRef)
				p_tipo = p_tipo.GetElementType ();
			
			return p_tipos [p_tipo];
		}
		
		/// <summary>
		/// Builds the collectible assembly that holds the element and enumerator classes for one
		/// delegate type, plus a method that only constructs the enumerator. The steps are nested
		/// in callbacks: CrearTipoElemento hands its element type to the code that defines the
		/// enumerator. That code in turn hands the enumerator type to the code that builds the
		/// method body, so each step can refer to the type made by the one before it.
		/// </summary>
		private static MetodoDinamico	CrearMetodoEnumerable (IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, Type p_tipoDelegado, MethodInfo p_especificacionMetodo, Type p_tipoResultado, ParameterInfo [] p_parametros, Config p_config)
		{
			// RunAndCollect lets the runtime unload this dynamic assembly once nothing refers to
			// its types or delegates any more.
			var	v_ensamblado	= new Ensamblado (p_tipoDelegado.Name + "_Ensamblado", AssemblyBuilderAccess.RunAndCollect);
			var	v_modulo	= v_ensamblado.DefinirModulo (p_tipoDelegado.Name + "_Modulo");
			
			// Assigned only inside the innermost callback. It is returned after Generar, so those
			// callbacks must have run by then for the result to be non-null.
			MetodoDinamico	v_metodoDinamico	= null;
			
			// The element class must exist before the enumerator, whose MoveNext constructs
			// elements. The enumerator must exist before the method that returns it. The callback
			// nesting gives exactly that order.
			CrearTipoElemento (v_modulo, p_tipoDelegado, p_tipoResultado, p_config,
				p_tipoElemento => CrearTipoEnumerador (p_tipos, v_modulo, p_nombreFuncion, p_tipoDelegado, p_parametros, p_tipoResultado, p_tipoElemento, p_config,
					p_tipoEnumerador =>
					{
						// Stands for the delegate's first argument, the transaction, inside the
						// generated method body.
						var	v_transaccion 	= new ParametroTransaccion ();
						// Enumerable.Empty().DefaultIfEmpty(x) is a one-element sequence holding
						// x, which puts the transaction first. The other Invoke parameters follow
						// in declaration order, skipping the first one that the transaction
						// already represents. The array therefore matches the enumerator
						// constructor one to one, since that constructor takes every delegate
						// parameter type.
						var	v_parametros	= Enumerable.Empty <IParametro> ().DefaultIfEmpty (v_transaccion).Concat (
							p_especificacionMetodo.GetParameters ().Skip (1).Select (p_info => Expresion.Parametro (p_info)).Cast <IParametro> ()).ToArray ();
						
						// The generated delegate body does no database work. It only returns a new
						// enumerator holding its arguments, and the procedure runs when that
						// result is enumerated.
						v_metodoDinamico	                   = new MetodoDinamico (p_especificacionMetodo, p_this =>
						{
							return Sentencia.Return (
								Expresion.Instancia (p_tipoEnumerador, v_parametros));
						});
					}
				)
			);
			
			// Completes the assembly once every type and member has been defined through the
			// callbacks above.
			v_ensamblado.Generar ();
			
			return v_metodoDinamico;
		}
		
		/// <summary>
		/// Defines the class that is both the IEnumerable&lt;T&gt; handed to the caller and its
		/// IEnumerator&lt;T&gt;. Its fields keep a copy of every delegate argument plus the open
		/// command, ref cursor, reader, current element and a state flag. The constructor stores
		/// the arguments, GetEnumerator makes a fresh instance from them, MoveNext runs the
		/// procedure on its first call, and Dispose releases the database objects.
		/// </summary>
		private static void	CrearTipoEnumerador (IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo, string p_nombreFuncion, Type p_tipoDelegado, ParameterInfo [] p_parametros, Type p_tipoResultado, Type p_tipoElemento, Config p_config, Action <Type> p_callback)
		{
			// Built from the generic arguments of the delegate's IEnumerable<T>. For
			// IEnumerable<IPedido> these are IEnumerator<IPedido> and IEnumerable<IPedido>.
			var	v_tipoIEnumeradorGenerico	= typeof (IEnumerator <>).MakeGenericType (p_tipoResultado.GetGenericArguments ());
			var	v_tipoIEnumerableGenerico	= typeof (IEnumerable <>).MakeGenericType (p_tipoResultado.GetGenericArguments ());
			
			// Both generic and non-generic forms are listed, because IEnumerator<T> and
			// IEnumerable<T> extend the non-generic interfaces and IEnumerator<T> also extends
			// IDisposable.
			var	v_interfaces	= new Type []
			{
				v_tipoIEnumeradorGenerico,
				typeof (System.Collections.IEnumerator),
				v_tipoIEnumerableGenerico,
				typeof (System.Collections.IEnumerable),
				typeof (System.IDisposable)
			};
			
			// p_callback goes with the type definition and receives the finished enumerator type,
			// which is how CrearMetodoEnumerable learns what to construct.
			var	v_enumerador	= p_modulo.DefinirTipo (p_tipoDelegado.Name + "_Enumerador", TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof (System.Object), v_interfaces, p_callback);
			
			// One private field per delegate parameter, named after it with a trailing underscore,
			// kept in parameter order. Index 0 holds the transaction, and MoveNext relies on that
			// position.
			var	v_campos	= p_parametros.Select (p_parametro => v_enumerador.DefinirCampo (p_parametro.Name + "_", p_parametro.ParameterType, FieldAttributes.Private)).ToArray ();
			// Holds 0 until the first MoveNext has executed the procedure, and 1 after that.
			var	v_estado	= v_enumerador.DefinirCampo ("estado_", typeof (int), FieldAttributes.Private);
			
			var	v_tiposResultado	= p_tipoResultado.GetGenericArguments ();
			var	v_tipoResultado0	= v_tiposResultado [0];
			
			// Holds the element built by the latest successful MoveNext; both Current getters read
			// it.
			var	v_current	= v_enumerador.DefinirCampo ("current_", v_tipoResultado0, FieldAttributes.Private);
			
			// The command, cursor and reader live in fields because they must survive between
			// MoveNext calls and be reachable from Dispose.
			var	v_comando	= v_enumerador.DefinirCampo ("command_", typeof (IDbCommand), FieldAttributes.Private);
			// The OracleRefCursor type is resolved by assembly-qualified name through
			// Type.GetType, which returns null when that type cannot be loaded.
			var	v_oracleRefCursor	= v_enumerador.DefinirCampo ("oracleRefCursor_", Type.GetType ("Oracle.ManagedDataAccess.Types.OracleRefCursor,Oracle.ManagedDataAccess"), FieldAttributes.Private);
			var	v_dataReader	= v_enumerador.DefinirCampo ("dataReader_", typeof (IDataReader), FieldAttributes.Private);
			// The constructor takes the same parameter types as the delegate. Argument i is read
			// from position i + 1 because position 0 is the instance itself. For a delegate
			// (IDbTransaction t, int id) it copies argument 1 into t_ and argument 2 into id_,
			// then sets the state to 0 and the other fields to null. The Nop only starts the
			// statement chain so the sequence of assignments can be appended to it.
			var	v_constructor	= new Constructor (MethodAttributes.Public | MethodAttributes.HideBySig, CallingConventions.Standard, v_enumerador.builder,
				p_parametros.Select (p_parametro => p_parametro.ParameterType).ToArray (),
				p_this => Sentencia.Luego
				(
					Sentencia.Luego
					(
						Sentencia.Luego
						(
							Sentencia.Luego
							(
								Sentencia.Luego
								(
									Sentencia.Luego
									(
										Sentencia.Luego (Sentencia.Nop (), p_parametros.Zip (v_campos,
											(p_parametro, p_campo) => Sentencia.Asignacion (Expresion.Campo (p_this, p_campo), Expresion.Parametro (p_parametro, p_parametro.Position + 1)))), 
										Sentencia.Asignacion (Expresion.Campo (p_this, v_estado), Expresion.Entero (0))
									),
									Sentencia.Asignacion (Expresion.Campo (p_this, v_current), Expresion.Nulo)
								),
								Sentencia.Asignacion (Expresion.Campo (p_this, v_comando), Expresion.Nulo)
							),
							Sentencia.Asignacion (Expresion.Campo (p_this, v_oracleRefCursor), Expresion.Nulo)
						),
						Sentencia.Asignacion (Expresion.Campo (p_this, v_dataReader), Expresion.Nulo)
					),
					Sentencia.Return ()
				)
			);
			// Inserted on its own because the generic GetEnumerator below creates new instances
			// through this same constructor.
			v_enumerador.Insertar (v_constructor);
			
			// Explicit implementation of the non-generic IEnumerator.Current. It returns current_
			// typed as object, which is null before the first successful MoveNext.
			v_enumerador.Insertar (new Propiedad ("Current", System.Reflection.PropertyAttributes.None,
				new Metodo ("get_Current", MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.SpecialName | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, typeof (System.Object), DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return (Expresion.Campo (p_this, v_current))
				).Sobrecarga (typeof (System.Collections.IEnumerator).GetProperty ("Current").GetGetMethod ())
			));

			// Reset always throws NotSupportedException, so an enumerator cannot be rewound.
			// Enumerating again goes through GetEnumerator, which executes the procedure anew.
			v_enumerador.Insertar (new Metodo ("Reset", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, typeof (void), DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Luego (
					Sentencia.Throw (Expresion.Instancia (typeof (NotSupportedException))),
					Sentencia.Return ()
				)
			));
			
			// The typed Current for IEnumerator<T>; it reads the same field as the non-generic
			// getter.
			v_enumerador.Insertar (new Propiedad ("Current", System.Reflection.PropertyAttributes.None,
				new Metodo ("get_Current", MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.SpecialName | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, v_tipoResultado0, DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return (Expresion.Campo (p_this, v_current))
				).Sobrecarga (v_tipoIEnumeradorGenerico.GetProperty ("Current").GetGetMethod ())
			));
			
			// MoveNext is generated by its own method because it holds all of the database
			// interaction. It receives every field defined here so it can read and update them.
			CrearMetodo__IEnumerator_MoveNext (p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando, v_oracleRefCursor, v_dataReader, p_config);
			
			// The non-generic GetEnumerator throws NotSupportedException. The result can therefore
			// be enumerated only through IEnumerable<T>, as foreach over a typed variable and the
			// LINQ operators do.
			v_enumerador.Insertar (new Metodo ("GetEnumerator", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, typeof (System.Collections.IEnumerator), DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Luego (
					Sentencia.Throw (Expresion.Instancia (typeof (NotSupportedException))),
					Sentencia.Return ()
				)
			));
			// Returns a new instance built from the stored argument fields rather than this one.
			// Every enumeration thus gets its own state, command and reader, and enumerating the
			// same result twice runs the procedure twice. The new instance starts in state 0
			// because its constructor sets it.
			v_enumerador.Insertar (new Metodo ("GetEnumerator", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, v_tipoIEnumeradorGenerico, DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Return (
					Expresion.Instancia (v_constructor, v_campos.Select (p_campo => Expresion.Campo (p_this, p_campo)).ToArray ())
				)
			).Sobrecarga (v_tipoIEnumerableGenerico.GetMethod ("GetEnumerator")));

			// Disposes the ref cursor, then the reader, then the command, skipping any field still
			// null and nulling each after disposing it. A call before MoveNext, or a second call,
			// therefore disposes nothing again. The closing Trace line is written on every call,
			// even when nothing was opened.
			v_enumerador.Insertar (new Metodo ("Dispose", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, typeof (void), DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Si (Expresion.No (Expresion.Igual (Expresion.Campo (p_this, v_oracleRefCursor), Expresion.Nulo)),
									Sentencia.Luego (
										Sentencia.Llamada (Expresion.Campo (p_this, v_oracleRefCursor), "Dispose", typeof (System.IDisposable)),
										Sentencia.Asignacion (Expresion.Campo (p_this, v_oracleRefCursor), Expresion.Nulo)
									)
								),
								Sentencia.Si (Expresion.No (Expresion.Igual (Expresion.Campo (p_this, v_dataReader), Expresion.Nulo)),
									Sentencia.Luego (
										Sentencia.Llamada (Expresion.Campo (p_this, v_dataReader), "Dispose", typeof (System.IDisposable)),
										Sentencia.Asignacion (Expresion.Campo (p_this, v_dataReader), Expresion.Nulo)
									)
								)
							),
							Sentencia.Si (Expresion.No (Expresion.Igual (Expresion.Campo (p_this, v_comando), Expresion.Nulo)),
								Sentencia.Luego (
									Sentencia.Llamada (Expresion.Campo (p_this, v_comando), "Dispose", typeof (System.IDisposable)),
									Sentencia.Asignacion (Expresion.Campo (p_this, v_comando), Expresion.Nulo)
								)
							)
						),
						Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (string.Format ("<<< {0}()", p_nombreFuncion)))
					),
					Sentencia.Return ()
				)
			));
		}
		
		/* <summary>
		 * Generate method IEnumerator.MoveNext
		 * </summary>
		 * <param name="p_enumerador">Builder of enumerator class</param>
		 */
		private static void	CrearMetodo__IEnumerator_MoveNext (IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, Type p_tipoResultado, ParameterInfo [] p_parametros, Type p_tipoElemento, Tipo p_enumerador, Campo [] p_campos, Campo p_estado, Campo p_current, Campo p_comando, Campo p_oracleRefCursor, Campo p_dataReader, Config p_config)
		{
			// Locals of the generated MoveNext. They keep no value between calls, which is why
			// later calls reload the command and reader from the fields.
			var	v_comando		= new Variable (typeof (IDbCommand));
			var	v_transaccion	= new Variable (typeof (IDbTransaction));

			var v_coleccionParametros		= new Variable (typeof (IDataParameterCollection));

			// Resolved by name like the cursor field; the local has the cursor's own type so that
			// GetDataReader can be called on it.
			var	t_oracleCursor			= Type.GetType ("Oracle.ManagedDataAccess.Types.OracleRefCursor,Oracle.ManagedDataAccess");
			var	v_oracleCursor 	    	= new Variable (t_oracleCursor);
			
			var	v_dataReader	= new Variable (typeof (IDataReader));
			var	v_crono			= new Variable (typeof (Stopwatch));
			// Properties of the element interface, in the order GetProperties reports them. The
			// i-th property is filled from reader column i, so the cursor's column order must
			// follow this order.
			var	v_propiedades	= p_tipoResultado.GetGenericArguments ().SelectMany (p_interfazElemento => p_interfazElemento.GetProperties ()).ToArray ();

			// Typed as OracleParameter rather than IDataParameter so that its OracleDbType
			// property can be assigned.
			var	v_parametroDataReader 	= new Variable (Type.GetType ("Oracle.ManagedDataAccess.Client.OracleParameter,Oracle.ManagedDataAccess"));
			// Pairs every parameter after the transaction with its field, a local for its database
			// parameter, and its descriptor. Descriptors are looked up here, at generation time,
			// so an unknown type fails before any call is made.
			var	v_parametros 			= p_parametros.Skip (1).Zip (p_campos.Skip (1), (p_parametro, p_campo) => new
			{
				Parametro		= p_parametro,
				Campo			= p_campo,
				ParametroBd		= new Variable (typeof (IDataParameter)),
				Descriptor		= ObtenerDescriptor (p_tipos, p_parametro.ParameterType)
			}).ToArray ();
			// Descriptor and column ordinal for each element property, used to turn reader values
			// into constructor arguments for the element.
			var	v_propiedadesBd	= v_propiedades.Select ((p_propiedad, p_indice) => new
			{
				Descriptor		= ObtenerDescriptor (p_tipos, p_propiedad.PropertyType),
				Posicion		= p_indice
			}).ToArray ();

			// Holds the result of IDataReader.Read for the current call.
			var	v_resultado	= new Variable (typeof (bool));
			
			// The generated MoveNext is a two-state machine on estado_. State 0 prepares and runs
			// the procedure, stores the command, cursor and reader in fields, writes the trace
			// headers and moves to state 1. State 1 only reloads the fields. Both then read one
			// row, returning false when the rows run out, or else building a new element into
			// current_ and returning true.
			p_enumerador.Insertar (new Metodo ("MoveNext", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, typeof (bool), DefinicionParametroMetodo.ParametrosVacios, p_this =>
			{
				var	v_comparacionFase0	= Expresion.Igual (Expresion.Campo (p_this, p_estado), Expresion.Entero (0));

				// Creates the command from the transaction's connection as a stored-procedure call
				// named after the function. It adds one parameter per argument, with the field
				// value converted by its descriptor, and then an output RefCursor parameter last
				// to receive the cursor. No ParameterName is set, so the order of the Add calls
				// lines parameters up with the procedure's arguments. With arguments present, a
				// call line follows: its format is built now, input slots as FormatoLiteral around
				// {i} and out arguments by name, then filled at run time. Aggregate without a seed
				// throws on an empty sequence, hence the Any guard.
				var	v_preparacion	= Sentencia.LuegoSi (
					Sentencia.Luego (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Luego (
									Sentencia.Luego (
										Sentencia.Luego (
											Sentencia.Luego (
												Sentencia.Luego (
													Sentencia.Luego (
														Sentencia.Luego (
															Sentencia.Luego (
																Sentencia.Luego (
																	Sentencia.Asignacion (v_transaccion, Expresion.Campo (p_this, p_campos [0])),
																	Sentencia.Asignacion (v_comando, Expresion.Llamada (Expresion.Propiedad (v_transaccion, "Connection", typeof (IDbTransaction)), "CreateCommand", typeof (IDbConnection)))
																),
																Sentencia.Asignacion (Expresion.Propiedad (v_comando, "Connection", typeof (IDbCommand)), Expresion.Propiedad (v_transaccion, "Connection", typeof (IDbTransaction)))
															),
															Sentencia.Asignacion (Expresion.Propiedad (v_comando, "Transaction", typeof (IDbCommand)), v_transaccion)
														),
														Sentencia.Asignacion (Expresion.Propiedad (v_comando, "CommandType", typeof (IDbCommand)), Expresion.Entero ((int) CommandType.StoredProcedure))
													),
													Sentencia.Asignacion (Expresion.Propiedad (v_comando, "CommandText", typeof (IDbCommand)), Expresion.Texto (p_nombreFuncion))
												),
												Sentencia.Asignacion (v_coleccionParametros, Expresion.Propiedad (v_comando, "Parameters", typeof (IDbCommand)))
											),
											v_parametros.Select (p_parametro => Sentencia.Luego (
												Sentencia.Luego (
													Sentencia.Luego (
														Sentencia.Asignacion (p_parametro.ParametroBd, Expresion.Llamada (v_comando, "CreateParameter", typeof (IDbCommand))),
														Sentencia.Llamada (v_coleccionParametros, "Add", typeof (System.Collections.IList), p_parametro.ParametroBd)
													),
													DescriptorTipo.InicializacionParametroBd (p_parametro.Descriptor, p_parametro.ParametroBd, p_parametro.Parametro)
												),
												Sentencia.Asignacion (Expresion.Propiedad (p_parametro.ParametroBd, "Value", typeof (IDataParameter)), p_parametro.Descriptor.ComoValorBd (Expresion.Campo (p_this, p_parametro.Campo)))
											))
										),
										Sentencia.Asignacion (v_parametroDataReader, Expresion.Llamada (v_comando, "CreateParameter", typeof (IDbCommand)))
									),
									Sentencia.Asignacion (Expresion.Propiedad (v_parametroDataReader, "OracleDbType", Type.GetType ("Oracle.ManagedDataAccess.Client.OracleParameter,Oracle.ManagedDataAccess")), Expresion.Entero ((int) Oracle.ManagedDataAccess.Client.OracleDbType.RefCursor))
								),
								Sentencia.Asignacion (Expresion.Propiedad (v_parametroDataReader, "Direction", typeof (IDataParameter)), Expresion.Entero ((int) ParameterDirection.Output))
							),
							Sentencia.Llamada (v_coleccionParametros, "Add", typeof (System.Collections.IList), v_parametroDataReader)
						),
						Sentencia.Asignacion (Expresion.Campo (p_this, p_comando), v_comando)
					),
					p_parametros.Skip (1).Any (),
					() => Sentencia.Llamada ("WriteLine", typeof (Trace),
						Expresion.Llamada ("Format", typeof (string),
							Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
							Expresion.Texto (String.Format (">>> {0}({1})", p_nombreFuncion, p_parametros.Skip (1).Select ((parameterInfo, index) => parameterInfo.IsDefined (typeof (OutAttribute), false) ? parameterInfo.Name : string.Format (ObtenerDescriptor (p_tipos, parameterInfo.ParameterType).FormatoLiteral, "{" + index.ToString () + "}")).Aggregate ((a, b) => a + ", " + b))),
							Expresion.Array <object> (p_campos.Skip (1).Select (p_campo => Expresion.ComoReferencia (Expresion.Campo (p_this, p_campo))).ToArray ())
						)
					)
				);

				// Runs after preparation. A call with no arguments gets the plain '>>> name()'
				// line, and with tracing off a '>>> Sin trazas' line is written, while the call
				// line above is written either way. ExecuteNonQuery runs the procedure, after
				// which the output parameter's Value holds the OracleRefCursor. The cursor is
				// stored in a field so Dispose can release it, and GetDataReader on it supplies
				// the rows that Read walks.
				var	v_ejecucion	= Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Luego (
									Sentencia.Luego (
										Sentencia.LuegoSi (
											Sentencia.LuegoSi (v_preparacion, !p_parametros.Skip (1).Any (), () => Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (String.Format (">>> {0}()", p_nombreFuncion)))),
											!p_config.Traza,
											() => Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (">>> Sin trazas"))
										),
										Sentencia.Llamada (v_comando, "ExecuteNonQuery", typeof (IDbCommand))
									),
									Sentencia.Asignacion (v_oracleCursor, Expresion.Propiedad (v_parametroDataReader, "Value", typeof (IDataParameter)))
								),
								Sentencia.Asignacion (Expresion.Campo (p_this, p_oracleRefCursor), v_oracleCursor)
							),
							Sentencia.Asignacion (v_dataReader, Expresion.Llamada (v_oracleCursor, "GetDataReader", t_oracleCursor))
						),
						Sentencia.Asignacion (Expresion.Campo (p_this, p_dataReader), v_dataReader)
					),
					Sentencia.Asignacion (v_crono, Expresion.Llamada ("StartNew", typeof (Stopwatch)))
				);

				// With Config.Traza on, writes a header line of the property names separated by
				// tabs, in the same order as the row values traced later.
				var	v_cabecera	= Sentencia.LuegoSi (v_ejecucion, p_config.Traza,
					() => Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (String.Format ("    {0}", v_propiedades.Select ((propertyInfo, index) => propertyInfo.Name).Aggregate ((a, b) => a + "\t" + b))))
				);

				// In state 0 the whole execution runs, then, with tracing on, an underline of
				// dashes as long as each name, e.g. 'Id\tNombre' over '--\t------', and the state
				// becomes 1. Later calls reload the command and reader from the fields. Read
				// always goes through the field, and any exception it raises is replaced by a
				// DalrazoException carrying the original message and the function name. A false
				// Read returns false without touching current_, which keeps the last element.
				var	v_lectura	= Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.Si (v_comparacionFase0,
							Sentencia.Luego (
								Sentencia.LuegoSi (v_cabecera, p_config.Traza,
									() => Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (String.Format ("    {0}", v_propiedades.Select ((propertyInfo, index) => new string ('-', propertyInfo.Name.Length)).Aggregate ((a, b) => a + "\t" + b))))
								),
								Sentencia.Asignacion (Expresion.Campo (p_this, p_estado), Expresion.Entero (1))
							),
							Sentencia.Luego (
								Sentencia.Asignacion (v_comando, Expresion.Campo (p_this, p_comando)),
								Sentencia.Asignacion (v_dataReader, Expresion.Campo (p_this, p_dataReader))
							)
						),
						Sentencia.Try (
							Sentencia.Asignacion (v_resultado, Expresion.Llamada (Expresion.Campo (p_this, p_dataReader), "Read", typeof (IDataReader))),
							Sentencia.Catch <Exception> (p_excepcion =>
								Sentencia.Throw (Expresion.Instancia (typeof (DalrazoException), Expresion.Propiedad (p_excepcion, "Message", typeof (Exception)), Expresion.Texto (p_nombreFuncion)))
							)
						)
					),
					Sentencia.Si (Expresion.No (v_resultado),
						Sentencia.Return (Expresion.Entero (0))
					)
				);

				// With tracing on, each row's raw column values are written through the reader
				// indexer, one tab-separated {i} slot per property. Then a new element is
				// constructed with one argument per property, each column converted by
				// ComoValorNet with that property's descriptor. Column i thus becomes constructor
				// argument i, matching the property order of the constructor that
				// CrearTipoElemento defines.
				return Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.LuegoSi (v_lectura, p_config.Traza,
							() => Sentencia.Llamada ("WriteLine", typeof (Trace),
								Expresion.Llamada ("Format", typeof (string),
									Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
									Expresion.Texto (String.Format ("    {0}", v_propiedades.Select ((propertyInfo, index) => "{" + index.ToString () + "}").Aggregate ((a, b) => a + "\t" + b))),
									Expresion.Array <object> (v_propiedades.Select ((p_propiedad, p_indice) => Expresion.Llamada (v_dataReader, "get_Item", typeof (IDataRecord), Expresion.Entero (p_indice))).ToArray ())
								)
							)
						),
						Sentencia.Asignacion (Expresion.Campo (p_this, p_current), Expresion.Instancia (p_tipoElemento, v_propiedadesBd.Select (p_propiedad => Expresion.ComoValorNet (Expresion.Llamada (v_dataReader, "get_Item", typeof (IDataRecord), Expresion.Entero (p_propiedad.Posicion)), p_propiedad.Descriptor)).ToArray ()))
					),
					Sentencia.Return (Expresion.Entero (1))
				);
			}));
		}

		
		/// <summary>
		/// Defines a sealed class that implements the element interface named in
		/// IEnumerable&lt;T&gt;, with a private field and a read-only property per interface
		/// property. Its constructor takes all values in property order, and the finished type is
		/// passed to p_callback. The getters are public, virtual and final, with the interface
		/// getter's name and return type, which is how the runtime maps them onto the interface
		/// methods.
		/// </summary>
		private static void	CrearTipoElemento (Modulo p_modulo, Type p_tipoDelegado, Type p_tipoResultado, Config p_config, Action <Type> p_callback)
		{
			var	v_tiposResultado	= p_tipoResultado.GetGenericArguments ();
			// The generic arguments become the implemented interfaces, so for IEnumerable<IPedido>
			// the class implements IPedido.
			var	v_tipo	= p_modulo.DefinirTipo (p_tipoDelegado.Name + "_Item", TypeAttributes.Sealed, typeof (System.Object), v_tiposResultado, p_callback);
			var	v_propiedades	= v_tiposResultado.SelectMany (p_tipoElemento => p_tipoElemento.GetProperties ()).ToArray ();

			// Each field name is the property name with a leading underscore, e.g. Importe gets
			// the field _Importe.
			var	v_campos	= v_propiedades.Select (p_propiedad => v_tipo.DefinirCampo ("_" + p_propiedad.Name, p_propiedad.PropertyType, FieldAttributes.Private)).ToArray ();
			
			// Parameter index p_indice + 1 skips the instance argument, so constructor parameter 1
			// fills the first property's field. This order must match the one MoveNext uses when
			// passing column values.
			v_tipo.Insertar (new Constructor (MethodAttributes.Public | MethodAttributes.HideBySig | MethodAttributes.SpecialName | MethodAttributes.RTSpecialName, CallingConventions.HasThis, v_tipo.builder,
				v_propiedades.Select (p_propiedad => p_propiedad.PropertyType).ToArray (),
				p_this => Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.Nop (),
						v_campos.Select ((p_campo, p_indice) => new {Parametro = Expresion.Parametro (p_indice + 1, p_campo.Nombre, p_campo.Tipo, Direccion.Entrada, null), Campo = Expresion.Campo (p_this, p_campo)}).Select (p_par => Sentencia.Asignacion (p_par.Campo, p_par.Parametro))
					),
					Sentencia.Return ()
				)
			));

			// Each property gets a getter named get_ followed by the property name, returning its
			// field; no setters are emitted.
			v_tipo.Insertar (v_propiedades.Zip (v_campos, (p_info, p_campo) => new {Nombre = p_info.Name, Campo = p_campo})
				.Select (p_par => new Propiedad (p_par.Nombre, System.Reflection.PropertyAttributes.None,
				new Metodo ("get_" + p_par.Nombre, MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.SpecialName, p_par.Campo.Tipo, DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return (Expresion.Campo (p_this, p_par.Campo))
				)))
			);
		}
		
		/// <summary>
		/// SQL counterpart of CrearMetodoEnumerable. It checks that at least a transaction and a
		/// SQL text argument exist and names the function after the delegate type with a _Sql
		/// suffix for Trace output. It then builds the same kind of collectible assembly, with an
		/// element class and an enumerator whose MoveNext runs the caller's SQL.
		/// </summary>
		private static MetodoDinamico	CrearMetodoEnumerableSql (IDictionary<Type, IDescriptorTipo> p_tipos, Type p_tipoDelegado, MethodInfo p_especificacionMetodo, Type p_tipoResultado, ParameterInfo [] p_parametros, Config p_config)
		{
			// Only the parameter count is checked here. The code below then uses parameter 0 as
			// the transaction and parameter 1 as the command text.
			if (p_parametros.Length < 2)
				throw new InvalidOperationException ("No puede crearse función si no tiene al menos los parámetros transacción y sql de tipo IDbTransaction y string respectivamente");
			
			// For example, a delegate type named Consulta gives Consulta_Sql. The name appears
			// only in Trace lines, since the command text comes from the argument.
			var	v_nombreFuncion	= string.Format ("{0}_Sql", p_tipoDelegado.Name);
			
			var	v_ensamblado	= new Ensamblado (p_tipoDelegado.Name + "_Ensamblado", AssemblyBuilderAccess.RunAndCollect);
			var	v_modulo	= v_ensamblado.DefinirModulo (p_tipoDelegado.Name + "_Modulo");
			
			MetodoDinamico	v_metodoDinamico	= null;
			
			// Same callback nesting as the stored-procedure path: element class first, then
			// enumerator, then the method that constructs it.
			CrearTipoElemento (v_modulo, p_tipoDelegado, p_tipoResultado, p_config,
				p_tipoElemento => CrearTipoEnumeradorSql (p_tipos, v_modulo, v_nombreFuncion, p_tipoDelegado, p_parametros, p_tipoResultado, p_tipoElemento, p_config,
					p_tipoEnumerador =>
					{
						var	v_transaccion 	= new ParametroTransaccion ();
						// Same layout as the stored-procedure path: the transaction first, then
						// every other Invoke parameter including the SQL text, matching the
						// enumerator constructor.
						var	v_parametros	= Enumerable.Empty <IParametro> ().DefaultIfEmpty (v_transaccion).Concat (
							p_especificacionMetodo.GetParameters ().Skip (1).Select (p_info => Expresion.Parametro (p_info)).Cast <IParametro> ()).ToArray ();
						
						// As before, the delegate body only constructs the enumerator; the SQL
						// runs on the first MoveNext of the enumeration.
						v_metodoDinamico	                   = new MetodoDinamico (p_especificacionMetodo, p_this =>
						{
							return Sentencia.Return (
								Expresion.Instancia (p_tipoEnumerador, v_parametros));
						});
					}
				)
			);
			
			v_ensamblado.Generar ();
			
			return v_metodoDinamico;
		}

		/// <summary>
		/// Same enumerator class as CrearTipoEnumerador but without a ref-cursor field, since the
		/// rows come straight from ExecuteReader. Dispose therefore releases only the reader and
		/// the command.
		/// </summary>
		private static void	CrearTipoEnumeradorSql (IDictionary<Type, IDescriptorTipo> p_tipos, Modulo p_modulo, string p_nombreFuncion, Type p_tipoDelegado, ParameterInfo [] p_parametros, Type p_tipoResultado, Type p_tipoElemento, Config p_config, Action <Type> p_callback)
		{
			var	v_tipoIEnumeradorGenerico	= typeof (IEnumerator <>).MakeGenericType (p_tipoResultado.GetGenericArguments ());
			var	v_tipoIEnumerableGenerico	= typeof (IEnumerable <>).MakeGenericType (p_tipoResultado.GetGenericArguments ());

			var	v_interfaces	= new Type []
			{
				v_tipoIEnumeradorGenerico,
				typeof (System.Collections.IEnumerator),
				v_tipoIEnumerableGenerico,
				typeof (System.Collections.IEnumerable),
				typeof (System.IDisposable)
			};
			
			var	v_enumerador	= p_modulo.DefinirTipo (p_tipoDelegado.Name + "_Enumerador", TypeAttributes.Public | TypeAttributes.Sealed | TypeAttributes.AutoClass, typeof (System.Object), v_interfaces, p_callback);
			
			// Field 0 holds the transaction and field 1 the SQL text, and MoveNextSql reads them
			// by these positions.
			var	v_campos	= p_parametros.Select (p_parametro => v_enumerador.DefinirCampo (p_parametro.Name + "_", p_parametro.ParameterType, FieldAttributes.Private)).ToArray ();
			var	v_estado	= v_enumerador.DefinirCampo ("estado_", typeof (int), FieldAttributes.Private);
			
			var	v_tiposResultado	= p_tipoResultado.GetGenericArguments ();
			var	v_tipoResultado0	= v_tiposResultado [0];
			
			var	v_current	= v_enumerador.DefinirCampo ("current_", v_tipoResultado0, FieldAttributes.Private);
			
			var	v_comando	= v_enumerador.DefinirCampo ("command_", typeof (IDbCommand), FieldAttributes.Private);
			var	v_dataReader	= v_enumerador.DefinirCampo ("dataReader_", typeof (IDataReader), FieldAttributes.Private);
			// Same constructor as the stored-procedure enumerator: it copies argument Position + 1
			// into each field, sets state 0 and sets the other fields to null.
			var	v_constructor	= new Constructor (MethodAttributes.Public | MethodAttributes.HideBySig, CallingConventions.Standard, v_enumerador.builder,
				p_parametros.Select (p_parametro => p_parametro.ParameterType).ToArray (),
				p_this => Sentencia.Luego
				(
					Sentencia.Luego
					(
						Sentencia.Luego
						(
							Sentencia.Luego
							(
								Sentencia.Luego
								(
									Sentencia.Luego (Sentencia.Nop (), p_parametros.Zip (v_campos,
										(p_parametro, p_campo) => Sentencia.Asignacion (Expresion.Campo (p_this, p_campo), Expresion.Parametro (p_parametro, p_parametro.Position + 1)))), 
									Sentencia.Asignacion (Expresion.Campo (p_this, v_estado), Expresion.Entero (0))
								),
								Sentencia.Asignacion (Expresion.Campo (p_this, v_current), Expresion.Nulo)
							),
							Sentencia.Asignacion (Expresion.Campo (p_this, v_comando), Expresion.Nulo)
						),
						Sentencia.Asignacion (Expresion.Campo (p_this, v_dataReader), Expresion.Nulo)
					),
					Sentencia.Return ()
				)
			);
			v_enumerador.Insertar (v_constructor);
			
			// Both the non-generic and the generic Current return current_, as in the
			// stored-procedure enumerator.
			v_enumerador.Insertar (new Propiedad ("Current", System.Reflection.PropertyAttributes.None,
				new Metodo ("get_Current", MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.SpecialName | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, typeof (System.Object), DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return (Expresion.Campo (p_this, v_current))
				).Sobrecarga (typeof (System.Collections.IEnumerator).GetProperty ("Current").GetGetMethod ())
			));

			// Reset is unsupported here too; a new enumeration goes through GetEnumerator instead.
			v_enumerador.Insertar (new Metodo ("Reset", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, typeof (void), DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Luego (
					Sentencia.Throw (Expresion.Instancia (typeof (NotSupportedException))),
					Sentencia.Return ()
				)
			));

			v_enumerador.Insertar (new Propiedad ("Current", System.Reflection.PropertyAttributes.None,
				new Metodo ("get_Current", MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.SpecialName | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, v_tipoResultado0, DefinicionParametroMetodo.ParametrosVacios, p_this =>
					Sentencia.Return (Expresion.Campo (p_this, v_current))
				).Sobrecarga (v_tipoIEnumeradorGenerico.GetProperty ("Current").GetGetMethod ())
			));
			
			// No Config is passed, so this MoveNext writes its header and row traces whatever the
			// value of Config.Traza.
			CrearMetodo__IEnumerator_MoveNextSql (p_tipos, p_nombreFuncion, p_tipoResultado, p_parametros, p_tipoElemento, v_enumerador, v_campos, v_estado, v_current, v_comando, v_dataReader);
			
			// The non-generic GetEnumerator throws NotSupportedException, as in the
			// stored-procedure enumerator.
			v_enumerador.Insertar (new Metodo ("GetEnumerator", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, typeof (System.Collections.IEnumerator), DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Luego (
					Sentencia.Throw (Expresion.Instancia (typeof (NotSupportedException))),
					Sentencia.Return ()
				)
			));
			// Returns a fresh instance built from the stored fields, so each enumeration runs the
			// SQL again with the same arguments.
			v_enumerador.Insertar (new Metodo ("GetEnumerator", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, v_tipoIEnumeradorGenerico, DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Return (
					Expresion.Instancia (v_constructor, v_campos.Select (p_campo => Expresion.Campo (p_this, p_campo)).ToArray ())
				)
			).Sobrecarga (v_tipoIEnumerableGenerico.GetMethod ("GetEnumerator")));

			// Disposes the reader before the command, checking each for null and nulling it
			// afterwards, then writes the closing Trace line.
			v_enumerador.Insertar (new Metodo ("Dispose", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot, typeof (void), DefinicionParametroMetodo.ParametrosVacios, p_this =>
				Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.Luego (
							Sentencia.Si (Expresion.No (Expresion.Igual (Expresion.Campo (p_this, v_dataReader), Expresion.Nulo)),
								Sentencia.Luego (
									Sentencia.Llamada (Expresion.Campo (p_this, v_dataReader), "Dispose", typeof (System.IDisposable)),
									Sentencia.Asignacion (Expresion.Campo (p_this, v_dataReader), Expresion.Nulo)
								)
							),
							Sentencia.Si (Expresion.No (Expresion.Igual (Expresion.Campo (p_this, v_comando), Expresion.Nulo)),
								Sentencia.Luego (
									Sentencia.Llamada (Expresion.Campo (p_this, v_comando), "Dispose", typeof (System.IDisposable)),
									Sentencia.Asignacion (Expresion.Campo (p_this, v_comando), Expresion.Nulo)
								)
							)
						),
						Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (string.Format ("<<< {0}()", p_nombreFuncion)))
					),
					Sentencia.Return ()
				)
			));
		}
		
		/* <summary>
		 * Generate method IEnumerator.MoveNext for a SQL text command
		 * </summary>
		 * <param name="p_enumerador">Builder of enumerator class</param>
		 */
		private static void	CrearMetodo__IEnumerator_MoveNextSql (IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, Type p_tipoResultado, ParameterInfo [] p_parametros, Type p_tipoElemento, Tipo p_enumerador, Campo [] p_campos, Campo p_estado, Campo p_current, Campo p_comando, Campo p_dataReader)
		{
			// Locals of the generated MoveNext; only the fields keep their values between calls.
			var	v_comando			= new Variable (typeof (IDbCommand));
			var	v_transaccion		= new Variable (typeof (IDbTransaction));
			// Receives the SQL text from field 1 before it is assigned to CommandText.
			var	v_sql				= new Variable (typeof (String));

			var v_coleccionParametros		= new Variable (typeof (IDataParameterCollection));

			var	v_crono				= new Variable (typeof (Stopwatch));
			// Element properties in GetProperties order; the i-th one is traced and filled from
			// column i of the result.
			var	v_propiedades		= p_tipoResultado.GetGenericArguments ().SelectMany (p_interfazElemento => p_interfazElemento.GetProperties ()).ToArray ();

			var	v_dataReader		= new Variable (typeof (IDataReader));
			// Parameters after the transaction, with the SQL text at index 0 of this array. Its
			// declared type is also looked up in p_tipos, so that type needs a descriptor too.
			var	v_parametros 		= p_parametros.Skip (1).Zip (p_campos.Skip (1), (p_parametro, p_campo) => new
			{
				Parametro		= p_parametro,
				Campo			= p_campo,
				ParametroBd		= new Variable (typeof (IDataParameter)),
				Descriptor		= ObtenerDescriptor (p_tipos, p_parametro.ParameterType)
			}).ToArray ();

			var	v_resultado	= new Variable (typeof (bool));
			
			// Same two-state pattern as the stored-procedure MoveNext, with three differences.
			// State 0 runs ExecuteReader on a text command. Read is not wrapped in an exception
			// handler. For IEnumerable<IProxyDataRecord> results the element is built from the
			// reader itself.
			p_enumerador.Insertar (new Metodo ("MoveNext", MethodAttributes.Public | MethodAttributes.Virtual | MethodAttributes.HideBySig | MethodAttributes.NewSlot | MethodAttributes.Final, typeof (bool), DefinicionParametroMetodo.ParametrosVacios, p_this =>
			{
				// Builds a text command on the transaction's connection with the SQL as
				// CommandText. The second Skip(1) leaves the SQL argument out of the database
				// parameters. Each remaining argument becomes a parameter named after its delegate
				// parameter, with its converted value.
				// ConvertNamedParametersToPositionalParameters is called only after all parameters
				// are added. The call trace covers every argument after the transaction, so the
				// SQL text is its first value. Because at least two parameters are required, the
				// branch with arguments is always the one taken.
				var	v_preparacion	= Sentencia.LuegoSi (
					Sentencia.LuegoSi (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Luego (
									Sentencia.Luego (
										Sentencia.Luego (
											Sentencia.Luego (
												Sentencia.Luego (
													Sentencia.Luego (
														Sentencia.Luego (
															Sentencia.Luego (
																Sentencia.Asignacion (v_transaccion, Expresion.Campo (p_this, p_campos [0])),
																Sentencia.Asignacion (v_sql, Expresion.Campo (p_this, p_campos [1]))
															),
															Sentencia.Asignacion (v_comando, Expresion.Llamada (Expresion.Propiedad (v_transaccion, "Connection", typeof (IDbTransaction)), "CreateCommand", typeof (IDbConnection)))
														),
														Sentencia.Asignacion (Expresion.Propiedad (v_comando, "Connection", typeof (IDbCommand)), Expresion.Propiedad (v_transaccion, "Connection", typeof (IDbTransaction)))
													),
													Sentencia.Asignacion (Expresion.Propiedad (v_comando, "Transaction", typeof (IDbCommand)), v_transaccion)
												),
												Sentencia.Asignacion (Expresion.Propiedad (v_comando, "CommandType", typeof (IDbCommand)), Expresion.Entero ((int) CommandType.Text))
											),
											Sentencia.Asignacion (Expresion.Propiedad (v_comando, "CommandText", typeof (IDbCommand)), v_sql)
										),
										Sentencia.Asignacion (v_coleccionParametros, Expresion.Propiedad (v_comando, "Parameters", typeof (IDbCommand)))
									),
									v_parametros.Skip (1).Select (p_parametro => Sentencia.Luego (
										Sentencia.Luego (
											Sentencia.Luego (
												Sentencia.Luego (
													Sentencia.Asignacion (p_parametro.ParametroBd, Expresion.Llamada (v_comando, "CreateParameter", typeof (IDbCommand))),
													Sentencia.Llamada (v_coleccionParametros, "Add", typeof (System.Collections.IList), p_parametro.ParametroBd)
												),
												Sentencia.Asignacion (Expresion.Propiedad (p_parametro.ParametroBd, "ParameterName", typeof (IDataParameter)), Expresion.Texto (p_parametro.Parametro.Name))
											),
											DescriptorTipo.InicializacionParametroBd (p_parametro.Descriptor, p_parametro.ParametroBd, p_parametro.Parametro)
										),
										Sentencia.Asignacion (Expresion.Propiedad (p_parametro.ParametroBd, "Value", typeof (IDataParameter)), p_parametro.Descriptor.ComoValorBd (Expresion.Campo (p_this, p_parametro.Campo)))
									))
								),
								Sentencia.Llamada ("ConvertNamedParametersToPositionalParameters", typeof (Bd.OleDb.OleDbCommandExtensions), v_comando)
							),
							Sentencia.Asignacion (Expresion.Campo (p_this, p_comando), v_comando)
						),
						p_parametros.Skip (1).Any (),
						() => Sentencia.Llamada ("WriteLine", typeof (Trace),
							Expresion.Llamada ("Format", typeof (string),
								Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
								Expresion.Texto (String.Format (">>> {0}({1})", p_nombreFuncion, p_parametros.Skip (1).Select ((parameterInfo, index) => parameterInfo.IsDefined (typeof (OutAttribute), false) ? parameterInfo.Name : string.Format (ObtenerDescriptor (p_tipos, parameterInfo.ParameterType).FormatoLiteral, "{" + index.ToString () + "}")).Aggregate ((a, b) => a + ", " + b))),
								Expresion.Array <object> (p_campos.Skip (1).Select (p_campo => Expresion.ComoReferencia (Expresion.Campo (p_this, p_campo))).ToArray ())
							)
						)
					),
					!p_parametros.Skip (1).Any (),
					() => Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (String.Format (">>> {0}()", p_nombreFuncion)))
				);

				// State 0 runs the preparation and ExecuteReader, stores the reader in
				// dataReader_, writes a header of property names with a dashed underline and sets
				// state 1. Later calls reload the command and reader from the fields. The Read
				// result decides whether the call returns false. The header uses Aggregate without
				// a seed, so the element interface must have at least one property or generation
				// throws.
				var	v_lectura	= Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.Si (Expresion.Igual (Expresion.Campo (p_this, p_estado), Expresion.Entero (0)),
							Sentencia.Luego (
								Sentencia.Luego (
									Sentencia.Luego (
										Sentencia.Luego (
											Sentencia.Luego (
												Sentencia.Luego (
													v_preparacion,
													Sentencia.Asignacion (v_dataReader, Expresion.Llamada (v_comando, "ExecuteReader", typeof (IDbCommand)))
												),
												Sentencia.Asignacion (Expresion.Campo (p_this, p_dataReader), v_dataReader)
											),
											Sentencia.Asignacion (v_crono, Expresion.Llamada ("StartNew", typeof (Stopwatch)))
										),
										Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (String.Format ("    {0}", v_propiedades.Select ((propertyInfo, index) => propertyInfo.Name).Aggregate ((a, b) => a + "\t" + b))))
									),
									Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (String.Format ("    {0}", v_propiedades.Select ((propertyInfo, index) => new string ('-', propertyInfo.Name.Length)).Aggregate ((a, b) => a + "\t" + b))))
								),
								Sentencia.Asignacion (Expresion.Campo (p_this, p_estado), Expresion.Entero (1))
							),
							Sentencia.Luego (
								Sentencia.Asignacion (v_comando, Expresion.Campo (p_this, p_comando)),
								Sentencia.Asignacion (v_dataReader, Expresion.Campo (p_this, p_dataReader))
							)
						),
						Sentencia.Asignacion (v_resultado, Expresion.Llamada (Expresion.Campo (p_this, p_dataReader), "Read", typeof (IDataReader)))
					),
					Sentencia.Si (Expresion.No (v_resultado),
						Sentencia.Return (Expresion.Entero (0))
					)
				);

				// Each row's raw values are traced first. For ordinary element types the element
				// gets one argument per property, converted by descriptor from column i. Those
				// descriptors are looked up inside the lambda, so only this branch needs them. For
				// IEnumerable<IProxyDataRecord>, the element constructor receives the open reader
				// instead of converted values.
				return Sentencia.Luego (
					Sentencia.LuegoSi (
						Sentencia.LuegoSi (
							Sentencia.Luego (
								v_lectura,
								Sentencia.Llamada ("WriteLine", typeof (Trace),
									Expresion.Llamada ("Format", typeof (string),
										Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
										Expresion.Texto (String.Format ("    {0}", v_propiedades.Select ((propertyInfo, index) => "{" + index.ToString () + "}").Aggregate ((a, b) => a + "\t" + b))),
										Expresion.Array <object> (v_propiedades.Select ((p_propiedad, p_indice) => Expresion.Llamada (v_dataReader, "get_Item", typeof (IDataRecord), Expresion.Entero (p_indice))).ToArray ())
									)
								)
							),
							p_tipoResultado != typeof (IEnumerable <IProxyDataRecord>),
							() =>
							{
								var	v_propiedadesBd	= v_propiedades.Select ((p_propiedad, p_indice) => new
								{
									Descriptor		= ObtenerDescriptor (p_tipos, p_propiedad.PropertyType),
									Posicion		= p_indice
								}).ToArray ();
								
								return Sentencia.Asignacion (Expresion.Campo (p_this, p_current), Expresion.Instancia (p_tipoElemento, v_propiedadesBd.Select (p_propiedad => Expresion.ComoValorNet (Expresion.Llamada (v_dataReader, "get_Item", typeof (IDataRecord), Expresion.Entero (p_propiedad.Posicion)), p_propiedad.Descriptor)).ToArray ()));
							}
						),
						p_tipoResultado == typeof (IEnumerable <IProxyDataRecord>),
						() => Sentencia.Asignacion (Expresion.Campo (p_this, p_current), Expresion.Instancia (p_tipoElemento, v_dataReader))
					),
					Sentencia.Return (Expresion.Entero (1))
				);
			}));
		}

		/// <summary>
		/// Builds the method for a stored procedure that returns no rows. It traces the call,
		/// creates a command on the transaction's connection and adds an optional return-value
		/// parameter followed by one named parameter per argument. It then runs ExecuteNonQuery,
		/// writes output parameters back to the caller's out arguments and converts the return
		/// value. Parameter lists and descriptors are resolved here once, and the lambda assembles
		/// the body from them.
		/// </summary>
		private static MetodoDinamico	CrearMetodoNonQuery (IDictionary<Type, IDescriptorTipo> p_tipos, string p_nombreFuncion, MethodInfo p_metodo, ParameterInfo [] p_parametros, Config p_config)
		{
			var	v_transaccion			= new ParametroTransaccion ();
			// Skips the transaction argument; each remaining one gets its IParametro, a local for
			// its database parameter, and its descriptor.
			var	v_parametros			= Enumerable.Skip (p_parametros, 1).Select (p_parametro => new {Parametro = Expresion.Parametro (p_parametro), ParametroBd = new Variable (typeof (IDataParameter)), Descriptor = ObtenerDescriptor (p_tipos, p_parametro.ParameterType)}).ToArray ();
			// Parameters whose DeSalida flag is set. Only these are copied back after execution
			// and listed in the closing trace.
			var	v_parametrosDeSalida	= v_parametros.Where (p_parametro => p_parametro.Parametro.DeSalida);

			// These stay null for a void delegate and are used only in branches guarded by the
			// same void check.
			Variable	v_resultado				= null;
			IDescriptorTipo	v_descriptorResultado	= null;
			Variable	v_parametroResultado	= null;
			
			// A non-void return type needs a descriptor, a local to return, and a database
			// parameter with ReturnValue direction.
			if (p_metodo.ReturnType.Equals (typeof (void)) == false)
			{
				v_descriptorResultado	= ObtenerDescriptor (p_tipos, p_metodo.ReturnType);
				v_resultado				= new Variable (p_metodo.ReturnType);
				v_parametroResultado	= new Variable (typeof (IDataParameter));
			}

			var	v_comando			= new Variable (typeof (IDbCommand));
			var v_coleccionParametros		= new Variable (typeof (IDataParameterCollection));
			// Started before the command is created and stopped after it is disposed; the elapsed
			// time goes into the closing Trace line.
			var	v_crono				= new Variable (typeof (Stopwatch));
			// The method has the delegate's own signature. The generated code therefore reads
			// arguments directly and assigns out arguments itself, unlike the enumerable paths,
			// which store arguments in fields.
			var	v_metodoDinamico	= new MetodoDinamico (p_metodo, p_this =>
			{
				// Writes the call line, starts the stopwatch and creates the command. Output
				// arguments show only their name, input-output ones name:= and their literal, and
				// input ones their literal. The value array holds input and input-output values,
				// and null for pure outputs. For x (input), y (output) and z (input-output) the
				// format is '>>> F(Lx, y, z:=Lz)', where Lx and Lz are the descriptors'
				// FormatoLiteral around {0} and {2}.
				var	v_inicio	= Sentencia.Luego (
					Sentencia.Luego (
						Sentencia.LuegoSi (
							Sentencia.LuegoSi (
								Sentencia.Nop (),
								v_parametros.Any (),
								() => Sentencia.Llamada ("WriteLine", typeof (Trace),
									Expresion.Llamada ("Format", typeof (string),
										Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
										Expresion.Texto (String.Format (">>> {0}({1})", p_nombreFuncion, v_parametros.Select (
											(p_parametro, p_indice) => ((p_parametro.Parametro.DeSalida || p_parametro.Parametro.DeEntradaSalida) ?
												p_parametro.Parametro.Nombre + (p_parametro.Parametro.DeEntradaSalida ? ":=" + String.Format (p_parametro.Descriptor.FormatoLiteral, "{" + p_indice.ToString () + "}") : "") :
												String.Format (p_parametro.Descriptor.FormatoLiteral, "{" + p_indice.ToString () + "}")
											)).Aggregate ((a, b) => a + ", " + b))),
										Expresion.Array <object> (v_parametros.Select (
											p_parametro => (p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida ? p_parametro.Descriptor.ComoValorBd (p_parametro.Parametro) : Expresion.Nulo)).ToArray ()
										)
									)
								)
							),
							v_parametros.Any () == false,
							() => Sentencia.Llamada ("WriteLine", typeof (Trace),
								Expresion.Texto (String.Format (">>> {0}()", p_nombreFuncion))
							)
						),
						Sentencia.Asignacion (v_crono, Expresion.Llamada ("StartNew", typeof (Stopwatch)))
					),
					Sentencia.Asignacion (v_comando, Expresion.Llamada (Expresion.Propiedad (v_transaccion, "Connection", typeof (IDbTransaction)), "CreateCommand", typeof (IDbConnection)))
				);

				// Sets the connection, transaction, stored-procedure type, name and parameter
				// collection. For a non-void delegate the return-value parameter is created and
				// added here, before any argument parameter, so it is first in the collection. Its
				// descriptor initialises it from the method's ReturnParameter.
				var	v_configuracion	= Sentencia.LuegoSi (
					Sentencia.Luego (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Luego (
									Sentencia.Asignacion (Expresion.Propiedad (v_comando, "Connection", typeof (IDbCommand)), Expresion.Propiedad (v_transaccion, "Connection", typeof (IDbTransaction))),
									Sentencia.Asignacion (Expresion.Propiedad (v_comando, "Transaction", typeof (IDbCommand)), v_transaccion)
								),
								Sentencia.Asignacion (Expresion.Propiedad (v_comando, "CommandType", typeof (IDbCommand)), Expresion.Entero ((int) CommandType.StoredProcedure))
							),
							Sentencia.Asignacion (Expresion.Propiedad (v_comando, "CommandText", typeof (IDbCommand)), Expresion.Texto (p_nombreFuncion))
						),
						Sentencia.Asignacion (v_coleccionParametros, Expresion.Propiedad (v_comando, "Parameters", typeof (IDbCommand)))
					),
					!p_metodo.ReturnType.Equals (typeof (void)),
					() => Sentencia.Luego (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Asignacion (v_parametroResultado, Expresion.Llamada (v_comando, "CreateParameter", typeof (IDbCommand))),
								Sentencia.Llamada (v_coleccionParametros, "Add", typeof (System.Collections.IList), v_parametroResultado)
							),
							DescriptorTipo.InicializacionParametroBd (v_descriptorResultado, v_parametroResultado, p_metodo.ReturnParameter)
						),
						Sentencia.Asignacion (Expresion.Propiedad (v_parametroResultado, "Direction", typeof (IDataParameter)), Expresion.Entero ((int) ParameterDirection.ReturnValue))
					)
				);

				// Adds each argument as a parameter named after it, initialised by its descriptor,
				// with direction from ObtenerDireccionParametroBd. Only input and input-output
				// parameters get a value. If ExecuteNonQuery fails, the exception type, message
				// and stack trace are written, then a '!!! name()' line, and the exception is
				// rethrown. After success, each DeSalida argument receives its parameter Value
				// converted by ComoValorNet, and then the return value is converted. Any exception
				// in this body disposes and nulls the command before propagating.
				var	v_cuerpo	= Sentencia.Luego (
					Sentencia.LuegoSi (
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Luego (
									v_configuracion,
									v_parametros.Select (p_parametro => Sentencia.LuegoSi (
										Sentencia.Luego (
											Sentencia.Luego (
												Sentencia.Luego (
													Sentencia.Luego (
														Sentencia.Asignacion (p_parametro.ParametroBd, Expresion.Llamada (v_comando, "CreateParameter", typeof (IDbCommand))),
														Sentencia.Llamada (v_coleccionParametros, "Add", typeof (System.Collections.IList), p_parametro.ParametroBd)
													),
													Sentencia.Asignacion (Expresion.Propiedad (p_parametro.ParametroBd, "ParameterName", typeof (IDataParameter)), Expresion.Texto (p_parametro.Parametro.Nombre))
												),
												p_parametro.Descriptor.InicializacionParametroBd (p_parametro.ParametroBd, p_parametro.Parametro)
											),
											Sentencia.Asignacion (Expresion.Propiedad (p_parametro.ParametroBd, "Direction", typeof (IDataParameter)), Expresion.Entero ((Int32) ObtenerDireccionParametroBd (p_parametro.Parametro)))
										),
										p_parametro.Parametro.DeEntrada || p_parametro.Parametro.DeEntradaSalida,
										() => Sentencia.Asignacion (Expresion.Propiedad (p_parametro.ParametroBd, "Value", typeof (IDataParameter)), p_parametro.Descriptor.ComoValorBd (p_parametro.Parametro))
									))
								),
								Sentencia.Try (
									Sentencia.Llamada (v_comando, "ExecuteNonQuery", typeof (IDbCommand)),
									Sentencia.Catch <Exception> (p_excepcion => Sentencia.Luego (
										Sentencia.Luego (
											Sentencia.Llamada ("WriteLine", typeof (Trace),
												Expresion.Llamada ("Format", typeof (string),
													Expresion.Texto (string.Format ("Error {{0}} al ejecutar {0}:\n{{1}}\n{{2}}", p_nombreFuncion)),
													Expresion.Llamada (p_excepcion, "GetType", typeof (object)),
													Expresion.Propiedad (p_excepcion, "Message", typeof (Exception)),
													Expresion.Propiedad (p_excepcion, "StackTrace", typeof (Exception))
												)
											),
											Sentencia.Llamada ("WriteLine", typeof (Trace), Expresion.Texto (string.Format ("!!! {0}()", p_nombreFuncion)))
										),
										Sentencia.Rethrow ()
									))
								)
							),
							v_parametrosDeSalida.Select (p_parametro => 
								Sentencia.Asignacion (p_parametro.Parametro, Expresion.ComoValorNet (Expresion.Propiedad (p_parametro.ParametroBd, "Value", typeof (IDataParameter)), p_parametro.Descriptor))
							)
						),
						!p_metodo.ReturnType.Equals (typeof (void)), 
						() => Sentencia.Asignacion (v_resultado, Expresion.ComoValorNet (Expresion.Propiedad (v_parametroResultado, "Value", typeof (IDataParameter)), v_descriptorResultado))
					),
					Sentencia.Catch <Exception> (p_excepcion =>
						Sentencia.Luego (
							Sentencia.Luego (
								Sentencia.Llamada (v_comando, "Dispose", typeof (System.IDisposable)),
								Sentencia.Asignacion (v_comando, Expresion.Nulo)
							),
							Sentencia.Rethrow ()
						)
					)
				);

				// Runs the start, then the guarded body, then on success disposes and nulls the
				// command and stops the stopwatch; each DeSalida argument is traced as 'name =
				// value'. The closing line is formatted twice. For function F with result literal
				// L around {0}, '<<< {0}() = {1}   // Tiempo transcurrido: {{1}}' first becomes
				// '<<< F() = L   // Tiempo transcurrido: {1}'. String.Format then fills {0} with
				// the converted result and {1} with the elapsed time. A void delegate gets '<<<
				// F()' with the time in {0}.
				return Sentencia.Luego (
					Sentencia.LuegoSi (
						Sentencia.LuegoSi (
							Sentencia.Luego (
								Sentencia.Luego (
									Sentencia.Luego (
										Sentencia.Luego (
											Sentencia.Luego (
												v_inicio,
												Sentencia.Try (v_cuerpo)
											),
											Sentencia.Llamada (v_comando, "Dispose", typeof (System.IDisposable))
										),
										Sentencia.Asignacion (v_comando, Expresion.Nulo)
									),
									Sentencia.Llamada (v_crono, "Stop", typeof (Stopwatch))
								),
								v_parametrosDeSalida.Select (p_parametro =>
									Sentencia.Llamada ("WriteLine", typeof (Trace), 
										Expresion.Llamada ("Format", typeof (string),
											Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
											Expresion.Texto (string.Format ("    {0} = {1}", p_parametro.Parametro.Nombre, string.Format (p_parametro.Descriptor.FormatoLiteral, "{0}"))),
											Expresion.Array <object> (Expresion.ComoReferencia (Expresion.ComoValorNet (Expresion.Propiedad (p_parametro.ParametroBd, "Value", typeof (IDataParameter)), p_parametro.Descriptor)))
										)
									)
								)
							),
							!p_metodo.ReturnType.Equals (typeof (void)), 
							() => Sentencia.Llamada ("WriteLine", typeof (Trace), 
								Expresion.Llamada ("Format", typeof (string),
									Expresion.Propiedad ("InvariantCulture", typeof (CultureInfo)),
									Expresion.Texto (string.Format ("<<< {0}() = {1}   // Tiempo transcurrido: {{1}}", p_nombreFuncion, string.Format (v_descriptorResultado.FormatoLiteral, "{0}"))),
									Expresion.Array <object> (
										Expresion.ComoReferencia (Expresion.ComoValorNet (Expresion.Propiedad (v_parametroResultado, "Value", typeof (IDataParameter)), v_descriptorResultado)),
										Expresion.ComoReferencia (Expresion.Propiedad (v_crono, "Elapsed", typeof (Stopwatch)))
									)
								)
							)
						), 
						p_metodo.ReturnType.Equals (typeof (void)), 
						() => Sentencia.Llamada ("WriteLine", typeof (Trace), 
							Expresion.Llamada ("Format", typeof (string),
								Expresion.Texto (string.Format ("<<< {0}()   // Tiempo transcurrido: {{0}}", p_nombreFuncion)),
								Expresion.ComoReferencia (Expresion.Propiedad (v_crono, "Elapsed", typeof (Stopwatch)))
							)
						)
					),
					Sentencia.Return (v_resultado)
				);
			});
			
			return v_metodoDinamico;
		}
		
		/// <summary>
		/// Entrada maps to Input and Salida to Output; every other Direccion value maps to
		/// InputOutput.
		/// </summary>
		private static ParameterDirection	ObtenerDireccionParametroBd (IParametro p_parametro)
		{
			return (p_parametro.Direccion == Direccion.Entrada ?
				ParameterDirection.Input :
				p_parametro.Direccion == Direccion.Salida ?
					ParameterDirection.Output :
					ParameterDirection.InputOutput);
		}
	}
}
