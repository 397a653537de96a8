/*
 * Builds, for callers with eight to thirteen arguments, a function that takes a transaction plus
 * those arguments. On each call the function asks p_sql for the SQL text, passes that text with
 * p_sql's parameter descriptions and the argument values to ResuelveParametros, and runs the
 * result through a two-argument delegate. That delegate is made once, at creation, by the CrearSql
 * overload that receives a delegate Type. Every overload repeats the same steps and differs only
 * in argument count. When the requested result type is exactly IEnumerable<IDataRecord>, the inner
 * delegate yields IProxyDataRecord items, and each item is unwrapped to its DataRecord. Connection
 * and configuration are fixed at creation, while the transaction and arguments arrive with every
 * call.
 */
using System.Linq;

namespace Dalrazo.Rf.EntradaFabricacion
{
    /// <summary>
    /// Ofrece mecanismos para definir funciones.
    /// </summary>

    public static partial class Funcion
    {
        /// <summary>
        /// Crear la implementación de una función que retornará instancias de <see cref="System.Data.IDataRecord"/>
        /// o cualquier otro tipo, ejecutando una acción SQL retornada por otra función sobre una conexión indicada.
        /// </summary>
        /// <typeparam name="TResultado">Cualquier tipo. Si es un <see cref="System.Collections.Generic.IEnumerable{System.Data.IDataRecord}"/>, los
        /// registros se obtendrán a través de <see cref="IProxyDataRecord"/>.</typeparam>
        /// <param name="p_conexion">Una conexión ya creada.</param>
        /// <param name="p_sql">Una función que reciba los argumentos indicados y retorne una cadena de texto.</param>
        /// <param name="p_config">La configuración de la transacción.
        /// Si no se indica se utiliza el perfil Predeterminada.
        /// </param>
        /// <remarks>
        /// La función ejecutará la cadena de texto retornada por <c>p_sql</c> haciendo uso de los parámetros indicados.
        /// </remarks>
        
        public static _Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TResultado>
            CrearSql<TResultado,
                TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8>
            (System.Data.IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8,
                    string>
                    p_sql,
                Config p_config = null)
        {
            // The connection is checked when the function is built, so a null connection fails
            // here with ArgumentNullException rather than at the first call of the returned
            // function.
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");

            // A null configuration falls back to Config.Predeterminada. The resulting value is
            // handed to the inner factory once and then stays fixed for every call of the returned
            // function.
            p_config = p_config ?? Config.Predeterminada;

            // Holds the inner delegate that is built once below and captured by the returned
            // lambda. Its declared type is only System.Delegate, so each call has to cast it back
            // to the shape that was requested from the factory.
            System.Delegate v_delegado;

            // Only an exact type match selects the record path. With TResultado =
            // IEnumerable<IDataRecord>, items come through IProxyDataRecord. With
            // List<IDataRecord>, int or any other type, the else branch runs and the value is
            // returned as the inner delegate produces it.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            {
                // Requests a delegate that takes a transaction and the final SQL text and yields
                // IProxyDataRecord items. The Type argument names that shape, and it must match
                // the cast made inside the lambda, or that cast throws InvalidCastException on
                // every call.
                v_delegado =
                    CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>
                    (p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);

                // The returned function takes the transaction first, followed by the eight
                // arguments in the same order that p_sql declares them.
                return (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3,
                    TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8) =>
                {
                    // Parameter metadata is read from the method behind p_sql on every call. The
                    // array is positional, so index 0 describes p_arg1 and index 7 describes
                    // p_arg8.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                    // p_sql runs with the caller's arguments before any parameter handling, so the
                    // text it returns may vary with their values.
                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8);

                    // The values array must keep the same order as v_parametros. For a call with 5
                    // and "x" as the first two arguments, index 0 pairs the first declared
                    // parameter with 5, index 1 pairs the second with "x", and so on through index
                    // 7. The text returned here replaces the text from p_sql.
                    v_sql = ResuelveParametros(
                        v_sql,
                        v_parametros,
                        new object[] {p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8});

                    // This cast succeeds because v_delegado was requested with exactly this
                    // delegate type a few lines above.
                    var v_funcion = (_Func<System.Data.IDbTransaction, string, 
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;

                    // The inner delegate runs immediately, but Select is deferred. Each DataRecord
                    // is read from its proxy only as the caller enumerates, and enumerating the
                    // result twice enumerates the inner sequence twice.
                    System.Collections.Generic.IEnumerable<System.Data.IDataRecord> v_resultado =
                        v_funcion(p_transaccion, v_sql).Select(p => p.DataRecord);

                    // The compiler cannot convert IEnumerable<IDataRecord> directly to a type
                    // parameter, so the value goes through object. The typeof check above
                    // guarantees that TResultado is that exact type, so this cast cannot fail.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                // For any other result type, the inner delegate is asked to return TResultado
                // directly, with no proxy step.
                v_delegado =
                    CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string, TResultado>), p_config);

                return
                    (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8) =>
                    {
                        // The metadata is read again on each call, just as on the record path.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8);

                        // Names and values are paired by position here too, from index 0 for
                        // p_arg1 through index 7 for p_arg8.
                        v_sql = ResuelveParametros(
                            v_sql,
                            v_parametros,
                            new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8 });

                        var v_funcion = (_Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;

                        // Whatever the inner delegate returns, including null, is passed back to
                        // the caller unchanged.
                        return v_funcion(p_transaccion, v_sql);
                    };
            }
        }
        
        /// <summary>
        /// Nine-argument form of the same factory. The connection check, the configuration default,
        /// the exact-type choice between the proxy path and the direct path, and the per-call SQL
        /// building all match the eight-argument overload, with p_arg9 added at the end of the
        /// values array.
        /// </summary>
        public static _Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TResultado>
            CrearSql<TResultado,
                TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9>
            (System.Data.IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9,
                    string>
                    p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            System.Delegate v_delegado;

            // Again, only an exact match counts: a derived or differently shaped sequence type
            // takes the direct path.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            {
                v_delegado =
                    CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>
                    (p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);

                return (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3,
                    TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9) =>
                {
                    // With nine arguments, v_parametros has nine entries, matched to p_arg1
                    // through p_arg9 at indexes 0 to 8.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9);

                    v_sql = ResuelveParametros(
                        v_sql,
                        v_parametros,
                        new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9 });

                    var v_funcion = (_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;

                    // As before, the inner query runs now, but unwrapping each proxy waits until
                    // the result is enumerated.
                    System.Collections.Generic.IEnumerable<System.Data.IDataRecord> v_resultado =
                        v_funcion(p_transaccion, v_sql).Select(p => p.DataRecord);

                    // The typeof check guarantees that this round trip through object yields a
                    // TResultado.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                v_delegado =
                    CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string, TResultado>), p_config);

                return
                    (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9) =>
                    {
                        // The direct path builds its text the same way as the record path.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9);

                        v_sql = ResuelveParametros(
                            v_sql,
                            v_parametros,
                            new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9 });

                        var v_funcion = (_Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;

                        // The inner result is returned as is, with no projection.
                        return v_funcion(p_transaccion, v_sql);
                    };
            }
        }
        
        /// <summary>
        /// Ten-argument form of the same factory. The steps match the smaller overloads, and the
        /// values array grows to ten entries ending with p_arg10.
        /// </summary>
        public static _Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TResultado>
            CrearSql<TResultado,
                TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10>
            (System.Data.IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10,
                    string>
                    p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            System.Delegate v_delegado;

            // The exact match decides once, at creation, which of the two lambdas the caller
            // receives.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            {
                v_delegado =
                    CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>
                    (p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);

                return (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3,
                    TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10) =>
                {
                    // Ten entries, paired with p_arg1 through p_arg10 by index 0 to 9.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10);

                    // A values array in a different order than v_parametros would pair each name
                    // with the wrong value.
                    v_sql = ResuelveParametros(
                        v_sql,
                        v_parametros,
                        new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10 });

                    var v_funcion = (_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;

                    // Deferred projection: each DataRecord is taken from its proxy only during
                    // enumeration.
                    System.Collections.Generic.IEnumerable<System.Data.IDataRecord> v_resultado =
                        v_funcion(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                v_delegado =
                    CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string, TResultado>), p_config);

                return
                    (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10) =>
                    {
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10);

                        // Same positional pairing on the direct path, with ten values.
                        v_sql = ResuelveParametros(
                            v_sql,
                            v_parametros,
                            new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10 });

                        var v_funcion = (_Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;

                        // The value from the inner delegate passes through unchanged.
                        return v_funcion(p_transaccion, v_sql);
                    };
            }
        }
        
        /// <summary>
        /// Eleven-argument form of the same factory. The checks, the default and the branch choice
        /// are identical, with p_arg11 appended as the last value.
        /// </summary>
        public static _Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TResultado>
            CrearSql<TResultado,
                TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11>
            (System.Data.IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11,
                    string>
                    p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            System.Delegate v_delegado;

            // The proxy path is taken only when TResultado is exactly IEnumerable<IDataRecord>.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            {
                v_delegado =
                    CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>
                    (p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);

                return (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3,
                    TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11) =>
                {
                    // Eleven entries, matched to p_arg1 through p_arg11 at indexes 0 to 10.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11);

                    v_sql = ResuelveParametros(
                        v_sql,
                        v_parametros,
                        new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11 });

                    var v_funcion = (_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;

                    // The inner call happens here, while reading DataRecord from each proxy waits
                    // for enumeration.
                    System.Collections.Generic.IEnumerable<System.Data.IDataRecord> v_resultado =
                        v_funcion(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                v_delegado =
                    CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string, TResultado>), p_config);

                return
                    (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11) =>
                    {
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // p_sql sees all eleven arguments before ResuelveParametros runs.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11);

                        v_sql = ResuelveParametros(
                            v_sql,
                            v_parametros,
                            new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11 });

                        var v_funcion = (_Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;

                        // Direct result, returned unchanged.
                        return v_funcion(p_transaccion, v_sql);
                    };
            }
        }
        
        /// <summary>
        /// Twelve-argument form of the same factory, following the same steps as the smaller
        /// overloads, with twelve values passed to ResuelveParametros.
        /// </summary>
        public static _Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TResultado>
            CrearSql<TResultado,
                TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12>
            (System.Data.IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12,
                    string>
                    p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            System.Delegate v_delegado;

            // Type equality, not assignability, chooses the path.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            {
                v_delegado =
                    CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>
                    (p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);

                return (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3,
                    TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12) =>
                {
                    // Twelve entries, paired with p_arg1 through p_arg12 by index 0 to 11.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12);

                    v_sql = ResuelveParametros(
                        v_sql,
                        v_parametros,
                        new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12 });

                    var v_funcion = (_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;

                    // Projection to DataRecord is deferred until enumeration, as in the other
                    // overloads.
                    System.Collections.Generic.IEnumerable<System.Data.IDataRecord> v_resultado =
                        v_funcion(p_transaccion, v_sql).Select(p => p.DataRecord);

                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                v_delegado =
                    CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string, TResultado>), p_config);

                return
                    (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12) =>
                    {
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12);

                        // Positional pairing of the twelve parameters with their values, in
                        // declaration order.
                        v_sql = ResuelveParametros(
                            v_sql,
                            v_parametros,
                            new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12 });

                        var v_funcion = (_Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;

                        // The result is returned as the inner delegate produced it.
                        return v_funcion(p_transaccion, v_sql);
                    };
            }
        }
        
        /// <summary>
        /// Thirteen-argument form, the largest of this group, with the same checks, default and
        /// branch choice as the smaller overloads, and thirteen values ending with p_arg13.
        /// </summary>
        public static _Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TResultado>
            CrearSql<TResultado,
                TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13>
            (System.Data.IDbConnection p_conexion,
                _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13,
                    string>
                    p_sql,
                Config p_config = null)
        {
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");

            p_config = p_config ?? Config.Predeterminada;

            System.Delegate v_delegado;

            // Exact match only, as in every overload in this group.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            {
                v_delegado =
                    CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>
                    (p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);

                return (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3,
                    TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13) =>
                {
                    // Thirteen entries, matched to p_arg1 through p_arg13 at indexes 0 to 12.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                    string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13);

                    v_sql = ResuelveParametros(
                        v_sql,
                        v_parametros,
                        new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13 });

                    var v_funcion = (_Func<System.Data.IDbTransaction, string,
                        System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;

                    // The inner delegate runs now, while unwrapping each proxy waits for
                    // enumeration.
                    System.Collections.Generic.IEnumerable<System.Data.IDataRecord> v_resultado =
                        v_funcion(p_transaccion, v_sql).Select(p => p.DataRecord);

                    // This cast cannot fail, because the typeof check fixed TResultado to
                    // IEnumerable<IDataRecord>.
                    return (TResultado)(object)v_resultado;
                };
            }
            else
            {
                v_delegado =
                    CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<System.Data.IDbTransaction, string, TResultado>), p_config);

                return
                    (System.Data.IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13) =>
                    {
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13);

                        // The thirteen values keep declaration order, so each one lines up with
                        // its entry in v_parametros.
                        v_sql = ResuelveParametros(
                            v_sql,
                            v_parametros,
                            new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13 });

                        var v_funcion = (_Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;

                        // The direct result is returned unchanged to the caller.
                        return v_funcion(p_transaccion, v_sql);
                    };
            }
        }
    }
}
