/*
 * Turns a caller-supplied function that builds SQL text from 40, 41 or 42 typed arguments into a
 * callable that also takes an IDbTransaction and returns a typed result. Each overload checks the
 * connection and falls back to Config.Predeterminada. It then asks the single-result CrearSql<T>
 * overload, once, for an executor delegate shaped (IDbTransaction, string) to result, and the
 * returned lambda captures and reuses that executor on every call. On each call the lambda runs
 * p_sql to get the text, passes the text, p_sql's parameter metadata and the values to
 * ResuelveParametros, and hands the transaction and the processed text to the executor. A result
 * of exactly IEnumerable<IDataRecord> goes through an IProxyDataRecord executor whose items are
 * unwrapped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dalrazo.Rf.EntradaFabricacion
{
    /// <summary>
    ///   <para>SQL generalizado.</para>
    /// </summary>
    public static partial class Funcion
    {

		#region 40
		/// <summary>
		/// In the 40-argument overload, TResultado appears only in the return type, so C# cannot
		/// infer it and callers must spell out all 41 type arguments. The returned function takes
		/// the transaction first, followed by the same 40 values p_sql takes, in the same order.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, string> p_sql, Config p_config = null)
		{
			// Only the connection is checked here, so a null connection fails when the function is
			// built rather than on its first call.
			if (p_conexion == null) throw new ArgumentNullException("p_conexion");
			// A null or omitted config is replaced by Config.Predeterminada before it is handed to
			// the inner CrearSql.
			p_config = p_config ?? Config.Predeterminada;
			// The test is exact type equality. Only a TResultado written precisely as
			// IEnumerable<IDataRecord> takes this branch, while List<IDataRecord> or
			// IEnumerable<object> go to the else branch and are produced by the executor directly.
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
			{
				// The executor is built once here, outside the returned lambda, and is requested
				// as a producer of IEnumerable<IProxyDataRecord> rather than
				// IEnumerable<IDataRecord>. Its delegate type is passed as a Type, so it comes
				// back as a plain Delegate and must be cast before use.
				Delegate v_delegado = Funcion.CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
		// The transaction is not stored. Each call supplies its own, so one built function can be
		// invoked any number of times with different transactions and values.
		return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40) =>
				{
					// Parameter metadata is read from the method behind p_sql on every call and
					// passed to ResuelveParametros next to the values, which follow in the order
					// p_sql declares them.
					ParameterInfo[] pis = p_sql.Method.GetParameters();
					// The SQL text comes from the caller's function, evaluated with this call's
					// values before anything else runs. If it throws, neither ResuelveParametros
					// nor the executor is reached.
					string q_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40);
					// ResuelveParametros receives the raw text, the metadata and the same values,
					// and its returned string replaces q_sql. Only that processed text reaches the
					// executor.
					q_sql = ResuelveParametros(q_sql, pis, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40);
					// This cast matches the delegate type requested above, so it agrees with what
					// the executor was built for.
					_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> f_funcion = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;
					// Select is deferred, so each proxy is unwrapped to its DataRecord only as the
					// caller enumerates. Enumerating the result twice runs the projection twice
					// over whatever the executor's sequence yields.
					IEnumerable<IDataRecord> q_coleccion = f_funcion(p_transaccion, q_sql).Select(p => p.DataRecord);
					// The round trip through object is needed because the compiler cannot convert
					// IEnumerable<IDataRecord> to an open TResultado. The branch condition ensures
					// TResultado is exactly that type, so the runtime cast succeeds.
					return ((TResultado)(object)q_coleccion);
				};
			}
			else
			{
				// For every other result type the executor is asked to produce TResultado itself,
				// and nothing here wraps or converts it.
				Delegate v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			// This lambda has the same calling shape as the record branch. The only difference is
			// that the executor's result is returned untouched.
			return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40) =>
				{
					// The same per-call metadata read as in the record branch.
					ParameterInfo[] pis = p_sql.Method.GetParameters();
					string q_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40);
					// The processed text, not the raw output of p_sql, is what the executor
					// receives.
					q_sql = ResuelveParametros(q_sql, pis, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40);
					// The cast matches the delegate type requested when v_delegado was created.
					_Func<IDbTransaction, string, TResultado> f_funcion = (_Func<IDbTransaction, string, TResultado>)v_delegado;
					// Whatever the executor returns, including null or a lazy sequence, goes
					// straight back to the caller.
					return f_funcion(p_transaccion, q_sql);
				};
			}
		}
		#endregion

		#region 41
		/// <summary>
		/// The 41-argument overload has the same flow as the 40-argument one. TArg41 is appended
		/// last to both p_sql's and the returned function's parameter lists, and every type
		/// argument, TResultado included, must still be given explicitly.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, string> p_sql, Config p_config = null)
		{
			// A null connection is rejected at build time, as in the other overloads.
			if (p_conexion == null) throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;
			// The same exact-type test applies, so only IEnumerable<IDataRecord> is routed through
			// the IProxyDataRecord executor.
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
			{
				// The executor is created once per CrearSql call and shared by every invocation of
				// the returned lambda.
				Delegate v_delegado = Funcion.CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
		return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41) =>
				{
					ParameterInfo[] pis = p_sql.Method.GetParameters();
					// p_arg41 is passed last both here and to ResuelveParametros, so the values
					// stay in the order p_sql declares.
					string q_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41);
					q_sql = ResuelveParametros(q_sql, pis, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41);
					_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> f_funcion = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;
					// The projection is deferred, so rows are unwrapped only when the caller
					// enumerates.
					IEnumerable<IDataRecord> q_coleccion = f_funcion(p_transaccion, q_sql).Select(p => p.DataRecord);
					// The cast through object is valid only because of the exact-type check above.
					return ((TResultado)(object)q_coleccion);
				};
			}
			else
			{
				// Non-record results are produced directly by the executor.
				Delegate v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41) =>
				{
					ParameterInfo[] pis = p_sql.Method.GetParameters();
					string q_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41);
					q_sql = ResuelveParametros(q_sql, pis, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41);
					_Func<IDbTransaction, string, TResultado> f_funcion = (_Func<IDbTransaction, string, TResultado>)v_delegado;
					// The executor's result is returned as is.
					return f_funcion(p_transaccion, q_sql);
				};
			}
		}
		#endregion

		#region 42
		/// <summary>
		/// The 42-argument overload, the largest shown here, follows the same steps. The returned
		/// function takes the transaction followed by 42 values, and TResultado must still be named
		/// explicitly.
		/// </summary>
		public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, string> p_sql, Config p_config = null)
		{
			if (p_conexion == null) throw new ArgumentNullException("p_conexion");
			p_config = p_config ?? Config.Predeterminada;
			// The record-or-direct decision is made once, at build time, not on each call.
			if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
			{
				// The IProxyDataRecord executor is built here and captured by the lambda below.
				Delegate v_delegado = Funcion.CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);
		return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42) =>
				{
					ParameterInfo[] pis = p_sql.Method.GetParameters();
					string q_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42);
					// The argument list ends with p_arg42, matching p_sql's parameter order.
					q_sql = ResuelveParametros(q_sql, pis, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42);
					_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> f_funcion = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;
					// Each item is unwrapped to its DataRecord lazily as the sequence is
					// enumerated.
					IEnumerable<IDataRecord> q_coleccion = f_funcion(p_transaccion, q_sql).Select(p => p.DataRecord);
					return ((TResultado)(object)q_coleccion);
				};
			}
			else
			{
				// For any other TResultado, the executor returns the final value itself.
				Delegate v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);
			return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42) =>
				{
					ParameterInfo[] pis = p_sql.Method.GetParameters();
					string q_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42);
					// The processed text from ResuelveParametros replaces the raw SQL before
					// execution.
					q_sql = ResuelveParametros(q_sql, pis, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42);
					_Func<IDbTransaction, string, TResultado> f_funcion = (_Func<IDbTransaction, string, TResultado>)v_delegado;
					// The executor runs with this call's transaction, and its value is returned
					// unchanged.
					return f_funcion(p_transaccion, q_sql);
				};
			}
		}
		#endregion

	}
}
