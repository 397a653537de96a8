/*
 * Turns a 63-argument delegate that produces SQL text into a callable that takes a transaction
 * plus the same 63 arguments. Each call runs the delegate to get the SQL text, replaces named
 * placeholders with escaped literal values, and passes the final text to a lower-level CrearSql
 * overload. The connection check, the config default and the inner delegate happen once at build
 * time. Reflection, text generation and substitution repeat on every call. A request for
 * IEnumerable<IDataRecord> is routed through IProxyDataRecord and unwrapped afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dalrazo.Rf.EntradaFabricacion {
    public static partial class Funcion {
        public static _Func<IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TArg62, TArg63, TResultado>
        CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TArg62, TArg63>(
            IDbConnection p_conexion,
            _Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TArg62, TArg63, string> p_sql,
            Config                                                                                                                                                                                                                                                                                                                                p_config = null)
        {
            // Built once and captured by whichever lambda is returned, then cast back on every
            // call to the exact delegate type that was requested when it was created.
            Delegate v_delegado;

            // Only the connection is checked at build time; p_sql is not checked here.
            if (p_conexion == null)
                throw new ArgumentNullException("p_conexion");

            // Resolving the default here means both branches hand the same non-null config to the
            // inner overload.
            p_config = p_config ?? Config.Predeterminada;
            
            // The comparison is on the exact type, so only IEnumerable<IDataRecord> itself takes
            // this branch; List<IDataRecord> or any other type goes to the else branch unchanged.
            if (typeof(TResultado) == typeof(IEnumerable<IDataRecord>)) {
                // The inner delegate is requested with IProxyDataRecord as the element type rather
                // than IDataRecord; the lambda below unwraps each element.
                v_delegado = CrearSql<IEnumerable<IProxyDataRecord>>(
                    p_conexion,
                    p_sql,
                    typeof(_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>),
                    p_config
                );

                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50, TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60, TArg61 p_arg61, TArg62 p_arg62, TArg63 p_arg63) => {
                    // Names come from p_sql's own method, so placeholders must use the lambda's
                    // parameter names. Entry i of this array pairs with entry i of the object
                    // array built two lines below, which holds p_arg(i+1).
                    ParameterInfo[] parametros = p_sql.Method.GetParameters();
                    // The text is generated first so that substitution works on exactly what the
                    // caller's delegate returned for these arguments.
                    string sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62, p_arg63);
                    sql = ResuelveParametros(sql, parametros, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62, p_arg63 });
                    // The cast through object is needed because the compiler cannot prove
                    // TResultado is IEnumerable<IDataRecord>, though the branch test guarantees
                    // it. Select is lazy, so each DataRecord is read only as the result is
                    // enumerated.
                    return (TResultado)(object)((_Func<IDbTransaction, string, IEnumerable<IProxyDataRecord>>)v_delegado)(p_transaccion, sql).Select(p => p.DataRecord);
                };
            } else {
                // Every other result type is requested as-is, and the inner delegate's result is
                // returned without conversion.
                v_delegado = CrearSql<TResultado>(
                    p_conexion,
                    p_sql,
                    typeof(_Func<IDbTransaction, string, TResultado>),
                    p_config
                );

                return (IDbTransaction p_transaccion, TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50, TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60, TArg61 p_arg61, TArg62 p_arg62, TArg63 p_arg63) => {
                    ParameterInfo[] parametros = p_sql.Method.GetParameters();
                    string sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62, p_arg63);
                    sql = ResuelveParametros(sql, parametros, new object[] { p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62, p_arg63 });
                    // This cast must match the type passed at the CrearSql call above, otherwise
                    // it throws InvalidCastException on every call.
                    return ((_Func<IDbTransaction, string, TResultado>)v_delegado)(p_transaccion, sql);
                };
            }
        }
        
        /// <summary>
        /// Rewrites each regex match in p_sql. The first capture group is looked up by name among
        /// p_parametros, and the match is replaced by the escaped text of the argument at the same
        /// index in p_args.
        /// </summary>
        private static string ResuelveParametros(string p_sql, ParameterInfo[] p_parametros, params object[] p_args) {
            return parametroNombradoSql.Replace(p_sql, p_coincidencia => {
                // The == comparison is ordinal and case-sensitive. With parameters (id, nombre), a
                // match whose group is "nombre" gives index 1, while "Nombre" gives -1.
                int    v_indice      = Array.FindIndex(p_parametros, p_parametro => p_parametro.Name == p_coincidencia.Groups[1].Value);
                // An unknown name leaves the matched text in the SQL verbatim, so text that only
                // looks like a placeholder survives substitution.
                if (v_indice == -1)
                    return p_coincidencia.Value;
                object v_valor       = p_args[v_indice];
                // The escape function is chosen by the declared parameter type, not the value's
                // runtime type. A null string still finds the string entry, and an object
                // parameter holding an int looks up object.
                Type   v_tipo        = p_parametros[v_indice].ParameterType;
                Func<object, string> v_funcionEscapa;

                if (escapaValorSql.TryGetValue(v_tipo, out v_funcionEscapa))
                    return v_funcionEscapa(v_valor);
                else
                    throw new InvalidOperationException();
            });
        }
    }
}
