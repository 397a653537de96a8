/*
 * Builds reusable SQL query functions that take 23, 24, 25 or 26 typed arguments plus an
 * IDbTransaction. Each overload checks the connection, falls back to the default Config, and
 * creates one inner delegate up front through the CrearSql<T> overload that takes a delegate Type.
 * The function it returns then does the same steps on every call: it asks p_sql for the SQL text,
 * passes that text with p_sql's parameter metadata and the boxed argument values to
 * ResuelveParametros, and runs the inner delegate with the transaction and the resolved text. When
 * the requested result is exactly IEnumerable<IDataRecord>, the inner delegate yields
 * IProxyDataRecord items, and each one is mapped to its DataRecord.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Dalrazo.Rf.EntradaFabricacion
{
    public static partial class Funcion
    {

        // CON IDataRecord
        public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23>(IDbConnection p_conexion, Funcion._Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, String> p_sql, Funcion.Config p_config = null)
        {
            // Holds the inner delegate, built once in this factory call before the returned lambda
            // exists. The lambda captures it, so every call to the returned function reuses the
            // same inner delegate.
            Delegate v_delegado;
            // Only the connection is checked here. p_sql is passed on unchecked, and this method
            // itself reads it only inside the returned lambda, at call time.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");
            // A null config is replaced with Config.Predeterminada, so the inner CrearSql always
            // receives a non-null configuration.
            p_config = p_config ?? Funcion.Config.Predeterminada;
            // This is an exact Type equality test, not an assignability test. For example,
            // TResultado = IEnumerable<IDataRecord> takes this branch, while List<IDataRecord> or
            // IEnumerable<IProxyDataRecord> takes the else branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The Type argument given here must match the cast in the returned lambda below.
                // If the two differ, the mismatch surfaces as an InvalidCastException at call time
                // rather than here.
                v_delegado = Funcion.CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
                // Runs on each call in a fixed order: build the SQL text, resolve parameters
                // against the same argument values, then execute through the captured inner
                // delegate.
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23) =>
                {
                    // Parameter metadata is read again on every call. It comes out in declaration
                    // order, which lines it up by position with the value array built two lines
                    // below.
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    // The caller's delegate turns the typed arguments into SQL text before any
                    // parameter resolution takes place.
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23);
                    // Boxes the arguments into an object array in declared order, 23 entries for
                    // this overload, so index i pairs with v_parametrosSql[i]. The text
                    // ResuelveParametros returns replaces v_sql.
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23 });
                    // This cast succeeds because v_delegado was created with exactly this delegate
                    // type above.
                    var v_delegadoProxy = (Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado;
                    // Select is deferred, so each proxy's DataRecord is read only while the caller
                    // enumerates the result. This line does not enumerate the inner sequence
                    // itself.
                    IEnumerable<IDataRecord> v_resultado = v_delegadoProxy(p_transaccion, v_sql).Select(p => p.DataRecord);
                    // The double cast through Object is needed because the compiler cannot convert
                    // directly to the generic TResultado. It cannot fail at run time, since this
                    // branch runs only when TResultado is exactly IEnumerable<IDataRecord>.
                    return (TResultado)(Object)v_resultado;
                };
            }
            else
            {
                // Any other result type is used directly as both the generic argument and the
                // delegate type, so the inner delegate already returns TResultado and no
                // projection is needed.
                v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, TResultado>), p_config);
                // Follows the same per-call sequence as the first branch, but without the
                // DataRecord mapping.
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23);
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23 });
                    var v_delegadoTResultado = (Funcion._Func<IDbTransaction, String, TResultado>)v_delegado;
                    // The inner delegate's result is returned unchanged.
                    return v_delegadoTResultado(p_transaccion, v_sql);
                };
            }
        }
        /// <summary>
        /// This 24-argument overload repeats the 23-argument logic step for step; only the arity
        /// differs. Its value array has 24 entries, still aligned by position with p_sql's
        /// parameters.
        /// </summary>
        public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24>(IDbConnection p_conexion, Funcion._Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, String> p_sql, Funcion.Config p_config = null)
        {
            Delegate v_delegado;
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Funcion.Config.Predeterminada;
            // Exact type match again: only IEnumerable<IDataRecord> takes the proxy-and-map path.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                v_delegado = Funcion.CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24);
                    // Builds 24 boxed values in declared order, paired by index with the parameter
                    // metadata read just above.
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24 });
                    var v_delegadoProxy = (Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado;
                    // The projection to DataRecord is lazy and runs only as the caller iterates.
                    IEnumerable<IDataRecord> v_resultado = v_delegadoProxy(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado)(Object)v_resultado;
                };
            }
            else
            {
                // For a non-record result type, the inner delegate is created to return TResultado
                // directly.
                v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, TResultado>), p_config);
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24);
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24 });
                    var v_delegadoTResultado = (Funcion._Func<IDbTransaction, String, TResultado>)v_delegado;
                    return v_delegadoTResultado(p_transaccion, v_sql);
                };
            }
        }
        /// <summary>
        /// This 25-argument overload follows the same two branches and per-call order as the
        /// overloads above.
        /// </summary>
        public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25>(IDbConnection p_conexion, Funcion._Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, String> p_sql, Funcion.Config p_config = null)
        {
            Delegate v_delegado;
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Funcion.Config.Predeterminada;
            // The branch decision is made once, when the function is created, not on each call.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                v_delegado = Funcion.CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25);
                    // Passes 25 boxed values, kept in the same order as p_sql's parameters so
                    // ResuelveParametros can pair them by index.
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25 });
                    var v_delegadoProxy = (Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado;
                    IEnumerable<IDataRecord> v_resultado = v_delegadoProxy(p_transaccion, v_sql).Select(p => p.DataRecord);
                    // The cast is safe only because of the exact type test at the top of this
                    // overload.
                    return (TResultado)(Object)v_resultado;
                };
            }
            else
            {
                // The same delegate Type is used later for the cast inside the lambda, so the two
                // must stay in step.
                v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, TResultado>), p_config);
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25);
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25 });
                    var v_delegadoTResultado = (Funcion._Func<IDbTransaction, String, TResultado>)v_delegado;
                    return v_delegadoTResultado(p_transaccion, v_sql);
                };
            }
        }
        /// <summary>
        /// This 26-argument overload is the largest arity in this group, with logic identical to
        /// the overloads above.
        /// </summary>
        public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26>(IDbConnection p_conexion, Funcion._Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, String> p_sql, Funcion.Config p_config = null)
        {
            Delegate v_delegado;
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");
            p_config = p_config ?? Funcion.Config.Predeterminada;
            // Types such as IList<IDataRecord> do not match this test and fall to the direct
            // TResultado path.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                v_delegado = Funcion.CrearSql<IEnumerable<Funcion.IProxyDataRecord>>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>), p_config);
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26);
                    // Passes 26 boxed values, so value-type arguments are boxed on every call.
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26 });
                    var v_delegadoProxy = (Funcion._Func<IDbTransaction, String, IEnumerable<Funcion.IProxyDataRecord>>)v_delegado;
                    // Maps each proxy to its DataRecord lazily during enumeration.
                    IEnumerable<IDataRecord> v_resultado = v_delegadoProxy(p_transaccion, v_sql).Select(p => p.DataRecord);
                    return (TResultado)(Object)v_resultado;
                };
            }
            else
            {
                v_delegado = Funcion.CrearSql<TResultado>(p_conexion, p_sql, typeof(Funcion._Func<IDbTransaction, String, TResultado>), p_config);
                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26) =>
                {
                    var v_parametrosSql = p_sql.Method.GetParameters();
                    var v_sql = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26);
                    // The resolved text replaces the text p_sql produced, and that resolved text
                    // is what gets executed.
                    v_sql = Funcion.ResuelveParametros(v_sql, v_parametrosSql, new Object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26 });
                    var v_delegadoTResultado = (Funcion._Func<IDbTransaction, String, TResultado>)v_delegado;
                    // Runs the captured inner delegate with the caller's transaction and the
                    // resolved SQL.
                    return v_delegadoTResultado(p_transaccion, v_sql);
                };
            }
        }
    }
}
