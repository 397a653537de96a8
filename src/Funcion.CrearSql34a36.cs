using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;

namespace Dalrazo.Rf.EntradaFabricacion
{
    /// <summary>
    /// Servicios relacionados con el uso rápido de funciones Oracle.
    /// </summary>
    public static partial class Funcion
    {
        /// <summary>
        /// Crea una función a partir de un SQL.
        /// </summary>
        /// <typeparam name="TResultado">Tipo devuelto por la función.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer parámetro de la función.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg11">Tipo del undécimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg12">Tipo del duodécimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg13">Tipo del decimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg14">Tipo del decimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg15">Tipo del decimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg16">Tipo del decimosexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg17">Tipo del decimoséptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg18">Tipo del decimoctavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg19">Tipo del decimonoveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg20">Tipo del vigésimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg21">Tipo del vigesimoprimero parámetro de la función.</typeparam>
        /// <typeparam name="TArg22">Tipo del vigesimosegundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg23">Tipo del vigesimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg24">Tipo del vigesimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg25">Tipo del vigesimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg26">Tipo del vigesimosexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg27">Tipo del vigesimoséptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg28">Tipo del vigesimooctavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg29">Tipo del vigesimonoveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg30">Tipo del trigésimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg31">Tipo del trigesimoprimero parámetro de la función.</typeparam>
        /// <typeparam name="TArg32">Tipo del trigesimosegundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg33">Tipo del trigesimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg34">Tipo del trigesimocuarto parámetro de la función.</typeparam>
        /// <param name="p_conexion">Conexión que se utilizará.</param>
        /// <param name="p_sql">SQL que ejecutará la función. Los parámetros se pasan entre llaves pero sin poner dos puntos delante, por ejemplo, "SELECT EMPLEADO_FP.NOMBRE({nombre}) AS NOMBRE FROM DUAL".</param>
        /// <param name="p_config">La configuración que se utilizará.</param>
        /// <returns>La función creadora.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="p_conexion"/> vale null.</exception>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, string> p_sql, Config p_config = null)
        {
            // Only the connection is checked up front. The exception is raised when the function
            // is created, not when it is later called.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            // A null configuration falls back to Config.Predeterminada. This is resolved once,
            // here at creation, so later calls of the returned function all use the configuration
            // chosen now.
            p_config = p_config ?? Config.Predeterminada;

            // The comparison is on the exact type. A TResultado such as List<IDataRecord> or
            // IEnumerable<object> does not take this branch and goes through the general path
            // below.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))  // Se le ha pasado un delegado que devolverá IEnumerable<IDataRecord>. Según Dapper, al ejecutar Query no se puede indicar el tipo del registro devuelto y siempre devuelve IEnumerable<dynamic>, así que usamos un delegado auxiliar.
            {
                // This runner is created once, when CrearSql is called, and every call of the
                // returned delegate reuses it. The type passed as the third argument is the shape
                // v_delegado is cast to further down.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(
                    p_conexion,
                    p_sql,  // El delegado se va a tratar como si fuese de tipo _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> y no de tipo _Func<IDbTransaction, string, IEnumerable<IDataRecord>>
                    typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>),
                    p_config
                    );

                // The returned function takes the transaction first, then the same arguments as
                // p_sql in the same order. Each call builds the SQL text again and runs it through
                // v_delegado.
                return delegate(
                    IDbTransaction p_transaccion,
                    TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34)
                {
                    // The placeholder names in braces refer to the parameter names of the method
                    // behind p_sql, so renaming a lambda parameter changes which placeholder it
                    // fills. This reflection lookup is repeated on every call, because it sits
                    // inside the returned delegate.
                    System.Reflection.ParameterInfo[] v_parametrosSql = p_sql.Method.GetParameters();
                    // p_sql is invoked with the real arguments on every call, so the SQL text can
                    // change from one call to the next. The text it returns still carries the
                    // brace placeholders from the summary, such as {nombre}, and these are handled
                    // in the next step.
                    string v_sqlResuelto = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34);
                    // The values are listed in the same order as p_sql's parameters, so index i of
                    // this array sits beside v_parametrosSql[i]. For example, p_arg5 is at index
                    // 4, next to the fifth parameter's name. Names and values travel as two
                    // parallel lists, so their positions must stay aligned. Value-type arguments
                    // are boxed here.
                    v_sqlResuelto = ResuelveParametros(v_sqlResuelto, v_parametrosSql, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34 });
                    // This cast must name the same delegate type that was passed as the type
                    // argument when v_delegado was created. It runs on every call of the returned
                    // function, not at creation, so a mismatch would only surface as an
                    // InvalidCastException the first time the function is used.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sqlResuelto);
                    // Going through object is required because C# has no direct conversion from
                    // IEnumerable<IDataRecord> to an open TResultado. It cannot fail here, because
                    // this branch is reached only when TResultado is exactly
                    // IEnumerable<IDataRecord>. Select is lazy, so each record is unwrapped only
                    // when the caller enumerates, and enumerating twice projects twice.
                    return (TResultado)(object)v_resultado.Select(p => p.DataRecord);  // Para devolver IEnumerable<IDataRecord>, hay que proyectar la lista.
                    };
            }
            else
            {
                // As in the other branch, this runner is created once and shared by every call.
                // Its type argument must stay the same as the cast in the return statement below.
                var v_delegado = CrearSql<TResultado>(
                    p_conexion,
                    p_sql,  // El delegado se puede tratar como si fuese de tipo _Func<IDbTransaction, string, TResultado>
                    typeof(_Func<IDbTransaction, string, TResultado>),
                    p_config
                    );

                // Same call shape as p_sql, with the transaction in front. The runner's result is
                // returned as is, with no projection.
                return delegate(
                    IDbTransaction p_transaccion,
                    TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34)
                {
                    System.Reflection.ParameterInfo[] v_parametrosSql = p_sql.Method.GetParameters();
                    string v_sqlResuelto = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34);
                    // Same ordering rule as in the other branch: the array position of each value
                    // must match its parameter's position in v_parametrosSql.
                    v_sqlResuelto = ResuelveParametros(v_sqlResuelto, v_parametrosSql, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34 });
                    // The cast must name the delegate type given when v_delegado was created. A
                    // mismatch would fail here, on each call, rather than at creation.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sqlResuelto);
            };
            }
        }

        /// <summary>
        /// Crea una función a partir de un SQL.
        /// </summary>
        /// <typeparam name="TResultado">Tipo devuelto por la función.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer parámetro de la función.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg11">Tipo del undécimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg12">Tipo del duodécimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg13">Tipo del decimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg14">Tipo del decimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg15">Tipo del decimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg16">Tipo del decimosexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg17">Tipo del decimoséptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg18">Tipo del decimoctavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg19">Tipo del decimonoveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg20">Tipo del vigésimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg21">Tipo del vigesimoprimero parámetro de la función.</typeparam>
        /// <typeparam name="TArg22">Tipo del vigesimosegundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg23">Tipo del vigesimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg24">Tipo del vigesimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg25">Tipo del vigesimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg26">Tipo del vigesimosexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg27">Tipo del vigesimoséptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg28">Tipo del vigesimooctavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg29">Tipo del vigesimonoveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg30">Tipo del trigésimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg31">Tipo del trigesimoprimero parámetro de la función.</typeparam>
        /// <typeparam name="TArg32">Tipo del trigesimosegundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg33">Tipo del trigesimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg34">Tipo del trigesimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg35">Tipo del trigesimoquinto parámetro de la función.</typeparam>
        /// <param name="p_conexion">Conexión que se utilizará.</param>
        /// <param name="p_sql">SQL que ejecutará la función. Los parámetros se pasan entre llaves pero sin poner dos puntos delante, por ejemplo, "SELECT EMPLEADO_FP.NOMBRE({nombre}) AS NOMBRE FROM DUAL".</param>
        /// <param name="p_config">La configuración que se utilizará.</param>
        /// <returns>La función creadora.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="p_conexion"/> vale null.</exception>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, string> p_sql, Config p_config = null)
        {
            // Same rules as the 34-argument overload: only the connection is checked, and the
            // check happens at creation.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            // A null configuration means Config.Predeterminada, fixed once for the life of the
            // returned function.
            p_config = p_config ?? Config.Predeterminada;

            // Exact type match only. Any other TResultado, including subtypes or other collections
            // of records, uses the general path.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))  // Se le ha pasado un delegado que devolverá IEnumerable<IDataRecord>. Según Dapper, al ejecutar Query no se puede indicar el tipo del registro devuelto y siempre devuelve IEnumerable<dynamic>, así que usamos un delegado auxiliar.
            {
                // Created once and reused by every call. The type argument must match the cast
                // applied to v_delegado inside the returned delegate.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(
                    p_conexion,
                    p_sql,  // El delegado se va a tratar como si fuese de tipo _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> y no de tipo _Func<IDbTransaction, string, IEnumerable<IDataRecord>>
                    typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>),
                    p_config
                    );

                return delegate(
                    IDbTransaction p_transaccion,
                    TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35)
                {
                    // Placeholder names come from the parameters of the method behind p_sql. The
                    // lookup is repeated on every call.
                    System.Reflection.ParameterInfo[] v_parametrosSql = p_sql.Method.GetParameters();
                    string v_sqlResuelto = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35);
                    // The array holds 35 values, from p_arg1 at index 0 to p_arg35 at index 34,
                    // matching the 35 entries of v_parametrosSql position by position.
                    v_sqlResuelto = ResuelveParametros(v_sqlResuelto, v_parametrosSql, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35 });
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sqlResuelto);
                    // The double cast is valid only because this branch requires TResultado to be
                    // exactly IEnumerable<IDataRecord>. The projection is lazy and runs when the
                    // caller enumerates.
                    return (TResultado)(object)v_resultado.Select(p => p.DataRecord);  // Para devolver IEnumerable<IDataRecord>, hay que proyectar la lista.
                    };
            }
            else
            {
                // Created once at this point. The type argument must stay identical to the cast in
                // the return statement below.
                var v_delegado = CrearSql<TResultado>(
                    p_conexion,
                    p_sql,  // El delegado se puede tratar como si fuese de tipo _Func<IDbTransaction, string, TResultado>
                    typeof(_Func<IDbTransaction, string, TResultado>),
                    p_config
                    );

                return delegate(
                    IDbTransaction p_transaccion,
                    TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35)
                {
                    System.Reflection.ParameterInfo[] v_parametrosSql = p_sql.Method.GetParameters();
                    string v_sqlResuelto = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35);
                    // Same alignment rule: value i is paired with parameter i of p_sql.
                    v_sqlResuelto = ResuelveParametros(v_sqlResuelto, v_parametrosSql, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35 });
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sqlResuelto);
                    };
            }
        }

        /// <summary>
        /// Crea una función a partir de un SQL.
        /// </summary>
        /// <typeparam name="TResultado">Tipo devuelto por la función.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer parámetro de la función.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg7">Tipo del séptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg10">Tipo del décimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg11">Tipo del undécimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg12">Tipo del duodécimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg13">Tipo del decimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg14">Tipo del decimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg15">Tipo del decimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg16">Tipo del decimosexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg17">Tipo del decimoséptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg18">Tipo del decimoctavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg19">Tipo del decimonoveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg20">Tipo del vigésimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg21">Tipo del vigesimoprimero parámetro de la función.</typeparam>
        /// <typeparam name="TArg22">Tipo del vigesimosegundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg23">Tipo del vigesimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg24">Tipo del vigesimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg25">Tipo del vigesimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg26">Tipo del vigesimosexto parámetro de la función.</typeparam>
        /// <typeparam name="TArg27">Tipo del vigesimoséptimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg28">Tipo del vigesimooctavo parámetro de la función.</typeparam>
        /// <typeparam name="TArg29">Tipo del vigesimonoveno parámetro de la función.</typeparam>
        /// <typeparam name="TArg30">Tipo del trigésimo parámetro de la función.</typeparam>
        /// <typeparam name="TArg31">Tipo del trigesimoprimero parámetro de la función.</typeparam>
        /// <typeparam name="TArg32">Tipo del trigesimosegundo parámetro de la función.</typeparam>
        /// <typeparam name="TArg33">Tipo del trigesimotercer parámetro de la función.</typeparam>
        /// <typeparam name="TArg34">Tipo del trigesimocuarto parámetro de la función.</typeparam>
        /// <typeparam name="TArg35">Tipo del trigesimoquinto parámetro de la función.</typeparam>
        /// <typeparam name="TArg36">Tipo del trigesimosexto parámetro de la función.</typeparam>
        /// <param name="p_conexion">Conexión que se utilizará.</param>
        /// <param name="p_sql">SQL que ejecutará la función. Los parámetros se pasan entre llaves pero sin poner dos puntos delante, por ejemplo, "SELECT EMPLEADO_FP.NOMBRE({nombre}) AS NOMBRE FROM DUAL".</param>
        /// <param name="p_config">La configuración que se utilizará.</param>
        /// <returns>La función creadora.</returns>
        /// <exception cref="ArgumentNullException"><paramref name="p_conexion"/> vale null.</exception>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, string> p_sql, Config p_config = null)
        {
            // Only the connection is validated, at creation time.
            if (p_conexion == null) throw new ArgumentNullException("p_conexion");

            // Null falls back to Config.Predeterminada, chosen once for all later calls.
            p_config = p_config ?? Config.Predeterminada;

            // Exact type comparison, so only IEnumerable<IDataRecord> itself takes the unwrapping
            // path.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))  // Se le ha pasado un delegado que devolverá IEnumerable<IDataRecord>. Según Dapper, al ejecutar Query no se puede indicar el tipo del registro devuelto y siempre devuelve IEnumerable<dynamic>, así que usamos un delegado auxiliar.
            {
                // Created once and shared by all calls. The type argument must match the cast
                // inside the returned delegate.
                var v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(
                    p_conexion,
                    p_sql,  // El delegado se va a tratar como si fuese de tipo _Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>> y no de tipo _Func<IDbTransaction, string, IEnumerable<IDataRecord>>
                    typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>),
                    p_config
                    );

                return delegate(
                    IDbTransaction p_transaccion,
                    TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36)
                {
                    // The brace placeholders must use the parameter names of the method behind
                    // p_sql. The lookup runs again on each call.
                    System.Reflection.ParameterInfo[] v_parametrosSql = p_sql.Method.GetParameters();
                    string v_sqlResuelto = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36);
                    // The array holds 36 values, from p_arg1 at index 0 to p_arg36 at index 35,
                    // aligned with the 36 entries of v_parametrosSql.
                    v_sqlResuelto = ResuelveParametros(v_sqlResuelto, v_parametrosSql, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36 });
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, v_sqlResuelto);
                    // The cast through object holds only because TResultado is exactly
                    // IEnumerable<IDataRecord> in this branch. Records are unwrapped lazily, on
                    // enumeration.
                    return (TResultado)(object)v_resultado.Select(p => p.DataRecord);  // Para devolver IEnumerable<IDataRecord>, hay que proyectar la lista.
                    };
            }
            else
            {
                // Created once. Its type argument and the cast in the return statement below must
                // name the same delegate type.
                var v_delegado = CrearSql<TResultado>(
                    p_conexion,
                    p_sql,  // El delegado se puede tratar como si fuese de tipo _Func<IDbTransaction, string, TResultado>
                    typeof(_Func<IDbTransaction, string, TResultado>),
                    p_config
                    );

                return delegate(
                    IDbTransaction p_transaccion,
                    TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36)
                {
                    System.Reflection.ParameterInfo[] v_parametrosSql = p_sql.Method.GetParameters();
                    string v_sqlResuelto = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36);
                    // Names and values are passed side by side, so the argument order here must
                    // follow p_sql's parameter order.
                    v_sqlResuelto = ResuelveParametros(v_sqlResuelto, v_parametrosSql, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36 });
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, v_sqlResuelto);
                };
            }
        }
    }
}
