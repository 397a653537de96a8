using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;

namespace Dalrazo.Rf.EntradaFabricacion
{
    /// <summary>
    /// Funciones para obtener registros del sistema a composicion.
    /// </summary>
    public static partial class Funcion
    {
        /// <summary>
        /// Crea una función delegado utilizando la conexion y la sentencia indicadas.
        /// </summary>
        /// <typeparam name="TResultado">Tipo del resultado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento.</typeparam>
        /// <typeparam name="TArg7">Tipo del septimo argumento.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento.</typeparam>
        /// <typeparam name="TArg10">Tipo del decimo argumento.</typeparam>
        /// <typeparam name="TArg11">Tipo del decimoprimero argumento.</typeparam>
        /// <typeparam name="TArg12">Tipo del decimosegundo argumento.</typeparam>
        /// <typeparam name="TArg13">Tipo del decimotercer argumento.</typeparam>
        /// <typeparam name="TArg14">Tipo del decimocuarto argumento.</typeparam>
        /// <typeparam name="TArg15">Tipo del decimoquinto argumento.</typeparam>
        /// <typeparam name="TArg16">Tipo del decimoexto argumento.</typeparam>
        /// <typeparam name="TArg17">Tipo del decimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg18">Tipo del decimoctavo argumento.</typeparam>
        /// <typeparam name="TArg19">Tipo del decimonoveno argumento.</typeparam>
        /// <typeparam name="TArg20">Tipo del vigesimo argumento.</typeparam>
        /// <typeparam name="TArg21">Tipo del vigesimoprimero argumento.</typeparam>
        /// <typeparam name="TArg22">Tipo del vigesimosegundo argumento.</typeparam>
        /// <typeparam name="TArg23">Tipo del vigesimotercer argumento.</typeparam>
        /// <typeparam name="TArg24">Tipo del vigesimocuarto argumento.</typeparam>
        /// <typeparam name="TArg25">Tipo del vigesimoquinto argumento.</typeparam>
        /// <typeparam name="TArg26">Tipo del vigesimosexto argumento.</typeparam>
        /// <typeparam name="TArg27">Tipo del vigesimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg28">Tipo del vigesimoctavo argumento.</typeparam>
        /// <typeparam name="TArg29">Tipo del vigesimonoveno argumento.</typeparam>
        /// <typeparam name="TArg30">Tipo del trigesimo argumento.</typeparam>
        /// <typeparam name="TArg31">Tipo del trigesimoprimero argumento.</typeparam>
        /// <typeparam name="TArg32">Tipo del trigesimosegundo argumento.</typeparam>
        /// <typeparam name="TArg33">Tipo del trigesimotercero argumento.</typeparam>
        /// <typeparam name="TArg34">Tipo del trigesimocuarto argumento.</typeparam>
        /// <typeparam name="TArg35">Tipo del trigesimoquinto argumento.</typeparam>
        /// <typeparam name="TArg36">Tipo del trigesimosexto argumento.</typeparam>
        /// <typeparam name="TArg37">Tipo del trigesimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg38">Tipo del trigesimoctavo argumento.</typeparam>
        /// <typeparam name="TArg39">Tipo del trigesimonoveno argumento.</typeparam>
        /// <typeparam name="TArg40">Tipo del cuadragesimo argumento.</typeparam>
        /// <typeparam name="TArg41">Tipo del cuadragesimoprimero argumento.</typeparam>
        /// <typeparam name="TArg42">Tipo del cuadragesimosegundo argumento.</typeparam>
        /// <typeparam name="TArg43">Tipo del cuadragesimotercer argumento.</typeparam>
        /// <typeparam name="TArg44">Tipo del cuadragesimocuarto argumento.</typeparam>
        /// <typeparam name="TArg45">Tipo del cuadragesimoquinto argumento.</typeparam>
        /// <typeparam name="TArg46">Tipo del cuadragesimosexto argumento.</typeparam>
        /// <typeparam name="TArg47">Tipo del cuadragesimoseptimo argumento.</typeparam>
        /// <param name="p_conexion">Conexion que queremos que ejecute la función.</param>
        /// <param name="p_sql">Función que recibe los argumentos y devuelve la sentencia a ejecutar.</param>
        /// <param name="p_config">Parámetros de ejecución.</param>
        /// <returns>Delegado creado.</returns>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47,  TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47,  string> p_sql, Config p_config = null)
        {
            // Assigned in exactly one branch before the lambda captures it. Each returned lambda
            // closes over the delegate built in its own branch.
            Delegate v_delegado;

            // The connection is checked when the delegate is built, so a null connection fails
            // here rather than at the first query. The quoted name must match the parameter name.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // After this line p_config is never null, and passing null selects
            // Config.Predeterminada.
            p_config = p_config ?? Config.Predeterminada;

            // Only the exact type IEnumerable<IDataRecord> takes this path. Derived or related
            // collection types fall through to the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // Built once per CrearSql call and reused by every invocation of the returned
                // delegate. It returns proxies that the lambda unwraps.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                // Everything inside this lambda runs on each invocation, not when CrearSql is
                // called.
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47) =>
                {
                    // Reflection runs on every call. The result lists p_sql's parameters in
                    // declaration order.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The text is built from the raw argument values before any parameter
                    // resolution, and both steps see the same values.
                    var v_sentencia = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47);

                    // The array has 47 entries in parameter order, so element i pairs with
                    // v_parametros[i]. Value-type arguments are boxed, and null arguments stay as
                    // null entries.
                    v_sentencia = ResuelveParametros(v_sentencia, v_parametros, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46,p_arg47  });

                    // This cast matches the delegate type requested in the call above.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado).Invoke(p_transaccion, v_sentencia);

                    // Select is deferred, so each proxy's DataRecord is read only while the caller
                    // enumerates. The cast through object is needed for a type parameter and holds
                    // because the branch test proved the type.
                    return (TResultado)(object)v_resultado.Select(p => p.DataRecord);
                };
            }
            else
            {
                // For any other result type the inner delegate already returns TResultado.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                // Built per invocation from the captured p_sql, v_delegado and nothing else.
                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47) =>
                {
                    // Parameter order here must match the order of the argument array below.
                    var v_parametros = p_sql.Method.GetParameters();
                    var v_sentencia = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47);

                    // The array has 47 entries, in the same order as v_parametros.
                    v_sentencia = ResuelveParametros(v_sentencia, v_parametros, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46,p_arg47 });

                    // The transaction is handed through unchanged, and the inner result is
                    // returned as is.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado).Invoke(p_transaccion, v_sentencia);
                };
            }
        }
        /// <summary>
        /// Crea una función delegado utilizando la conexion y la sentencia indicadas.
        /// </summary>
        /// <typeparam name="TResultado">Tipo del resultado.</typeparam>
        /// <typeparam name="TArg1">Tipo del primer argumento.</typeparam>
        /// <typeparam name="TArg2">Tipo del segundo argumento.</typeparam>
        /// <typeparam name="TArg3">Tipo del tercer argumento.</typeparam>
        /// <typeparam name="TArg4">Tipo del cuarto argumento.</typeparam>
        /// <typeparam name="TArg5">Tipo del quinto argumento.</typeparam>
        /// <typeparam name="TArg6">Tipo del sexto argumento.</typeparam>
        /// <typeparam name="TArg7">Tipo del septimo argumento.</typeparam>
        /// <typeparam name="TArg8">Tipo del octavo argumento.</typeparam>
        /// <typeparam name="TArg9">Tipo del noveno argumento.</typeparam>
        /// <typeparam name="TArg10">Tipo del decimo argumento.</typeparam>
        /// <typeparam name="TArg11">Tipo del decimoprimero argumento.</typeparam>
        /// <typeparam name="TArg12">Tipo del decimosegundo argumento.</typeparam>
        /// <typeparam name="TArg13">Tipo del decimotercer argumento.</typeparam>
        /// <typeparam name="TArg14">Tipo del decimocuarto argumento.</typeparam>
        /// <typeparam name="TArg15">Tipo del decimoquinto argumento.</typeparam>
        /// <typeparam name="TArg16">Tipo del decimoexto argumento.</typeparam>
        /// <typeparam name="TArg17">Tipo del decimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg18">Tipo del decimoctavo argumento.</typeparam>
        /// <typeparam name="TArg19">Tipo del decimonoveno argumento.</typeparam>
        /// <typeparam name="TArg20">Tipo del vigesimo argumento.</typeparam>
        /// <typeparam name="TArg21">Tipo del vigesimoprimero argumento.</typeparam>
        /// <typeparam name="TArg22">Tipo del vigesimosegundo argumento.</typeparam>
        /// <typeparam name="TArg23">Tipo del vigesimotercer argumento.</typeparam>
        /// <typeparam name="TArg24">Tipo del vigesimocuarto argumento.</typeparam>
        /// <typeparam name="TArg25">Tipo del vigesimoquinto argumento.</typeparam>
        /// <typeparam name="TArg26">Tipo del vigesimosexto argumento.</typeparam>
        /// <typeparam name="TArg27">Tipo del vigesimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg28">Tipo del vigesimoctavo argumento.</typeparam>
        /// <typeparam name="TArg29">Tipo del vigesimonoveno argumento.</typeparam>
        /// <typeparam name="TArg30">Tipo del trigesimo argumento.</typeparam>
        /// <typeparam name="TArg31">Tipo del trigesimoprimero argumento.</typeparam>
        /// <typeparam name="TArg32">Tipo del trigesimosegundo argumento.</typeparam>
        /// <typeparam name="TArg33">Tipo del trigesimotercero argumento.</typeparam>
        /// <typeparam name="TArg34">Tipo del trigesimocuarto argumento.</typeparam>
        /// <typeparam name="TArg35">Tipo del trigesimoquinto argumento.</typeparam>
        /// <typeparam name="TArg36">Tipo del trigesimosexto argumento.</typeparam>
        /// <typeparam name="TArg37">Tipo del trigesimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg38">Tipo del trigesimoctavo argumento.</typeparam>
        /// <typeparam name="TArg39">Tipo del trigesimonoveno argumento.</typeparam>
        /// <typeparam name="TArg40">Tipo del cuadragesimo argumento.</typeparam>
        /// <typeparam name="TArg41">Tipo del cuadragesimoprimero argumento.</typeparam>
        /// <typeparam name="TArg42">Tipo del cuadragesimosegundo argumento.</typeparam>
        /// <typeparam name="TArg43">Tipo del cuadragesimotercer argumento.</typeparam>
        /// <typeparam name="TArg44">Tipo del cuadragesimocuarto argumento.</typeparam>
        /// <typeparam name="TArg45">Tipo del cuadragesimoquinto argumento.</typeparam>
        /// <typeparam name="TArg46">Tipo del cuadragesimosexto argumento.</typeparam>
        /// <typeparam name="TArg47">Tipo del cuadragesimoseptimo argumento.</typeparam>
        /// <typeparam name="TArg48">Tipo del cuadragesimooctavo argumento.</typeparam>
        /// <param name="p_conexion">Conexion que queremos que ejecute la función.</param>
        /// <param name="p_sql">Función que recibe los argumentos y devuelve la sentencia a ejecutar.</param>
        /// <param name="p_config">Parámetros de ejecución.</param>
        /// <returns>Delegado creado.</returns>
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48,  TResultado> CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48>(IDbConnection p_conexion, _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48,  string> p_sql, Config p_config = null)
        {
            // Assigned in exactly one branch and captured by that branch's lambda, as in the
            // 47-argument overload.
            Delegate v_delegado;

            // Fails at build time rather than at the first query.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // After this line p_config is never null.
            p_config = p_config ?? Config.Predeterminada;

            // Exact match only. Other collection types take the general branch.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>))
            {
                // Created once and shared by every invocation of the returned delegate.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48) =>
                {
                    // Read on every call, in declaration order.
                    var v_parametros = p_sql.Method.GetParameters();
                    // The text comes from the raw arguments before parameter resolution.
                    var v_sentencia = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48);

                    // The array has 48 entries, so element i pairs with v_parametros[i]. p_arg48
                    // is index 47.
                    v_sentencia = ResuelveParametros(v_sentencia, v_parametros, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46,p_arg47,p_arg48 });

                    // This cast matches the delegate type requested in the call above.
                    var v_resultado = ((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado).Invoke(p_transaccion, v_sentencia);

                    // Deferred projection. The cast through object holds because the branch test
                    // proved TResultado is IEnumerable<IDataRecord>.
                    return (TResultado)(object)v_resultado.Select(p => p.DataRecord);
                };
            }
            else
            {
                // Any other result type is returned directly by the inner delegate.
                v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(_Func<IDbTransaction, string, TResultado>), p_config);

                return (p_transaccion, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48) =>
                {
                    var v_parametros = p_sql.Method.GetParameters();
                    var v_sentencia = p_sql.Invoke(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48);

                    // The array has 48 entries, in the same order as v_parametros.
                    v_sentencia = ResuelveParametros(v_sentencia, v_parametros, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48 });

                    // The transaction is passed through unchanged.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado).Invoke(p_transaccion, v_sentencia);
                };
            }
        }
    }
}
