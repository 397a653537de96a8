/*
 * Wraps a delegate that builds SQL text from 27 to 30 typed arguments into a callable that also
 * takes an IDbTransaction and runs the statement on a given connection. Each overload does its
 * setup once: it checks the connection, falls back to Config.Predeterminada, and asks the
 * three-argument CrearSql overload for an executor delegate that takes a transaction and a string.
 * Each call of the returned lambda then runs p_sql on its arguments. It passes that text, the
 * ParameterInfo list of p_sql's method and the boxed arguments to ResuelveParametros, and hands
 * the resulting string and the transaction to the executor. A requested IEnumerable<IDataRecord>
 * is served by an executor that yields IEnumerable<IProxyDataRecord>, unwrapped through each
 * record's DataRecord property.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Linq.Expressions;

namespace Dalrazo.Rf.EntradaFabricacion
{
    public static partial class Funcion
    {
        /// <summary>
        /// Builds the 27-argument callable. The work here runs once, and the returned lambda does
        /// the per-call work, so a null connection fails when the callable is built, not when it is
        /// first run. TResultado appears in no parameter, so C# cannot infer it, and callers must
        /// name all 28 type arguments explicitly.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, String> p_sql, Config p_config = null)
        {
            // The connection is checked before any executor is built, and the exception reports
            // the parameter name p_conexion.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // A null config is replaced here, so this overload never passes null to the inner
            // CrearSql.
            if (p_config == null)
                p_config = Config.Predeterminada;

            // Holds the executor that is created once in the branch below and captured by the
            // returned lambda, so every call of the lambda reuses the same delegate.
            Delegate v_delegado;

            // Only an exact type match takes this branch. A TResultado of List<IDataRecord> or
            // IEnumerable<IProxyDataRecord> goes to the else branch and is returned without
            // unwrapping.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The executor is asked for IEnumerable<IProxyDataRecord> instead of the caller's
                // IEnumerable<IDataRecord>. The third argument is the delegate type the inner
                // CrearSql must produce, and it has to match the cast made inside the lambda
                // below.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27) =>
                {
                    // Reflection gives the ParameterInfo list of the method behind p_sql in
                    // declaration order. It runs on every call, not once at build time.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The SQL text comes from the raw arguments first; parameter resolution only
                    // sees the text after p_sql has returned it.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27);

                    // The arguments are boxed into an Object array in the same order as
                    // v_parametros, so element i pairs with parameter i. For example, p_arg3 lines
                    // up with the third parameter of p_sql. Reordering either side would pair
                    // names with the wrong values.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27 });

                    // This cast holds because v_delegado was requested with this exact delegate
                    // type at build time.
                    var v_fn = ((_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>)v_delegado);
                    // Select is deferred, so each proxy is unwrapped to its DataRecord only as the
                    // caller enumerates the sequence.
                    var v_resultado = v_fn(p_transaccion, v_instruccion).Select(p => p.DataRecord);
                    // The cast goes through object because the compiler cannot convert
                    // IEnumerable<IDataRecord> to the generic TResultado directly. The typeof
                    // check above guarantees that the runtime cast succeeds.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // For any other TResultado the executor is asked to return that type directly, so
                // no conversion is needed afterwards.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27) =>
                {
                    // Same per-call reflection as in the enumerable branch; its order must match
                    // the values array below.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The arguments are passed to p_sql unchanged, in declaration order.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27);

                    // The values array has 27 entries, one per parameter of p_sql.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27 });

                    // This cast matches the delegate type given to CrearSql at build time. A
                    // different type there would make it throw at call time.
                    var v_fn = ((_Func<IDbTransaction, String, TResultado>)v_delegado);

                    // The executor's result is returned as it is, including a null result.
                    return v_fn(p_transaccion, v_instruccion);
                };
            }
        }

        /// <summary>
        /// This is the 28-argument form. It follows the same steps as the 27-argument overload,
        /// with p_arg28 added to the p_sql call and to the values array.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, String> p_sql, Config p_config = null)
        {
            // A null connection is rejected at build time.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // The default configuration is substituted before it is passed to the inner CrearSql.
            if (p_config == null)
                p_config = Config.Predeterminada;

            // Assigned in exactly one of the two branches and captured by the lambda that branch
            // returns.
            Delegate v_delegado;

            // An exact IEnumerable<IDataRecord> request is served through the proxy record type.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The delegate type requested here must match the cast made on v_delegado inside
                // the lambda.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28) =>
                {
                    // Parameter metadata comes from p_sql's method on every call.
                    var v_parametros = p_sql.Method.GetParameters();
                    // p_sql produces the statement text from all 28 arguments.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28);

                    // The values array holds 28 boxed arguments in the same order as v_parametros;
                    // p_arg28 pairs with the last parameter.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28 });

                    // Cast back to the exact type requested when the executor was built.
                    var v_fn = ((_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>)v_delegado);
                    // The projection to DataRecord runs lazily as the result is enumerated.
                    var v_resultado = v_fn(p_transaccion, v_instruccion).Select(p => p.DataRecord);
                    // The double cast is valid only because TResultado was checked to be
                    // IEnumerable<IDataRecord>.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // Other result types are requested from the executor directly.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28) =>
                {
                    // Same metadata lookup as in the other branch.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The text is built before resolution, as in every overload.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28);

                    // This array has 28 entries and keeps the same order as the parameters.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28 });

                    // Matches the typeof passed to CrearSql in this branch.
                    var v_fn = ((_Func<IDbTransaction, String, TResultado>)v_delegado);

                    // Returns whatever the executor produces for this transaction and resolved
                    // text.
                    return v_fn(p_transaccion, v_instruccion);
                };
            }
        }

        /// <summary>
        /// This is the 29-argument form. Only the arity differs from the overloads above: p_arg29
        /// joins both the p_sql call and the values array.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, String> p_sql, Config p_config = null)
        {
            // The connection check runs once, when the callable is created.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // A null config becomes Config.Predeterminada.
            if (p_config == null)
                p_config = Config.Predeterminada;

            // Holds the shared executor for every call of the returned lambda.
            Delegate v_delegado;

            // Only IEnumerable<IDataRecord> itself is routed through the proxy executor.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The requested delegate type fixes the executor's signature as transaction plus
                // string, returning proxy records.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29) =>
                {
                    // The ParameterInfo order here must match the order of the values array.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The SQL text is computed from 29 arguments.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29);

                    // There are 29 boxed values; for example, index 28 in the array holds p_arg29.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29 });

                    // Valid because of the delegate type requested above.
                    var v_fn = ((_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>)v_delegado);
                    // Each IProxyDataRecord is mapped to its DataRecord on demand during
                    // enumeration.
                    var v_resultado = v_fn(p_transaccion, v_instruccion).Select(p => p.DataRecord);
                    // The cast through object satisfies the compiler for the generic return type.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // The executor returns TResultado directly here.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29) =>
                {
                    // Parameter metadata is read on each call.
                    var v_parametros = p_sql.Method.GetParameters();
                    // p_sql is invoked with all 29 arguments.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29);

                    // The values array is aligned position by position with v_parametros.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29 });

                    // Matches the delegate type given at build time.
                    var v_fn = ((_Func<IDbTransaction, String, TResultado>)v_delegado);

                    // The result is passed through without conversion.
                    return v_fn(p_transaccion, v_instruccion);
                };
            }
        }

        /// <summary>
        /// This is the 30-argument form, the largest arity here, with p_arg30 as the last
        /// parameter.
        /// </summary>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, String> p_sql, Config p_config = null)
        {
            // Only the connection is checked before building.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // The default configuration is applied when none is given.
            if (p_config == null)
                p_config = Config.Predeterminada;

            // Created once per call of this method and reused across every call of the lambda it
            // returns.
            Delegate v_delegado;

            // An exact type check picks the unwrapping path.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The executor yields proxy records, and the lambda unwraps them.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30) =>
                {
                    // Reflection provides the parameters in declaration order.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The statement text comes from all 30 arguments.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30);

                    // The array holds 30 boxed values, with p_arg30 last, matching the last
                    // ParameterInfo.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30 });

                    // The same delegate type as requested above.
                    var v_fn = ((_Func<IDbTransaction, String, IEnumerable<IProxyDataRecord>>)v_delegado);
                    // The DataRecord projection is deferred until enumeration.
                    var v_resultado = v_fn(p_transaccion, v_instruccion).Select(p => p.DataRecord);
                    // Safe to cast only because of the typeof test on TResultado.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // Non-record results are requested directly as TResultado.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, String, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30) =>
                {
                    // The per-call metadata lookup mirrors the other branch.
                    var v_parametros = p_sql.Method.GetParameters();
                    // p_sql builds the statement from its 30 arguments.
                    var v_instruccion = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30);

                    // Thirty values, kept in the same order as v_parametros.
                    v_instruccion = ResuelveParametros(v_instruccion, v_parametros, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30 });

                    // This cast must agree with the delegate type passed to CrearSql.
                    var v_fn = ((_Func<IDbTransaction, String, TResultado>)v_delegado);

                    // The executor's result is returned to the caller unchanged.
                    return v_fn(p_transaccion, v_instruccion);
                };
            }
        }
    }
}
