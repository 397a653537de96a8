namespace Dalrazo.Rf.EntradaFabricacion
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;

    using Oracle.ManagedDataAccess.Client;

    public static partial class Funcion
    {
        #region Funciones.
        #region CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, string> p_sql, Config p_config = null)
        /// <devdoc>
        /// Devuelve un delegado que<br/>
        /// encapsula la ejecución de la<br/>
        /// función de base de datos indicada.<br/>
        /// </devdoc>
        /// <typeparam name="TResultado">Tipo del resultado esperado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento a pasar.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento a pasar.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento a pasar.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento a pasar.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg11">Tipo del décimo primero argumento a pasar.</typeparam>
        /// <typeparam name="TArg12">Tipo del décimo segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg13">Tipo del décimo tercero argumento a pasar.</typeparam>
        /// <typeparam name="TArg14">Tipo del décimo cuarto argumento a pasar.</typeparam>
        /// <param name="p_sql">Expresa la consulta a ejecutar.</param>
        #endregion
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, string> p_sql, Config p_config = null)
        {
            // Only the connection is checked here. p_config may be null and falls back to the
            // default on the next line.
            if (p_conexion == null)
                throw new ArgumentNullException(nameof(p_conexion));

            // A null p_config means Config.Predeterminada. The resolved value is what both
            // branches pass on.
            p_config = p_config ?? Config.Predeterminada;
            // This is typed as Delegate because the two branches build delegates of different
            // types. Each lambda casts it back to the type it was built with.
            Delegate v_delegado;

            // Only the exact type IEnumerable<IDataRecord> takes this branch. A List<IDataRecord>
            // or an array of records goes to the general branch instead. The check depends only on
            // TResultado, so it gives the same answer for a given instantiation and is made once,
            // when the delegate is built.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The inner delegate is built once, when this method runs, and is captured by the
                // lambda below. The lambda only reuses it. The delegate type passed here must be
                // the one the lambda casts v_delegado to, or that cast throws when the returned
                // delegate is called.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14) =>
                    {
                        // Reflection runs on every call. It gives the parameters of p_sql's own
                        // method in declaration order, so entry N pairs with argument N passed to
                        // ResuelveParametros below.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // The SQL text is built from the same arguments first. Only then are the
                        // parameters resolved against that text, so this step must stay before the
                        // next one.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14);
                        // The arguments must be passed in the same order as p_sql declares them.
                        // Reordering them pairs each value with the wrong parameter.
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14);

                        // This must name the same type given to CrearSql in this branch.
                        _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> v_sp = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;

                        // Select is lazy, so each proxy is turned into its DataRecord only as the
                        // caller enumerates the result. Nothing is unwrapped at this point.
                        IEnumerable<IDataRecord> v_resultado = v_sp(p_transaccion, v_sql).Select(p => p.DataRecord);
                        // The compiler cannot convert IEnumerable<IDataRecord> to an open
                        // TResultado directly, so the value is boxed to object first. The check
                        // above guarantees that TResultado is exactly this type here, so the
                        // runtime cast cannot fail.
                        return (TResultado)(object)v_resultado;
                    };
            }
            else
            {
                // This is the general case. The inner delegate already returns TResultado, so its
                // result is handed back without conversion. Its delegate type must match the cast
                // made in the lambda.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14) =>
                    {
                        // The same per-call reflection as in the other branch. Entry N pairs with
                        // argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // The text is built before its parameters are resolved.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14);
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14);

                        // This cast succeeds only while it names the same type given to CrearSql
                        // above.
                        _Func<IDbTransaction, string, TResultado> v_sp = (_Func<IDbTransaction, string, TResultado>)v_delegado;
                        // The transaction is passed through unchanged. Whatever the inner delegate
                        // does with null applies here as well.
                        return v_sp(p_transaccion, v_sql);
                    };
            }
        }

        #region CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, string> p_sql, Config p_config = null)
        /// <devdoc>
        /// Devuelve un delegado que<br/>
        /// encapsula la ejecución de la<br/>
        /// función de base de datos indicada.<br/>
        /// </devdoc>
        /// <typeparam name="TResultado">Tipo del resultado esperado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento a pasar.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento a pasar.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento a pasar.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento a pasar.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg11">Tipo del décimo primero argumento a pasar.</typeparam>
        /// <typeparam name="TArg12">Tipo del décimo segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg13">Tipo del décimo tercero argumento a pasar.</typeparam>
        /// <typeparam name="TArg14">Tipo del décimo cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg15">Tipo del décimo quinto argumento a pasar.</typeparam>
        /// <param name="p_sql">Expresa la consulta a ejecutar.</param>
        #endregion
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TResultado>
        CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, string> p_sql, Config p_config = null)
        {
            // This mirrors the 14-argument overload with one more argument. Only the connection is
            // checked.
            if (p_conexion == null)
                throw new ArgumentNullException(nameof(p_conexion));

            // A null p_config falls back to Config.Predeterminada.
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;

            // This is an exact type match, fixed per instantiation. Derived collection types use
            // the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The delegate is built once and captured. Its type must match the cast in the
                // lambda.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15) =>
                    {
                        // Parameters come back in declaration order, so entry N pairs with
                        // argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // The text must be built before parameters are resolved.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15);
                        // The argument order must follow p_sql's declaration, all 15 of them.
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15);

                        _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> v_sp = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;

                        // Proxies are unwrapped lazily, as the result is enumerated.
                        IEnumerable<IDataRecord> v_resultado = v_sp(p_transaccion, v_sql).Select(p => p.DataRecord);
                        // The value is boxed to object because TResultado is open. The branch
                        // check makes the cast valid.
                        return (TResultado)(object)v_resultado;
                    };
            }
            else
            {
                // This is the general case. Its delegate type must match the cast made in the
                // lambda.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15);
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15);

                        _Func<IDbTransaction, string, TResultado> v_sp = (_Func<IDbTransaction, string, TResultado>)v_delegado;
                        // The result of the inner delegate is returned as is.
                        return v_sp(p_transaccion, v_sql);
                    };
            }
        }

        #region CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, string> p_sql, Config p_config = null)
        /// <devdoc>
        /// Devuelve un delegado que<br/>
        /// encapsula la ejecución de la<br/>
        /// función de base de datos indicada.<br/>
        /// </devdoc>
        /// <typeparam name="TResultado">Tipo del resultado esperado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento a pasar.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento a pasar.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento a pasar.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento a pasar.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg11">Tipo del décimo primero argumento a pasar.</typeparam>
        /// <typeparam name="TArg12">Tipo del décimo segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg13">Tipo del décimo tercero argumento a pasar.</typeparam>
        /// <typeparam name="TArg14">Tipo del décimo cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg15">Tipo del décimo quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg16">Tipo del décimo sexto argumento a pasar.</typeparam>
        /// <param name="p_sql">Expresa la consulta a ejecutar.</param>
        #endregion
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TResultado>
        CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, string> p_sql, Config p_config = null)
        {
            // This mirrors the 14-argument overload with 16 arguments.
            if (p_conexion == null)
                throw new ArgumentNullException(nameof(p_conexion));

            // A null p_config falls back to Config.Predeterminada.
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;

            // This is an exact type match, so subtypes take the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The delegate is built once and captured. Its type must match the lambda's cast.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // The text is built before parameters are resolved.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16);
                        // The argument order must follow p_sql's declaration, all 16 of them.
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16);

                        _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> v_sp = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;

                        // Proxies are unwrapped lazily, as the result is enumerated.
                        IEnumerable<IDataRecord> v_resultado = v_sp(p_transaccion, v_sql).Select(p => p.DataRecord);
                        // The value is boxed to object for the open generic cast, which the branch
                        // check guarantees.
                        return (TResultado)(object)v_resultado;
                    };
            }
            else
            {
                // This is the general case. Its delegate type must match the lambda's cast.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16);
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16);

                        _Func<IDbTransaction, string, TResultado> v_sp = (_Func<IDbTransaction, string, TResultado>)v_delegado;
                        return v_sp(p_transaccion, v_sql);
                    };
            }
        }

        #region CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, string> p_sql, Config p_config = null)
        /// <devdoc>
        /// Devuelve un delegado que<br/>
        /// encapsula la ejecución de la<br/>
        /// función de base de datos indicada.<br/>
        /// </devdoc>
        /// <typeparam name="TResultado">Tipo del resultado esperado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento a pasar.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento a pasar.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento a pasar.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento a pasar.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg11">Tipo del décimo primero argumento a pasar.</typeparam>
        /// <typeparam name="TArg12">Tipo del décimo segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg13">Tipo del décimo tercero argumento a pasar.</typeparam>
        /// <typeparam name="TArg14">Tipo del décimo cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg15">Tipo del décimo quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg16">Tipo del décimo sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg17">Tipo del décimo séptimo argumento a pasar.</typeparam>
        /// <param name="p_sql">Expresa la consulta a ejecutar.</param>
        #endregion
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TResultado>
        CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, string> p_sql, Config p_config = null)
        {
            // This mirrors the 14-argument overload with 17 arguments.
            if (p_conexion == null)
                throw new ArgumentNullException(nameof(p_conexion));

            // A null p_config falls back to Config.Predeterminada.
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;

            // This is an exact type match, so subtypes take the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The delegate is built once and captured. Its type must match the lambda's cast.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // The text is built before parameters are resolved.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17);
                        // The argument order must follow p_sql's declaration, all 17 of them.
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17);

                        _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> v_sp = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;

                        // Proxies are unwrapped lazily, as the result is enumerated.
                        IEnumerable<IDataRecord> v_resultado = v_sp(p_transaccion, v_sql).Select(p => p.DataRecord);
                        // The value is boxed to object for the open generic cast, which the branch
                        // check guarantees.
                        return (TResultado)(object)v_resultado;
                    };
            }
            else
            {
                // This is the general case. Its delegate type must match the lambda's cast.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17);
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17);

                        _Func<IDbTransaction, string, TResultado> v_sp = (_Func<IDbTransaction, string, TResultado>)v_delegado;
                        return v_sp(p_transaccion, v_sql);
                    };
            }
        }

        #region CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, string> p_sql, Config p_config = null)
        /// <devdoc>
        /// Devuelve un delegado que<br/>
        /// encapsula la ejecución de la<br/>
        /// función de base de datos indicada.<br/>
        /// </devdoc>
        /// <typeparam name="TResultado">Tipo del resultado esperado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento a pasar.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento a pasar.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento a pasar.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento a pasar.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg11">Tipo del décimo primero argumento a pasar.</typeparam>
        /// <typeparam name="TArg12">Tipo del décimo segundo argumento a pasar.</typeparam>
        /// <typeparam name="TArg13">Tipo del décimo tercero argumento a pasar.</typeparam>
        /// <typeparam name="TArg14">Tipo del décimo cuarto argumento a pasar.</typeparam>
        /// <typeparam name="TArg15">Tipo del décimo quinto argumento a pasar.</typeparam>
        /// <typeparam name="TArg16">Tipo del décimo sexto argumento a pasar.</typeparam>
        /// <typeparam name="TArg17">Tipo del décimo séptimo argumento a pasar.</typeparam>
        /// <typeparam name="TArg18">Tipo del décimo octavo argumento a pasar.</typeparam>
        /// <param name="p_sql">Expresa la consulta a ejecutar.</param>
        #endregion
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TResultado>
        CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, string> p_sql, Config p_config = null)
        {
            // This mirrors the 14-argument overload with 18 arguments, the most in this file.
            if (p_conexion == null)
                throw new ArgumentNullException(nameof(p_conexion));

            // A null p_config falls back to Config.Predeterminada.
            p_config = p_config ?? Config.Predeterminada;
            Delegate v_delegado;

            // This is an exact type match, so subtypes take the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // The delegate is built once and captured. Its type must match the lambda's cast.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        // The text is built before parameters are resolved.
                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18);
                        // The argument order must follow p_sql's declaration, all 18 of them.
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18);

                        _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> v_sp = (_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado;

                        // Proxies are unwrapped lazily, as the result is enumerated.
                        IEnumerable<IDataRecord> v_resultado = v_sp(p_transaccion, v_sql).Select(p => p.DataRecord);
                        // The value is boxed to object for the open generic cast, which the branch
                        // check guarantees.
                        return (TResultado)(object)v_resultado;
                    };
            }
            else
            {
                // This is the general case. Its delegate type must match the lambda's cast.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return
                    (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18) =>
                    {
                        // Entry N pairs with argument N.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();

                        string v_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18);
                        v_sql = ResuelveParametros(v_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18);

                        _Func<IDbTransaction, string, TResultado> v_sp = (_Func<IDbTransaction, string, TResultado>)v_delegado;
                        return v_sp(p_transaccion, v_sql);
                    };
            }
        }
        #endregion
    }
}
