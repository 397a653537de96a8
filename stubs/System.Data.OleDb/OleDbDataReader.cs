// Sustituto de System.Data.OleDb.OleDbDataReader fuera de Windows: lee las filas de PostgreSQL y, como el
// proveedor OLE DB para Oracle, devuelve las fechas como DateTime (Npgsql da DateOnly para las de tipo date).
using Npgsql;

namespace System.Data.OleDb
{
	public sealed class OleDbDataReader : IDataReader
	{
		private readonly NpgsqlDataReader lector;

		internal OleDbDataReader(NpgsqlDataReader p_lector)
		{
			lector = p_lector;
		}

		public object this[int i] { get { return GetValue(i); } }

		public object this[string p_nombre] { get { return GetValue(GetOrdinal(p_nombre)); } }

		public object GetValue(int i)
		{
			var v_valor = lector.GetValue(i);
			return v_valor is DateOnly ? lector.GetFieldValue<DateTime>(i) : v_valor;
		}

		public int GetValues(object[] p_valores)
		{
			var v_cuantos = Math.Min(p_valores.Length, FieldCount);
			for (var i = 0; i < v_cuantos; i++)
				p_valores[i] = GetValue(i);
			return v_cuantos;
		}

		public Type GetFieldType(int i)
		{
			var v_tipo = lector.GetFieldType(i);
			return v_tipo == typeof(DateOnly) ? typeof(DateTime) : v_tipo;
		}

		public int Depth { get { return lector.Depth; } }
		public bool IsClosed { get { return lector.IsClosed; } }
		public int RecordsAffected { get { return lector.RecordsAffected; } }
		public int FieldCount { get { return lector.FieldCount; } }
		public void Close() { lector.Close(); }
		public void Dispose() { lector.Dispose(); }
		public DataTable GetSchemaTable() { return lector.GetSchemaTable(); }
		public bool NextResult() { return lector.NextResult(); }
		public bool Read() { return lector.Read(); }
		public bool GetBoolean(int i) { return lector.GetBoolean(i); }
		public byte GetByte(int i) { return lector.GetByte(i); }
		public long GetBytes(int i, long p_desde, byte[] p_destino, int p_inicio, int p_cuantos) { return lector.GetBytes(i, p_desde, p_destino, p_inicio, p_cuantos); }
		public char GetChar(int i) { return lector.GetChar(i); }
		public long GetChars(int i, long p_desde, char[] p_destino, int p_inicio, int p_cuantos) { return lector.GetChars(i, p_desde, p_destino, p_inicio, p_cuantos); }
		public IDataReader GetData(int i) { return lector.GetData(i); }
		public string GetDataTypeName(int i) { return lector.GetDataTypeName(i); }
		public DateTime GetDateTime(int i) { return lector.GetDateTime(i); }
		public decimal GetDecimal(int i) { return lector.GetDecimal(i); }
		public double GetDouble(int i) { return lector.GetDouble(i); }
		public float GetFloat(int i) { return lector.GetFloat(i); }
		public Guid GetGuid(int i) { return lector.GetGuid(i); }
		public short GetInt16(int i) { return lector.GetInt16(i); }
		public int GetInt32(int i) { return lector.GetInt32(i); }
		public long GetInt64(int i) { return lector.GetInt64(i); }
		public string GetName(int i) { return lector.GetName(i); }
		public int GetOrdinal(string p_nombre) { return lector.GetOrdinal(p_nombre); }
		public string GetString(int i) { return lector.GetString(i); }
		public bool IsDBNull(int i) { return lector.IsDBNull(i); }
	}
}
