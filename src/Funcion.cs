/*
 * Builds typed delegates that run database work over an IDbConnection, choosing the implementation
 * from the connection's concrete type (plus the provider for OleDb) and caching it by connection
 * type, delegate type and trace flag. Crear<T> asks factoriasMetodos for a ready-made delegate.
 * Each public CrearSql overload instead takes a lambda that writes SQL text and returns a wrapper
 * that, on each call, builds the SQL from its arguments, passes it through ResuelveParametros, and
 * hands the transaction and final string to a cached executor built by factoriasMetodosSql. An
 * IEnumerable<IDataRecord> result is served by requesting IProxyDataRecord rows and projecting
 * each to its DataRecord. The factory and cache dictionaries are read without null checks, so they
 * must be assigned before the first call.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Dalrazo.Rf.EntradaFabricacion.Bd;

namespace Dalrazo.Rf.EntradaFabricacion {
	public static partial class Funcion {
		static readonly IDictionary<Type, IDescriptorTipo> tiposMsdaora;
		static readonly IDictionary<Type, IDescriptorTipo> tiposOleDb;
		/// <summary>
		/// Keyed by the connection type string built in Crear (the full type name, or for OleDb the
		/// full name, a semicolon and the Provider); each value builds a delegate of the requested
		/// type for the given Config.
		/// </summary>
		static Dictionary<String, Func<Type, Config, Delegate>> factoriasMetodos;
		/// <summary>
		/// Same key as factoriasMetodos; each value receives the SQL-producing delegate, the
		/// executor delegate type and the Config, and returns the executor.
		/// </summary>
		static Dictionary<String, Func<Delegate, Type, Config, Delegate>> factoriasMetodosSql;
		/// <summary>
		/// Shared by Crear and CrearSql. Only Traza from the Config goes into the key, so other
		/// settings and, for CrearSql, the SQL delegate itself take effect only when an entry is
		/// first built; later matching calls get that entry. Under concurrent misses GetOrAdd may
		/// run the factory more than once but keeps a single result.
		/// </summary>
		static ConcurrentDictionary<ClaveCache, Delegate> cache;
		static readonly IDictionary<Type, Func<Object, string>> escapaValorSql;
		static readonly Regex parametroNombradoSql;

		/// <summary>
		/// Throws NotSupportedException when T is exactly the Delegate base type and
		/// ArgumentNullException for a null connection; a null config falls back to
		/// Config.Predeterminada.
		/// </summary>
		public static T Crear<T>(IDbConnection p_conexion, Config p_config = null) {
			if (typeof(T) == typeof(Delegate))
				throw new NotSupportedException();
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			// The comparison uses the exact runtime type. For an OleDb connection with Provider
			// "P" the string becomes "System.Data.OleDb.OleDbConnection;P", so each provider gets
			// its own factory lookup and cache entries.
			String v_tipoConexion;
			if (p_conexion.GetType() == typeof(System.Data.OleDb.OleDbConnection))
				v_tipoConexion = p_conexion.GetType().FullName + ";" + ((System.Data.OleDb.OleDbConnection) p_conexion).Provider;
			else
				v_tipoConexion = p_conexion.GetType().FullName;

			var v_clave = new ClaveCache { TipoConexion = v_tipoConexion, TipoDelegado = typeof(T), Traza = p_config.Traza };
			// Runs only on a cache miss. An unknown connection type throws NotSupportedException,
			// and because GetOrAdd adds nothing when the factory throws, the next call tries
			// again.
			Func<ClaveCache, Delegate> v_factoria = p_clave => {
				Func<Type, Config, Delegate> v_factoriaMetodos;
				if (!factoriasMetodos.TryGetValue(p_clave.TipoConexion, out v_factoriaMetodos))
					throw new NotSupportedException(String.Format("No se soportan las conexiones de tipo \"{0}\"", v_tipoConexion));
				return v_factoriaMetodos(p_clave.TipoDelegado, p_config);
			};

			// The cast goes through Object because T is unconstrained; it fails with
			// InvalidCastException if the registered factory returned a delegate of a different
			// type.
			return (T) (Object) cache.GetOrAdd(v_clave, v_factoria);
		}

		/// <summary>
		/// Formats with the invariant culture, so the decimal separator is always a dot (1.5 gives
		/// "1.5" and never "1,5"), and an empty nullable gives the SQL literal null.
		/// </summary>
		static String EscapaValorNumerico<T>(T? p_numerico) where T:struct {
			if (p_numerico.HasValue)
				return String.Format(CultureInfo.InvariantCulture, "{0}", p_numerico);
			else
				return "null";
		}

		/// <summary>
		/// Non-nullable counterpart; the same invariant formatting, with no null case.
		/// </summary>
		static String EscapaValorNumerico<T>(T p_numerico) where T: struct {
			return String.Format(CultureInfo.InvariantCulture, "{0}", p_numerico);
		}

		/// <summary>
		/// Shared core of the public overloads: it builds the same connection key as Crear but
		/// looks up factoriasMetodosSql and passes the SQL delegate through. The caller casts the
		/// returned Delegate to the executor signature it asked for.
		/// </summary>
		static Delegate CrearSql<TResultado>(IDbConnection p_conexion, Delegate p_sql, Type p_tipoDelegado, Config p_config) {
			String v_tipoConexion;
			if (p_conexion.GetType() == typeof(System.Data.OleDb.OleDbConnection))
				v_tipoConexion = p_conexion.GetType().FullName + ";" + ((System.Data.OleDb.OleDbConnection) p_conexion).Provider;
			else
				v_tipoConexion = p_conexion.GetType().FullName;

			// The key uses the executor type (transaction, SQL string) -> result, not the public
			// delegate type, so every overload that asks for the same result type on the same
			// connection type and trace flag shares one cached executor.
			var v_clave = new ClaveCache { TipoConexion = v_tipoConexion, TipoDelegado = p_tipoDelegado, Traza = p_config.Traza };
			Func<ClaveCache, Delegate> v_factoria = p_clave => {
				Func<Delegate, Type, Config, Delegate> v_factoriaMetodos;
				if (!factoriasMetodosSql.TryGetValue(p_clave.TipoConexion, out v_factoriaMetodos))
					throw new NotSupportedException(String.Format("No se soportan las conexiones de tipo \"{0}\"", v_tipoConexion));
				return v_factoriaMetodos(p_sql, p_clave.TipoDelegado, p_config);
			};

			return cache.GetOrAdd(v_clave, v_factoria);
		}

		/// <summary>
		/// Zero-argument form: p_sql runs on every invocation rather than once at creation, so the
		/// text can change between calls. With no arguments, ResuelveParametros is skipped.
		/// </summary>
		public static _Func<IDbTransaction, TResultado> CrearSql<TResultado>(IDbConnection p_conexion, _Func<String> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;


			// Exact type match only: a TResultado such as List<IDataRecord> or
			// IEnumerable<IDataReader> takes the general branch.
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				// For record sequences the executor is requested with IProxyDataRecord rows, and
				// each row is then unwrapped.
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return p_transaccion => {
					String v_sql = p_sql();
					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					// Select is lazy, so each row is unwrapped only as the caller enumerates, and
					// nothing is read before that.
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					// The cast goes through Object because the compiler cannot relate TResultado
					// to IEnumerable<IDataRecord>; it succeeds because this branch runs only when
					// they are the same type.
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				// General branch: the executor's own result type is returned unchanged.
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return p_transaccion => {
					String v_sql = p_sql();
					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// One-argument form. After p_sql builds the text, ResuelveParametros receives that text,
		/// p_sql's declared parameters, and the argument values in the same order.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TResultado> CrearSql<TResultado, TArg1>(IDbConnection p_conexion, _Func<TArg1, String> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1) => {
					// Reflection runs on every invocation; the parameters come from the method
					// behind the SQL lambda, so their order matches the values array built below.
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					// The SQL is first built from the raw argument, and only then is the finished
					// string resolved against the parameter list.
					String v_sql = p_sql(p_arg1);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					// Same Object round-trip as in the zero-argument form, valid only because this
					// branch requires exactly IEnumerable<IDataRecord>.
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				// Non-record results use the executor for TResultado directly, and it shares the
				// cache entry with every other arity that asks for the same TResultado.
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// Two-argument form; it follows the one-argument pattern, with the values array holding
		/// p_arg1 and p_arg2 in declaration order.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TResultado> CrearSql<TResultado, TArg1, TArg2>(IDbConnection p_conexion, _Func<TArg1, TArg2, String> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2);
					// The array order must match the lambda's parameter order, because
					// ResuelveParametros receives them side by side.
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// Three-argument form of the same pattern.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, string> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3);
					// Values are boxed into an Object array, so value-type arguments reach
					// ResuelveParametros as boxed copies.
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// Four-argument form of the same pattern.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, string> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4);
					// Argument count here, in the p_sql call and in the lambda signature must stay
					// equal, or the values and parameters no longer line up.
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// Five-argument form of the same pattern.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, string> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					// Rows are unwrapped lazily, as in the other overloads.
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// Six-argument form of the same pattern.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, string> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6);
					// Same resolution step with six values in declaration order.
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

		/// <summary>
		/// Seven-argument form, the largest arity offered; a larger one would repeat this pattern
		/// with the matching _Func types.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, string> p_sql, Config p_config = null) {
			if (p_conexion == null)
				throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;

			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
				var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7);
					// The values array holds all seven arguments in the order the lambda declares
					// them.
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7 });

					_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>> v_delegadoEjecucion = (_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>) v_delegado;
					IEnumerable<IDataRecord> v_respuesta = v_delegadoEjecucion(p_transaccion, v_sql).Select(p => p.DataRecord);
					return (TResultado) (Object) v_respuesta;
				};
			} else {
				var v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7) => {
					ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

					String v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7);
					v_sql = ResuelveParametros(v_sql, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7 });

					_Func<IDbTransaction, String, TResultado> v_delegadoEjecucion = (_Func<IDbTransaction, String, TResultado>) v_delegado;
					// The executor receives only the transaction and the finished SQL string; the
					// typed arguments do not reach it directly.
					return v_delegadoEjecucion(p_transaccion, v_sql);
				};
			}
		}

	}
}
