/*
 * Builds reusable SQL callers for SQL-text builders that take 19, 20, 21 or 22 typed arguments,
 * one overload per count, all with the same body. Each overload checks the connection and settles
 * the configuration once. It asks the single-result CrearSql overload for an inner delegate typed
 * as (transaction, sql text) to result, and returns a wrapper lambda that captures it. On each
 * call the wrapper runs the builder with the arguments and hands the text, the builder's reflected
 * parameters and the same arguments to ResuelveParametros. It then invokes the inner delegate with
 * the caller's transaction and the rewritten text.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalrazo.Rf.EntradaFabricacion
{
	#region Genericos
	public static partial class Funcion
	{
		#region 19 Parametros
		/// <summary>
		/// Returns a delegate taking a transaction first and then the 19 values the builder
		/// expects, in the builder's own order. The builder is not run here: it runs once per call
		/// of the returned delegate, so the text can differ on every call.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19>(System.Data.IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, string> p_sql, Config p_config = null)
		{
			// Assigned in exactly one of the two branches below and captured by whichever lambda
			// is returned, so the inner delegate is built once and reused by every call.
			Delegate v_delegado;

			// Checked at creation rather than per call, so a missing connection fails when the
			// caller is built, not when it first runs.
			if (p_conexion == null)
				throw new System.ArgumentNullException(nameof(p_conexion));

			// A null configuration falls back to Config.Predeterminada before the inner delegate
			// is built, so the inner overload always receives a non-null value.
			p_config = p_config ?? Config.Predeterminada;

			// The test is exact type equality, not assignability. TResultado =
			// IEnumerable<IDataRecord> takes this branch, while List<IDataRecord> or
			// IEnumerable<object> fall through to the general path below.
			if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
			{
				// The inner delegate is requested for IEnumerable<IProxyDataRecord> instead of the
				// caller's record type; the wrapper below unwraps each item.
				v_delegado = CrearSql<System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				// This return ends the method for the record case, so the general path further
				// down only runs for every other TResultado.
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19) =>
				{
					// The parameter list is read through reflection on every call, in declaration
					// order, matching the order of the arguments passed next.
					var v_parametros = p_sql.Method.GetParameters();
					// The builder runs before substitution, so ResuelveParametros works on the
					// text the builder produced for these exact values.
					var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19);
					// Both the reflected parameters and the raw argument values go in, in the same
					// positions as the builder's signature. Reordering either list would pair a
					// value with the wrong parameter.
					v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19);
					// The transaction is passed through unchanged; the inner delegate receives
					// only it and the final SQL text.
					var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado).Invoke(p_transaccion, v_sql);
					// Select is lazy, so each proxy's DataRecord is read only as the caller
					// enumerates. The detour through object is needed because the compiler cannot
					// convert the sequence to an open TResultado. It is reached only when
					// TResultado is IEnumerable<IDataRecord>.
					return (TResultado)(object)v_resultado.Select(p => p.DataRecord);
				};
			}

			// General path: the inner delegate is asked for TResultado directly, so its result
			// needs no projection.
			v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			// Same per-call steps as the record branch (build text, resolve parameters, invoke),
			// minus the unwrapping.
			return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19) =>
			{
				// Recomputed per call, just like the record branch.
				var v_parametros = p_sql.Method.GetParameters();
				var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19);
				v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19);
				// The inner delegate's result is returned as is; any failure it raises reaches the
				// caller unchanged.
				return ((_Func<IDbTransaction, string, TResultado>)v_delegado).Invoke(p_transaccion, v_sql);
			};
		}

		#endregion

		#region 20 Parametros
		/// <summary>
		/// Same construction as the 19-argument overload, with a 20th value passed through to the
		/// builder and to ResuelveParametros.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20>(System.Data.IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, string> p_sql, Config p_config = null)
		{
			Delegate v_delegado;

			if (p_conexion == null)
				throw new System.ArgumentNullException(nameof(p_conexion));

			// Null configuration defaults here as well, once, at creation.
			p_config = p_config ?? Config.Predeterminada;

			// Exact match on IEnumerable<IDataRecord> again selects the proxy-unwrapping path.
			if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
			{
				v_delegado = CrearSql<System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20) =>
				{
					var v_parametros = p_sql.Method.GetParameters();
					// All 20 arguments reach the builder in signature order.
					var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20);
					// The argument order must match the reflected parameters read just above.
					v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20);
					var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado).Invoke(p_transaccion, v_sql);
					// Lazy projection from proxies to their DataRecord, cast via object for the
					// compiler.
					return (TResultado)(object)v_resultado.Select(p => p.DataRecord);
				};
			}

			// Non-record results use the inner delegate typed for TResultado itself.
			v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20) =>
			{
				var v_parametros = p_sql.Method.GetParameters();
				var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20);
				v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20);
				// The transaction and the resolved text are the only inputs the inner delegate
				// sees.
				return ((_Func<IDbTransaction, string, TResultado>)v_delegado).Invoke(p_transaccion, v_sql);
			};
		}

		#endregion


		#region 21 Parametros
		/// <summary>
		/// 21-argument variant; only the argument count differs from the overloads above.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21>(System.Data.IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, string> p_sql, Config p_config = null)
		{
			Delegate v_delegado;

			if (p_conexion == null)
				throw new System.ArgumentNullException(nameof(p_conexion));

			p_config = p_config ?? Config.Predeterminada;

			// Same exact-type test; any other result type skips to the general path.
			if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
			{
				v_delegado = CrearSql<System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21) =>
				{
					var v_parametros = p_sql.Method.GetParameters();
					var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21);
					// Values and reflected parameters stay aligned position by position through
					// the 21st argument.
					v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21);
					var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado).Invoke(p_transaccion, v_sql);
					// Records are unwrapped from their proxies only as the sequence is enumerated.
					return (TResultado)(object)v_resultado.Select(p => p.DataRecord);
				};
			}

			// General path for the 21-argument overload, built once at creation.
			v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21) =>
			{
				var v_parametros = p_sql.Method.GetParameters();
				var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21);
				v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21);
				// Returns whatever the inner delegate produces for the resolved text.
				return ((_Func<IDbTransaction, string, TResultado>)v_delegado).Invoke(p_transaccion, v_sql);
			};
		}

		#endregion

		#region 22 Parametros
		/// <summary>
		/// 22-argument variant, the largest count in this group, with the same creation-time checks
		/// and per-call steps.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22>(System.Data.IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, string> p_sql, Config p_config = null)
		{
			Delegate v_delegado;

			if (p_conexion == null)
				throw new System.ArgumentNullException(nameof(p_conexion));

			p_config = p_config ?? Config.Predeterminada;

			// Exact IEnumerable<IDataRecord> match switches to the proxy-based inner delegate.
			if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
			{
				v_delegado = CrearSql<System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, System.Collections.Generic.IEnumerable<Funcion.IProxyDataRecord>>), p_config);
				return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22) =>
				{
					var v_parametros = p_sql.Method.GetParameters();
					var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22);
					// All 22 values follow the reflected parameter list in the same order.
					v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22);
					var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado).Invoke(p_transaccion, v_sql);
					// The projection runs lazily and the object cast satisfies the generic return
					// type.
					return (TResultado)(object)v_resultado.Select(p => p.DataRecord);
				};
			}

			// Inner delegate typed for TResultado, captured by the lambda below.
			v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22) =>
			{
				var v_parametros = p_sql.Method.GetParameters();
				var v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22);
				v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22);
				// Invoked with the caller's transaction and the text after ResuelveParametros.
				return ((_Func<IDbTransaction, string, TResultado>)v_delegado).Invoke(p_transaccion, v_sql);
			};
		}

		#endregion
	}

	#endregion
}
