// Sustituto de System.Data.OleDb.OleDbCommand fuera de Windows: un comando de PostgreSQL. Como los proveedores
// OLE DB para Oracle, ExecuteNonQuery de un procedimiento rellena el parámetro ParameterDirection.ReturnValue
// con el resultado de la función, que Npgsql deja vacío.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Npgsql;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : IDbCommand
	{
		private readonly NpgsqlCommand comando = new NpgsqlCommand();
		private OleDbConnection conexion;
		private OleDbTransaction transaccion;

		public IDbConnection Connection
		{
			get { return conexion; }
			set
			{
				conexion = (OleDbConnection) value;
				comando.Connection = conexion == null ? null : conexion.conexion;
			}
		}

		public IDbTransaction Transaction
		{
			get { return transaccion; }
			set
			{
				transaccion = (OleDbTransaction) value;
				comando.Transaction = transaccion == null ? null : transaccion.transaccion;
			}
		}

		public string CommandText { get { return comando.CommandText; } set { comando.CommandText = value; } }

		public int CommandTimeout { get { return comando.CommandTimeout; } set { comando.CommandTimeout = value; } }

		public CommandType CommandType { get { return comando.CommandType; } set { comando.CommandType = value; } }

		public UpdateRowSource UpdatedRowSource { get { return comando.UpdatedRowSource; } set { comando.UpdatedRowSource = value; } }

		public IDataParameterCollection Parameters { get { return comando.Parameters; } }

		public IDbDataParameter CreateParameter() { return comando.CreateParameter(); }

		public void Prepare() { comando.Prepare(); }

		public void Cancel() { comando.Cancel(); }

		public IDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

		public IDataReader ExecuteReader(CommandBehavior p_comportamiento) { ConvertirValores(); return new OleDbDataReader(comando.ExecuteReader(p_comportamiento)); }

		public object ExecuteScalar() { ConvertirValores(); return comando.ExecuteScalar(); }

		public int ExecuteNonQuery()
		{
			ConvertirValores();
			var v_resultado = comando.Parameters.FirstOrDefault(p => p.Direction == ParameterDirection.ReturnValue);
			if (CommandType != CommandType.StoredProcedure || v_resultado == null)
				return comando.ExecuteNonQuery();
			v_resultado.Value = comando.ExecuteScalar();
			return -1;
		}

		public void Dispose() { comando.Dispose(); }

		// Los tipos sin signo, que PostgreSQL no tiene: el tipo del valor y el tipo con signo más ancho que lo recibe.
		private static readonly Dictionary<DbType, Tuple<Type, Type, DbType>> sinSigno = new Dictionary<DbType, Tuple<Type, Type, DbType>>
		{
			{ DbType.UInt16, Tuple.Create(typeof(ushort), typeof(int), DbType.Int32) },
			{ DbType.UInt32, Tuple.Create(typeof(uint), typeof(long), DbType.Int64) },
			{ DbType.UInt64, Tuple.Create(typeof(ulong), typeof(decimal), DbType.Decimal) }
		};

		// El literal de fecha de la biblioteca: el to_date de Oracle conserva la hora, el de PostgreSQL no.
		private static readonly Regex literalFecha = new Regex(@"to_date\(('[^']*'), 'dd/mm/yyyy hh24:mi:ss'\)");

		// Como el proveedor OLE DB, convierte el valor al DbType del parámetro: los decimal van como Double,
		// DbType.DateTime es un DATE de Oracle, sin zona horaria, y un valor sin signo que no cabe en su tipo
		// da OverflowException.
		private void ConvertirValores()
		{
			if (CommandType == CommandType.Text)
				CommandText = literalFecha.Replace(CommandText, "to_timestamp($1, 'dd/mm/yyyy hh24:mi:ss')::timestamp");
			Tuple<Type, Type, DbType> v_tipos;
			foreach (NpgsqlParameter v_parametro in comando.Parameters)
				if (v_parametro.DbType == DbType.Double && v_parametro.Value is decimal)
					v_parametro.Value = Convert.ToDouble(v_parametro.Value);
				else if (v_parametro.DbType == DbType.DateTime)
					v_parametro.DbType = DbType.DateTime2;
				else if (sinSigno.TryGetValue(v_parametro.DbType, out v_tipos))
				{
					if (v_parametro.Value != null && v_parametro.Value != DBNull.Value)
						v_parametro.Value = Convert.ChangeType(Convert.ChangeType(v_parametro.Value, v_tipos.Item1), v_tipos.Item2);
					v_parametro.DbType = v_tipos.Item3;
				}
		}
	}
}
