namespace Dalrazo.Rf.EntradaFabricacion
{
	/// <summary>
	/// Funciones parcialmente aplicables.
	/// </summary>
	public static partial class Funcion
	{
		/// <summary>
		/// Función de 62 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <param name="p_arg7">Séptimo argumento.</param>
		/// <param name="p_arg8">Octavo argumento.</param>
		/// <param name="p_arg9">Noveno argumento.</param>
		/// <param name="p_arg10">Décimo argumento.</param>
		/// <param name="p_arg11">Undécimo argumento.</param>
		/// <param name="p_arg12">Duodécimo argumento.</param>
		/// <param name="p_arg13">Decimotercero argumento.</param>
		/// <param name="p_arg14">Decimocuarto argumento.</param>
		/// <param name="p_arg15">Decimoquinto argumento.</param>
		/// <param name="p_arg16">Decimosexto argumento.</param>
		/// <param name="p_arg17">Decimoséptimo argumento.</param>
		/// <param name="p_arg18">Decimoctavo argumento.</param>
		/// <param name="p_arg19">Decimonoveno argumento.</param>
		/// <param name="p_arg20">Vigésimo argumento.</param>
		/// <param name="p_arg21">Vigésimo primer argumento.</param>
		/// <param name="p_arg22">Vigésimo segundo argumento.</param>
		/// <param name="p_arg23">Vigésimo tercer argumento.</param>
		/// <param name="p_arg24">Vigésimo cuarto argumento.</param>
		/// <param name="p_arg25">Vigésimo quinto argumento.</param>
		/// <param name="p_arg26">Vigésimo sexto argumento.</param>
		/// <param name="p_arg27">Vigésimo séptimo argumento.</param>
		/// <param name="p_arg28">Vigésimo octavo argumento.</param>
		/// <param name="p_arg29">Vigésimo noveno argumento.</param>
		/// <param name="p_arg30">Trigésimo argumento.</param>
		/// <param name="p_arg31">Trigésimo primer argumento.</param>
		/// <param name="p_arg32">Trigésimo segundo argumento.</param>
		/// <param name="p_arg33">Trigésimo tercer argumento.</param>
		/// <param name="p_arg34">Trigésimo cuarto argumento.</param>
		/// <param name="p_arg35">Trigésimo quinto argumento.</param>
		/// <param name="p_arg36">Trigésimo sexto argumento.</param>
		/// <param name="p_arg37">Trigésimo séptimo argumento.</param>
		/// <param name="p_arg38">Trigésimo octavo argumento.</param>
		/// <param name="p_arg39">Trigésimo noveno argumento.</param>
		/// <param name="p_arg40">Cuadragésimo argumento.</param>
		/// <param name="p_arg41">Cuadragésimo primer argumento.</param>
		/// <param name="p_arg42">Cuadragésimo segundo argumento.</param>
		/// <param name="p_arg43">Cuadragésimo tercer argumento.</param>
		/// <param name="p_arg44">Cuadragésimo cuarto argumento.</param>
		/// <param name="p_arg45">Cuadragésimo quinto argumento.</param>
		/// <param name="p_arg46">Cuadragésimo sexto argumento.</param>
		/// <param name="p_arg47">Cuadragésimo séptimo argumento.</param>
		/// <param name="p_arg48">Cuadragésimo octavo argumento.</param>
		/// <param name="p_arg49">Cuadragésimo noveno argumento.</param>
		/// <param name="p_arg50">Quincuagésimo argumento.</param>
		/// <param name="p_arg51">Quincuagésimo primer argumento.</param>
		/// <param name="p_arg52">Quincuagésimo segundo argumento.</param>
		/// <param name="p_arg53">Quincuagésimo tercer argumento.</param>
		/// <param name="p_arg54">Quincuagésimo cuarto argumento.</param>
		/// <param name="p_arg55">Quincuagésimo quinto argumento.</param>
		/// <param name="p_arg56">Quincuagésimo sexto argumento.</param>
		/// <param name="p_arg57">Quincuagésimo séptimo argumento.</param>
		/// <param name="p_arg58">Quincuagésimo octavo argumento.</param>
		/// <param name="p_arg59">Quincuagésimo noveno argumento.</param>
		/// <param name="p_arg60">Sexagésimo argumento.</param>
		/// <param name="p_arg61">Sexagésimo primer argumento.</param>
		/// <param name="p_arg62">Sexagésimo segundo argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10,
			TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20,
			TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30,
			TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40,
			TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50,
			TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60,
			TArg61, TArg62,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10,
			TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20,
			TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30,
			TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40,
			TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50,
			TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60,
			TArg61 p_arg61, TArg62 p_arg62
			);

		/// <summary>
		/// Función de 63 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <param name="p_arg7">Séptimo argumento.</param>
		/// <param name="p_arg8">Octavo argumento.</param>
		/// <param name="p_arg9">Noveno argumento.</param>
		/// <param name="p_arg10">Décimo argumento.</param>
		/// <param name="p_arg11">Undécimo argumento.</param>
		/// <param name="p_arg12">Duodécimo argumento.</param>
		/// <param name="p_arg13">Decimotercero argumento.</param>
		/// <param name="p_arg14">Decimocuarto argumento.</param>
		/// <param name="p_arg15">Decimoquinto argumento.</param>
		/// <param name="p_arg16">Decimosexto argumento.</param>
		/// <param name="p_arg17">Decimoséptimo argumento.</param>
		/// <param name="p_arg18">Decimoctavo argumento.</param>
		/// <param name="p_arg19">Decimonoveno argumento.</param>
		/// <param name="p_arg20">Vigésimo argumento.</param>
		/// <param name="p_arg21">Vigésimo primer argumento.</param>
		/// <param name="p_arg22">Vigésimo segundo argumento.</param>
		/// <param name="p_arg23">Vigésimo tercer argumento.</param>
		/// <param name="p_arg24">Vigésimo cuarto argumento.</param>
		/// <param name="p_arg25">Vigésimo quinto argumento.</param>
		/// <param name="p_arg26">Vigésimo sexto argumento.</param>
		/// <param name="p_arg27">Vigésimo séptimo argumento.</param>
		/// <param name="p_arg28">Vigésimo octavo argumento.</param>
		/// <param name="p_arg29">Vigésimo noveno argumento.</param>
		/// <param name="p_arg30">Trigésimo argumento.</param>
		/// <param name="p_arg31">Trigésimo primer argumento.</param>
		/// <param name="p_arg32">Trigésimo segundo argumento.</param>
		/// <param name="p_arg33">Trigésimo tercer argumento.</param>
		/// <param name="p_arg34">Trigésimo cuarto argumento.</param>
		/// <param name="p_arg35">Trigésimo quinto argumento.</param>
		/// <param name="p_arg36">Trigésimo sexto argumento.</param>
		/// <param name="p_arg37">Trigésimo séptimo argumento.</param>
		/// <param name="p_arg38">Trigésimo octavo argumento.</param>
		/// <param name="p_arg39">Trigésimo noveno argumento.</param>
		/// <param name="p_arg40">Cuadragésimo argumento.</param>
		/// <param name="p_arg41">Cuadragésimo primer argumento.</param>
		/// <param name="p_arg42">Cuadragésimo segundo argumento.</param>
		/// <param name="p_arg43">Cuadragésimo tercer argumento.</param>
		/// <param name="p_arg44">Cuadragésimo cuarto argumento.</param>
		/// <param name="p_arg45">Cuadragésimo quinto argumento.</param>
		/// <param name="p_arg46">Cuadragésimo sexto argumento.</param>
		/// <param name="p_arg47">Cuadragésimo séptimo argumento.</param>
		/// <param name="p_arg48">Cuadragésimo octavo argumento.</param>
		/// <param name="p_arg49">Cuadragésimo noveno argumento.</param>
		/// <param name="p_arg50">Quincuagésimo argumento.</param>
		/// <param name="p_arg51">Quincuagésimo primer argumento.</param>
		/// <param name="p_arg52">Quincuagésimo segundo argumento.</param>
		/// <param name="p_arg53">Quincuagésimo tercer argumento.</param>
		/// <param name="p_arg54">Quincuagésimo cuarto argumento.</param>
		/// <param name="p_arg55">Quincuagésimo quinto argumento.</param>
		/// <param name="p_arg56">Quincuagésimo sexto argumento.</param>
		/// <param name="p_arg57">Quincuagésimo séptimo argumento.</param>
		/// <param name="p_arg58">Quincuagésimo octavo argumento.</param>
		/// <param name="p_arg59">Quincuagésimo noveno argumento.</param>
		/// <param name="p_arg60">Sexagésimo argumento.</param>
		/// <param name="p_arg61">Sexagésimo primer argumento.</param>
		/// <param name="p_arg62">Sexagésimo segundo argumento.</param>
		/// <param name="p_arg63">Sexagésimo tercer argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10,
			TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20,
			TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30,
			TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40,
			TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50,
			TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60,
			TArg61, TArg62, TArg63,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10,
			TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20,
			TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30,
			TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40,
			TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50,
			TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60,
			TArg61 p_arg61, TArg62 p_arg62, TArg63 p_arg63
			);

		/// <summary>
		/// Función de 64 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <param name="p_arg7">Séptimo argumento.</param>
		/// <param name="p_arg8">Octavo argumento.</param>
		/// <param name="p_arg9">Noveno argumento.</param>
		/// <param name="p_arg10">Décimo argumento.</param>
		/// <param name="p_arg11">Undécimo argumento.</param>
		/// <param name="p_arg12">Duodécimo argumento.</param>
		/// <param name="p_arg13">Decimotercero argumento.</param>
		/// <param name="p_arg14">Decimocuarto argumento.</param>
		/// <param name="p_arg15">Decimoquinto argumento.</param>
		/// <param name="p_arg16">Decimosexto argumento.</param>
		/// <param name="p_arg17">Decimoséptimo argumento.</param>
		/// <param name="p_arg18">Decimoctavo argumento.</param>
		/// <param name="p_arg19">Decimonoveno argumento.</param>
		/// <param name="p_arg20">Vigésimo argumento.</param>
		/// <param name="p_arg21">Vigésimo primer argumento.</param>
		/// <param name="p_arg22">Vigésimo segundo argumento.</param>
		/// <param name="p_arg23">Vigésimo tercer argumento.</param>
		/// <param name="p_arg24">Vigésimo cuarto argumento.</param>
		/// <param name="p_arg25">Vigésimo quinto argumento.</param>
		/// <param name="p_arg26">Vigésimo sexto argumento.</param>
		/// <param name="p_arg27">Vigésimo séptimo argumento.</param>
		/// <param name="p_arg28">Vigésimo octavo argumento.</param>
		/// <param name="p_arg29">Vigésimo noveno argumento.</param>
		/// <param name="p_arg30">Trigésimo argumento.</param>
		/// <param name="p_arg31">Trigésimo primer argumento.</param>
		/// <param name="p_arg32">Trigésimo segundo argumento.</param>
		/// <param name="p_arg33">Trigésimo tercer argumento.</param>
		/// <param name="p_arg34">Trigésimo cuarto argumento.</param>
		/// <param name="p_arg35">Trigésimo quinto argumento.</param>
		/// <param name="p_arg36">Trigésimo sexto argumento.</param>
		/// <param name="p_arg37">Trigésimo séptimo argumento.</param>
		/// <param name="p_arg38">Trigésimo octavo argumento.</param>
		/// <param name="p_arg39">Trigésimo noveno argumento.</param>
		/// <param name="p_arg40">Cuadragésimo argumento.</param>
		/// <param name="p_arg41">Cuadragésimo primer argumento.</param>
		/// <param name="p_arg42">Cuadragésimo segundo argumento.</param>
		/// <param name="p_arg43">Cuadragésimo tercer argumento.</param>
		/// <param name="p_arg44">Cuadragésimo cuarto argumento.</param>
		/// <param name="p_arg45">Cuadragésimo quinto argumento.</param>
		/// <param name="p_arg46">Cuadragésimo sexto argumento.</param>
		/// <param name="p_arg47">Cuadragésimo séptimo argumento.</param>
		/// <param name="p_arg48">Cuadragésimo octavo argumento.</param>
		/// <param name="p_arg49">Cuadragésimo noveno argumento.</param>
		/// <param name="p_arg50">Quincuagésimo argumento.</param>
		/// <param name="p_arg51">Quincuagésimo primer argumento.</param>
		/// <param name="p_arg52">Quincuagésimo segundo argumento.</param>
		/// <param name="p_arg53">Quincuagésimo tercer argumento.</param>
		/// <param name="p_arg54">Quincuagésimo cuarto argumento.</param>
		/// <param name="p_arg55">Quincuagésimo quinto argumento.</param>
		/// <param name="p_arg56">Quincuagésimo sexto argumento.</param>
		/// <param name="p_arg57">Quincuagésimo séptimo argumento.</param>
		/// <param name="p_arg58">Quincuagésimo octavo argumento.</param>
		/// <param name="p_arg59">Quincuagésimo noveno argumento.</param>
		/// <param name="p_arg60">Sexagésimo argumento.</param>
		/// <param name="p_arg61">Sexagésimo primer argumento.</param>
		/// <param name="p_arg62">Sexagésimo segundo argumento.</param>
		/// <param name="p_arg63">Sexagésimo tercer argumento.</param>
		/// <param name="p_arg64">Sexagésimo cuarto argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10,
			TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20,
			TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30,
			TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40,
			TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50,
			TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60,
			TArg61, TArg62, TArg63, TArg64,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10,
			TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20,
			TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30,
			TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40,
			TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50,
			TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60,
			TArg61 p_arg61, TArg62 p_arg62, TArg63 p_arg63, TArg64 p_arg64
			);

		/// <summary>
		/// Función de 65 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <param name="p_arg7">Séptimo argumento.</param>
		/// <param name="p_arg8">Octavo argumento.</param>
		/// <param name="p_arg9">Noveno argumento.</param>
		/// <param name="p_arg10">Décimo argumento.</param>
		/// <param name="p_arg11">Undécimo argumento.</param>
		/// <param name="p_arg12">Duodécimo argumento.</param>
		/// <param name="p_arg13">Decimotercero argumento.</param>
		/// <param name="p_arg14">Decimocuarto argumento.</param>
		/// <param name="p_arg15">Decimoquinto argumento.</param>
		/// <param name="p_arg16">Decimosexto argumento.</param>
		/// <param name="p_arg17">Decimoséptimo argumento.</param>
		/// <param name="p_arg18">Decimoctavo argumento.</param>
		/// <param name="p_arg19">Decimonoveno argumento.</param>
		/// <param name="p_arg20">Vigésimo argumento.</param>
		/// <param name="p_arg21">Vigésimo primer argumento.</param>
		/// <param name="p_arg22">Vigésimo segundo argumento.</param>
		/// <param name="p_arg23">Vigésimo tercer argumento.</param>
		/// <param name="p_arg24">Vigésimo cuarto argumento.</param>
		/// <param name="p_arg25">Vigésimo quinto argumento.</param>
		/// <param name="p_arg26">Vigésimo sexto argumento.</param>
		/// <param name="p_arg27">Vigésimo séptimo argumento.</param>
		/// <param name="p_arg28">Vigésimo octavo argumento.</param>
		/// <param name="p_arg29">Vigésimo noveno argumento.</param>
		/// <param name="p_arg30">Trigésimo argumento.</param>
		/// <param name="p_arg31">Trigésimo primer argumento.</param>
		/// <param name="p_arg32">Trigésimo segundo argumento.</param>
		/// <param name="p_arg33">Trigésimo tercer argumento.</param>
		/// <param name="p_arg34">Trigésimo cuarto argumento.</param>
		/// <param name="p_arg35">Trigésimo quinto argumento.</param>
		/// <param name="p_arg36">Trigésimo sexto argumento.</param>
		/// <param name="p_arg37">Trigésimo séptimo argumento.</param>
		/// <param name="p_arg38">Trigésimo octavo argumento.</param>
		/// <param name="p_arg39">Trigésimo noveno argumento.</param>
		/// <param name="p_arg40">Cuadragésimo argumento.</param>
		/// <param name="p_arg41">Cuadragésimo primer argumento.</param>
		/// <param name="p_arg42">Cuadragésimo segundo argumento.</param>
		/// <param name="p_arg43">Cuadragésimo tercer argumento.</param>
		/// <param name="p_arg44">Cuadragésimo cuarto argumento.</param>
		/// <param name="p_arg45">Cuadragésimo quinto argumento.</param>
		/// <param name="p_arg46">Cuadragésimo sexto argumento.</param>
		/// <param name="p_arg47">Cuadragésimo séptimo argumento.</param>
		/// <param name="p_arg48">Cuadragésimo octavo argumento.</param>
		/// <param name="p_arg49">Cuadragésimo noveno argumento.</param>
		/// <param name="p_arg50">Quincuagésimo argumento.</param>
		/// <param name="p_arg51">Quincuagésimo primer argumento.</param>
		/// <param name="p_arg52">Quincuagésimo segundo argumento.</param>
		/// <param name="p_arg53">Quincuagésimo tercer argumento.</param>
		/// <param name="p_arg54">Quincuagésimo cuarto argumento.</param>
		/// <param name="p_arg55">Quincuagésimo quinto argumento.</param>
		/// <param name="p_arg56">Quincuagésimo sexto argumento.</param>
		/// <param name="p_arg57">Quincuagésimo séptimo argumento.</param>
		/// <param name="p_arg58">Quincuagésimo octavo argumento.</param>
		/// <param name="p_arg59">Quincuagésimo noveno argumento.</param>
		/// <param name="p_arg60">Sexagésimo argumento.</param>
		/// <param name="p_arg61">Sexagésimo primer argumento.</param>
		/// <param name="p_arg62">Sexagésimo segundo argumento.</param>
		/// <param name="p_arg63">Sexagésimo tercer argumento.</param>
		/// <param name="p_arg64">Sexagésimo cuarto argumento.</param>
		/// <param name="p_arg65">Sexagésimo quinto argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8, TArg9, TArg10,
			TArg11, TArg12, TArg13, TArg14, TArg15, TArg16, TArg17, TArg18, TArg19, TArg20,
			TArg21, TArg22, TArg23, TArg24, TArg25, TArg26, TArg27, TArg28, TArg29, TArg30,
			TArg31, TArg32, TArg33, TArg34, TArg35, TArg36, TArg37, TArg38, TArg39, TArg40,
			TArg41, TArg42, TArg43, TArg44, TArg45, TArg46, TArg47, TArg48, TArg49, TArg50,
			TArg51, TArg52, TArg53, TArg54, TArg55, TArg56, TArg57, TArg58, TArg59, TArg60,
			TArg61, TArg62, TArg63, TArg64, TArg65,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8, TArg9 p_arg9, TArg10 p_arg10,
			TArg11 p_arg11, TArg12 p_arg12, TArg13 p_arg13, TArg14 p_arg14, TArg15 p_arg15, TArg16 p_arg16, TArg17 p_arg17, TArg18 p_arg18, TArg19 p_arg19, TArg20 p_arg20,
			TArg21 p_arg21, TArg22 p_arg22, TArg23 p_arg23, TArg24 p_arg24, TArg25 p_arg25, TArg26 p_arg26, TArg27 p_arg27, TArg28 p_arg28, TArg29 p_arg29, TArg30 p_arg30,
			TArg31 p_arg31, TArg32 p_arg32, TArg33 p_arg33, TArg34 p_arg34, TArg35 p_arg35, TArg36 p_arg36, TArg37 p_arg37, TArg38 p_arg38, TArg39 p_arg39, TArg40 p_arg40,
			TArg41 p_arg41, TArg42 p_arg42, TArg43 p_arg43, TArg44 p_arg44, TArg45 p_arg45, TArg46 p_arg46, TArg47 p_arg47, TArg48 p_arg48, TArg49 p_arg49, TArg50 p_arg50,
			TArg51 p_arg51, TArg52 p_arg52, TArg53 p_arg53, TArg54 p_arg54, TArg55 p_arg55, TArg56 p_arg56, TArg57 p_arg57, TArg58 p_arg58, TArg59 p_arg59, TArg60 p_arg60,
			TArg61 p_arg61, TArg62 p_arg62, TArg63 p_arg63, TArg64 p_arg64, TArg65 p_arg65
			);

		/// <summary>
		/// Función de 6 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6
			);

		/// <summary>
		/// Función de 7 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <param name="p_arg7">Séptimo argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7
			);

		/// <summary>
		/// Función de 8 argumentos.
		/// </summary>
		/// <param name="p_arg1">Primer argumento.</param>
		/// <param name="p_arg2">Segundo argumento.</param>
		/// <param name="p_arg3">Tercer argumento.</param>
		/// <param name="p_arg4">Cuarto argumento.</param>
		/// <param name="p_arg5">Quinto argumento.</param>
		/// <param name="p_arg6">Sexto argumento.</param>
		/// <param name="p_arg7">Séptimo argumento.</param>
		/// <param name="p_arg8">Octavo argumento.</param>
		/// <returns>Resultado de la función.</returns>
		public delegate TResultado _Func<
			TArg1, TArg2, TArg3, TArg4, TArg5, TArg6, TArg7, TArg8,
			TResultado>(
			TArg1 p_arg1, TArg2 p_arg2, TArg3 p_arg3, TArg4 p_arg4, TArg5 p_arg5, TArg6 p_arg6, TArg7 p_arg7, TArg8 p_arg8
			);
	}
}
