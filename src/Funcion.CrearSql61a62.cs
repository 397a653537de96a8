using System.Linq;

namespace Dalrazo.Rf.EntradaFabricacion
{
    /// <summary>
    /// Código auxiliar que facilita la creación de delegados 
    /// tipo Func.
    /// </summary>
    public static partial class Funcion
    {
        /// <summary>
        /// Función que recibe 61 argumentos y cuyo primer 
        /// parámetro es de tipo IDbTransaction.
        /// </summary>
        /// <param name="p_conexion">Conexión a base de datos 
        /// que se usará para ejecutar el comando SQL.</param>
        /// <param name="p_sql">Método que define la sentencia 
        /// SQL que se pretende ejecutar.</param>
        /// <typeparam name="TResultado">Tipo de valor devuelto 
        /// por la llamada SQL</typeparam>
        /// <typeparam name="TArg1">Tipo genérico del argumento 
        /// de entrada número 1</typeparam>
        /// <typeparam name="TArg2">Tipo genérico del argumento 
        /// de entrada número 2</typeparam>
        /// <typeparam name="TArg3">Tipo genérico del argumento 
        /// de entrada número 3</typeparam>
        /// <typeparam name="TArg4">Tipo genérico del argumento 
        /// de entrada número 4</typeparam>
        /// <typeparam name="TArg5">Tipo genérico del argumento 
        /// de entrada número 5</typeparam>
        /// <typeparam name="TArg6">Tipo genérico del argumento 
        /// de entrada número 6</typeparam>
        /// <typeparam name="TArg7">Tipo genérico del argumento 
        /// de entrada número 7</typeparam>
        /// <typeparam name="TArg8">Tipo genérico del argumento 
        /// de entrada número 8</typeparam>
        /// <typeparam name="TArg9">Tipo genérico del argumento 
        /// de entrada número 9</typeparam>
        /// <typeparam name="TArg10">Tipo genérico del argumento 
        /// de entrada número 10</typeparam>
        /// <typeparam name="TArg11">Tipo genérico del argumento 
        /// de entrada número 11</typeparam>
        /// <typeparam name="TArg12">Tipo genérico del argumento 
        /// de entrada número 12</typeparam>
        /// <typeparam name="TArg13">Tipo genérico del argumento 
        /// de entrada número 13</typeparam>
        /// <typeparam name="TArg14">Tipo genérico del argumento 
        /// de entrada número 14</typeparam>
        /// <typeparam name="TArg15">Tipo genérico del argumento 
        /// de entrada número 15</typeparam>
        /// <typeparam name="TArg16">Tipo genérico del argumento 
        /// de entrada número 16</typeparam>
        /// <typeparam name="TArg17">Tipo genérico del argumento 
        /// de entrada número 17</typeparam>
        /// <typeparam name="TArg18">Tipo genérico del argumento 
        /// de entrada número 18</typeparam>
        /// <typeparam name="TArg19">Tipo genérico del argumento 
        /// de entrada número 19</typeparam>
        /// <typeparam name="TArg20">Tipo genérico del argumento 
        /// de entrada número 20</typeparam>
        /// <typeparam name="TArg21">Tipo genérico del argumento 
        /// de entrada número 21</typeparam>
        /// <typeparam name="TArg22">Tipo genérico del argumento 
        /// de entrada número 22</typeparam>
        /// <typeparam name="TArg23">Tipo genérico del argumento 
        /// de entrada número 23</typeparam>
        /// <typeparam name="TArg24">Tipo genérico del argumento 
        /// de entrada número 24</typeparam>
        /// <typeparam name="TArg25">Tipo genérico del argumento 
        /// de entrada número 25</typeparam>
        /// <typeparam name="TArg26">Tipo genérico del argumento 
        /// de entrada número 26</typeparam>
        /// <typeparam name="TArg27">Tipo genérico del argumento 
        /// de entrada número 27</typeparam>
        /// <typeparam name="TArg28">Tipo genérico del argumento 
        /// de entrada número 28</typeparam>
        /// <typeparam name="TArg29">Tipo genérico del argumento 
        /// de entrada número 29</typeparam>
        /// <typeparam name="TArg30">Tipo genérico del argumento 
        /// de entrada número 30</typeparam>
        /// <typeparam name="TArg31">Tipo genérico del argumento 
        /// de entrada número 31</typeparam>
        /// <typeparam name="TArg32">Tipo genérico del argumento 
        /// de entrada número 32</typeparam>
        /// <typeparam name="TArg33">Tipo genérico del argumento 
        /// de entrada número 33</typeparam>
        /// <typeparam name="TArg34">Tipo genérico del argumento 
        /// de entrada número 34</typeparam>
        /// <typeparam name="TArg35">Tipo genérico del argumento 
        /// de entrada número 35</typeparam>
        /// <typeparam name="TArg36">Tipo genérico del argumento 
        /// de entrada número 36</typeparam>
        /// <typeparam name="TArg37">Tipo genérico del argumento 
        /// de entrada número 37</typeparam>
        /// <typeparam name="TArg38">Tipo genérico del argumento 
        /// de entrada número 38</typeparam>
        /// <typeparam name="TArg39">Tipo genérico del argumento 
        /// de entrada número 39</typeparam>
        /// <typeparam name="TArg40">Tipo genérico del argumento 
        /// de entrada número 40</typeparam>
        /// <typeparam name="TArg41">Tipo genérico del argumento 
        /// de entrada número 41</typeparam>
        /// <typeparam name="TArg42">Tipo genérico del argumento 
        /// de entrada número 42</typeparam>
        /// <typeparam name="TArg43">Tipo genérico del argumento 
        /// de entrada número 43</typeparam>
        /// <typeparam name="TArg44">Tipo genérico del argumento 
        /// de entrada número 44</typeparam>
        /// <typeparam name="TArg45">Tipo genérico del argumento 
        /// de entrada número 45</typeparam>
        /// <typeparam name="TArg46">Tipo genérico del argumento 
        /// de entrada número 46</typeparam>
        /// <typeparam name="TArg47">Tipo genérico del argumento 
        /// de entrada número 47</typeparam>
        /// <typeparam name="TArg48">Tipo genérico del argumento 
        /// de entrada número 48</typeparam>
        /// <typeparam name="TArg49">Tipo genérico del argumento 
        /// de entrada número 49</typeparam>
        /// <typeparam name="TArg50">Tipo genérico del argumento 
        /// de entrada número 50</typeparam>
        /// <typeparam name="TArg51">Tipo genérico del argumento 
        /// de entrada número 51</typeparam>
        /// <typeparam name="TArg52">Tipo genérico del argumento 
        /// de entrada número 52</typeparam>
        /// <typeparam name="TArg53">Tipo genérico del argumento 
        /// de entrada número 53</typeparam>
        /// <typeparam name="TArg54">Tipo genérico del argumento 
        /// de entrada número 54</typeparam>
        /// <typeparam name="TArg55">Tipo genérico del argumento 
        /// de entrada número 55</typeparam>
        /// <typeparam name="TArg56">Tipo genérico del argumento 
        /// de entrada número 56</typeparam>
        /// <typeparam name="TArg57">Tipo genérico del argumento 
        /// de entrada número 57</typeparam>
        /// <typeparam name="TArg58">Tipo genérico del argumento 
        /// de entrada número 58</typeparam>
        /// <typeparam name="TArg59">Tipo genérico del argumento 
        /// de entrada número 59</typeparam>
        /// <typeparam name="TArg60">Tipo genérico del argumento 
        /// de entrada número 60</typeparam>
        /// <typeparam name="TArg61">Tipo genérico del argumento 
        /// de entrada número 61</typeparam>
        /// <returns>
        /// Un delegado que, al invocarse con una transacción y 
        /// los argumentos, construye la sentencia SQL, resuelve 
        /// sus parámetros y la ejecuta.
        /// </returns>
        public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61>
            (System.Data.IDbConnection p_conexion,
             Funcion._Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, string>
             p_sql,
             Funcion.Config p_config = null)
        {
            // Holds either the reader executor or the general one. The returned lambda captures
            // it, so it is built once here and reused on every invocation.
            System.Delegate v_delegado;

            // Checked at creation time, so a delegate is never returned for a null connection. The
            // exception names the parameter.
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");
            // Null selects Config.Predeterminada. An explicit configuration passes through
            // unchanged to the inner CrearSql.
            p_config = p_config ?? Funcion.Config.Predeterminada;

            // The comparison is on the exact type. A caller asking for a concrete collection of
            // IDataRecord, or any other record type, does not get the unwrapping below and is
            // served by the general executor instead.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            { // Reader
                // The inner executor is requested with a (transaction, SQL string) shape and
                // IProxyDataRecord items. The lambda below removes the wrapping.
                v_delegado = CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(Funcion._Func<System.Data.IDbTransaction, string, System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);
                // The returned lambda captures p_sql and v_delegado. Nothing runs against the
                // database until it is invoked.
                return
                    (System.Data.IDbTransaction p_transaccion,
                     TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50, TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60, TArg61 p_arg61) =>
                    {
                        // Parameter metadata is taken from the method behind p_sql on every
                        // invocation and is not cached. Its order is the order of p_arg1 to
                        // p_arg61, which ResuelveParametros relies on to match each value to its
                        // parameter.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();
                        // The SQL text is built from the current arguments first, because
                        // ResuelveParametros takes the generated text as its input.
                        string v_comando_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61);
                        // Arguments go in declaration order, and value-type arguments are boxed on
                        // the way. Reordering or inserting one here without the same change in the
                        // call above and in the lambda signature would pair values with the wrong
                        // ParameterInfo.
                        v_comando_sql = ResuelveParametros(v_comando_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61);
                        // The cast matches the delegate type requested at creation. Requesting a
                        // different shape there would make this cast throw InvalidCastException at
                        // invocation rather than at setup.
                        var v_llamada = (Funcion._Func<System.Data.IDbTransaction, string, System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;
                        // The projection is lazy, so each DataRecord is unwrapped only as the
                        // caller enumerates the sequence.
                        var v_retorno = v_llamada(p_transaccion, v_comando_sql).Select<IProxyDataRecord, System.Data.IDataRecord>(p => p.DataRecord);
                        // TResultado is open at compile time, so the cast goes through object. The
                        // exact-type check above guarantees it succeeds.
                        return (TResultado)(object)v_retorno;
                    };
            }

            // General path: the executor is built for the requested TResultado, and its result is
            // returned without any conversion.
            v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(Funcion._Func<System.Data.IDbTransaction, string, TResultado>), p_config);
            // Captures p_sql and v_delegado as in the reader branch. The SQL is generated and
            // resolved anew on each call, so it may vary with the arguments.
            return
                (System.Data.IDbTransaction p_transaccion,
                 TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50, TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60, TArg61 p_arg61) =>
                {
                    // Read per call, in the same positional order as the arguments passed to
                    // ResuelveParametros below.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();
                    // Must run before parameter resolution, which consumes this text.
                    string v_comando_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61);
                    // Keep the order identical to p_sql's parameters. A mismatch binds values to
                    // the wrong parameters without any compile-time error.
                    v_comando_sql = ResuelveParametros(v_comando_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61);
                    var v_llamada = (Funcion._Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;
                    // The transaction is passed through as received.
                    return v_llamada(p_transaccion, v_comando_sql);
                };
        }

        /// <summary>
        /// Función que recibe 62 argumentos y cuyo primer 
        /// parámetro es de tipo IDbTransaction.
        /// </summary>
        /// <param name="p_conexion">Conexión a base de datos 
        /// que se usará para ejecutar el comando SQL.</param>
        /// <param name="p_sql">Método que define la sentencia 
        /// SQL que se pretende ejecutar.</param>
        /// <typeparam name="TResultado">Tipo de valor devuelto 
        /// por la llamada SQL</typeparam>
        /// <typeparam name="TArg1">Tipo genérico del argumento 
        /// de entrada número 1</typeparam>
        /// <typeparam name="TArg2">Tipo genérico del argumento 
        /// de entrada número 2</typeparam>
        /// <typeparam name="TArg3">Tipo genérico del argumento 
        /// de entrada número 3</typeparam>
        /// <typeparam name="TArg4">Tipo genérico del argumento 
        /// de entrada número 4</typeparam>
        /// <typeparam name="TArg5">Tipo genérico del argumento 
        /// de entrada número 5</typeparam>
        /// <typeparam name="TArg6">Tipo genérico del argumento 
        /// de entrada número 6</typeparam>
        /// <typeparam name="TArg7">Tipo genérico del argumento 
        /// de entrada número 7</typeparam>
        /// <typeparam name="TArg8">Tipo genérico del argumento 
        /// de entrada número 8</typeparam>
        /// <typeparam name="TArg9">Tipo genérico del argumento 
        /// de entrada número 9</typeparam>
        /// <typeparam name="TArg10">Tipo genérico del argumento 
        /// de entrada número 10</typeparam>
        /// <typeparam name="TArg11">Tipo genérico del argumento 
        /// de entrada número 11</typeparam>
        /// <typeparam name="TArg12">Tipo genérico del argumento 
        /// de entrada número 12</typeparam>
        /// <typeparam name="TArg13">Tipo genérico del argumento 
        /// de entrada número 13</typeparam>
        /// <typeparam name="TArg14">Tipo genérico del argumento 
        /// de entrada número 14</typeparam>
        /// <typeparam name="TArg15">Tipo genérico del argumento 
        /// de entrada número 15</typeparam>
        /// <typeparam name="TArg16">Tipo genérico del argumento 
        /// de entrada número 16</typeparam>
        /// <typeparam name="TArg17">Tipo genérico del argumento 
        /// de entrada número 17</typeparam>
        /// <typeparam name="TArg18">Tipo genérico del argumento 
        /// de entrada número 18</typeparam>
        /// <typeparam name="TArg19">Tipo genérico del argumento 
        /// de entrada número 19</typeparam>
        /// <typeparam name="TArg20">Tipo genérico del argumento 
        /// de entrada número 20</typeparam>
        /// <typeparam name="TArg21">Tipo genérico del argumento 
        /// de entrada número 21</typeparam>
        /// <typeparam name="TArg22">Tipo genérico del argumento 
        /// de entrada número 22</typeparam>
        /// <typeparam name="TArg23">Tipo genérico del argumento 
        /// de entrada número 23</typeparam>
        /// <typeparam name="TArg24">Tipo genérico del argumento 
        /// de entrada número 24</typeparam>
        /// <typeparam name="TArg25">Tipo genérico del argumento 
        /// de entrada número 25</typeparam>
        /// <typeparam name="TArg26">Tipo genérico del argumento 
        /// de entrada número 26</typeparam>
        /// <typeparam name="TArg27">Tipo genérico del argumento 
        /// de entrada número 27</typeparam>
        /// <typeparam name="TArg28">Tipo genérico del argumento 
        /// de entrada número 28</typeparam>
        /// <typeparam name="TArg29">Tipo genérico del argumento 
        /// de entrada número 29</typeparam>
        /// <typeparam name="TArg30">Tipo genérico del argumento 
        /// de entrada número 30</typeparam>
        /// <typeparam name="TArg31">Tipo genérico del argumento 
        /// de entrada número 31</typeparam>
        /// <typeparam name="TArg32">Tipo genérico del argumento 
        /// de entrada número 32</typeparam>
        /// <typeparam name="TArg33">Tipo genérico del argumento 
        /// de entrada número 33</typeparam>
        /// <typeparam name="TArg34">Tipo genérico del argumento 
        /// de entrada número 34</typeparam>
        /// <typeparam name="TArg35">Tipo genérico del argumento 
        /// de entrada número 35</typeparam>
        /// <typeparam name="TArg36">Tipo genérico del argumento 
        /// de entrada número 36</typeparam>
        /// <typeparam name="TArg37">Tipo genérico del argumento 
        /// de entrada número 37</typeparam>
        /// <typeparam name="TArg38">Tipo genérico del argumento 
        /// de entrada número 38</typeparam>
        /// <typeparam name="TArg39">Tipo genérico del argumento 
        /// de entrada número 39</typeparam>
        /// <typeparam name="TArg40">Tipo genérico del argumento 
        /// de entrada número 40</typeparam>
        /// <typeparam name="TArg41">Tipo genérico del argumento 
        /// de entrada número 41</typeparam>
        /// <typeparam name="TArg42">Tipo genérico del argumento 
        /// de entrada número 42</typeparam>
        /// <typeparam name="TArg43">Tipo genérico del argumento 
        /// de entrada número 43</typeparam>
        /// <typeparam name="TArg44">Tipo genérico del argumento 
        /// de entrada número 44</typeparam>
        /// <typeparam name="TArg45">Tipo genérico del argumento 
        /// de entrada número 45</typeparam>
        /// <typeparam name="TArg46">Tipo genérico del argumento 
        /// de entrada número 46</typeparam>
        /// <typeparam name="TArg47">Tipo genérico del argumento 
        /// de entrada número 47</typeparam>
        /// <typeparam name="TArg48">Tipo genérico del argumento 
        /// de entrada número 48</typeparam>
        /// <typeparam name="TArg49">Tipo genérico del argumento 
        /// de entrada número 49</typeparam>
        /// <typeparam name="TArg50">Tipo genérico del argumento 
        /// de entrada número 50</typeparam>
        /// <typeparam name="TArg51">Tipo genérico del argumento 
        /// de entrada número 51</typeparam>
        /// <typeparam name="TArg52">Tipo genérico del argumento 
        /// de entrada número 52</typeparam>
        /// <typeparam name="TArg53">Tipo genérico del argumento 
        /// de entrada número 53</typeparam>
        /// <typeparam name="TArg54">Tipo genérico del argumento 
        /// de entrada número 54</typeparam>
        /// <typeparam name="TArg55">Tipo genérico del argumento 
        /// de entrada número 55</typeparam>
        /// <typeparam name="TArg56">Tipo genérico del argumento 
        /// de entrada número 56</typeparam>
        /// <typeparam name="TArg57">Tipo genérico del argumento 
        /// de entrada número 57</typeparam>
        /// <typeparam name="TArg58">Tipo genérico del argumento 
        /// de entrada número 58</typeparam>
        /// <typeparam name="TArg59">Tipo genérico del argumento 
        /// de entrada número 59</typeparam>
        /// <typeparam name="TArg60">Tipo genérico del argumento 
        /// de entrada número 60</typeparam>
        /// <typeparam name="TArg61">Tipo genérico del argumento 
        /// de entrada número 61</typeparam>
        /// <typeparam name="TArg62">Tipo genérico del argumento 
        /// de entrada número 62</typeparam>
        /// <returns>
        /// Un delegado que, al invocarse con una transacción y 
        /// los argumentos, construye la sentencia SQL, resuelve 
        /// sus parámetros y la ejecuta.
        /// </returns>
        public static Funcion._Func<System.Data.IDbTransaction, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TArg62, TResultado>
            CrearSql<TResultado, TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TArg62>
            (System.Data.IDbConnection p_conexion,
             Funcion._Func<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10, TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20, TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30, TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40, TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50, TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60, TArg61, TArg62, string>
             p_sql,
             Funcion.Config p_config = null)
        {
            // Captured by the returned lambda and reused across invocations; the executor is built
            // only once per CrearSql call.
            System.Delegate v_delegado;

            // Validated eagerly, so a null connection surfaces at creation and not at the first
            // query.
            if (p_conexion == null) throw new System.ArgumentNullException("p_conexion");
            // Null selects Config.Predeterminada; any other configuration is forwarded unchanged.
            p_config = p_config ?? Funcion.Config.Predeterminada;

            // The exact-type test means only IEnumerable<IDataRecord> itself gets the unwrapped
            // reader. Other record collection types take the general path.
            if (typeof(TResultado) == typeof(System.Collections.Generic.IEnumerable<System.Data.IDataRecord>))
            { // Reader
                // Built for IProxyDataRecord items with a (transaction, SQL string) shape. The
                // wrapping is removed in the lambda below.
                v_delegado = CrearSql<System.Collections.Generic.IEnumerable<IProxyDataRecord>>(p_conexion, p_sql, typeof(Funcion._Func<System.Data.IDbTransaction, string, System.Collections.Generic.IEnumerable<IProxyDataRecord>>), p_config);
                // Nothing is executed until the returned delegate is invoked with a transaction
                // and all 62 arguments.
                return
                    (System.Data.IDbTransaction p_transaccion,
                     TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50, TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60, TArg61 p_arg61, TArg62 p_arg62) =>
                    {
                        // Not cached; read on each invocation. Its order is p_arg1 to p_arg62, the
                        // same order ResuelveParametros receives the values in.
                        System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();
                        // Produced before resolution, because ResuelveParametros takes this text
                        // as input.
                        string v_comando_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62);
                        // Positional pairing with v_parametros: adding or moving an argument here
                        // without the matching change above breaks the binding of every later
                        // parameter.
                        v_comando_sql = ResuelveParametros(v_comando_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62);
                        var v_llamada = (Funcion._Func<System.Data.IDbTransaction, string, System.Collections.Generic.IEnumerable<IProxyDataRecord>>)v_delegado;
                        // Deferred projection: records are unwrapped one by one as the caller
                        // enumerates.
                        var v_retorno = v_llamada(p_transaccion, v_comando_sql).Select<IProxyDataRecord, System.Data.IDataRecord>(p => p.DataRecord);
                        // The cast through object is needed for the open TResultado. The
                        // exact-type check above makes it succeed.
                        return (TResultado)(object)v_retorno;
                    };
            }

            // General path; the result type is passed to the inner CrearSql as requested, and the
            // result is returned unconverted.
            v_delegado = CrearSql<TResultado>(p_conexion, p_sql, typeof(Funcion._Func<System.Data.IDbTransaction, string, TResultado>), p_config);
            // The SQL text is regenerated from the arguments on every call, so it may vary between
            // invocations.
            return
                (System.Data.IDbTransaction p_transaccion,
                 TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10, TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20, TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30, TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40, TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50, TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60, TArg61 p_arg61, TArg62 p_arg62) =>
                {
                    // Read per call, in the same positional order as the arguments below.
                    System.Reflection.ParameterInfo[] v_parametros = p_sql.Method.GetParameters();
                    string v_comando_sql = p_sql(p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62);
                    // Order must stay identical to p_sql's parameters, including p_arg61 and
                    // p_arg62 at the end.
                    v_comando_sql = ResuelveParametros(v_comando_sql, v_parametros, p_arg1, p_arg2, p_arg3, p_arg4, p_arg5, p_arg6, p_arg7, p_arg8, p_arg9, p_arg10, p_arg11, p_arg12, p_arg13, p_arg14, p_arg15, p_arg16, p_arg17, p_arg18, p_arg19, p_arg20, p_arg21, p_arg22, p_arg23, p_arg24, p_arg25, p_arg26, p_arg27, p_arg28, p_arg29, p_arg30, p_arg31, p_arg32, p_arg33, p_arg34, p_arg35, p_arg36, p_arg37, p_arg38, p_arg39, p_arg40, p_arg41, p_arg42, p_arg43, p_arg44, p_arg45, p_arg46, p_arg47, p_arg48, p_arg49, p_arg50, p_arg51, p_arg52, p_arg53, p_arg54, p_arg55, p_arg56, p_arg57, p_arg58, p_arg59, p_arg60, p_arg61, p_arg62);
                    var v_llamada = (Funcion._Func<System.Data.IDbTransaction, string, TResultado>)v_delegado;
                    return v_llamada(p_transaccion, v_comando_sql);
                };
        }
    }
}
