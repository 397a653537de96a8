// Sustituto de System.Data.OleDb.OleDbConnection fuera de Windows: hace de proveedor OLE DB para Oracle
// (MSDAORA, OraOLEDB) sobre PostgreSQL. "Provider=" se guarda tal cual; el resto de la cadena va a Npgsql.
using System.Data.Common;
using Npgsql;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDbConnection
	{
		internal readonly NpgsqlConnection conexion;
		private string cadena;

		static OleDbConnection()
		{
			// SELECT * FROM f(...) para CommandType.StoredProcedure, y los parámetros de salida rellenos
			AppContext.SetSwitch("Npgsql.EnableStoredProcedureCompatMode", true);
		}

		public OleDbConnection(string p_cadena)
		{
			conexion = new NpgsqlConnection();
			ConnectionString = p_cadena;
		}

		public string Provider { get; private set; }

		public string ConnectionString
		{
			get { return cadena; }
			set
			{
				var v_partes = new DbConnectionStringBuilder { ConnectionString = value };
				object v_proveedor;
				Provider = v_partes.TryGetValue("Provider", out v_proveedor) ? (string) v_proveedor : "";
				v_partes.Remove("Provider");
				conexion.ConnectionString = v_partes.ConnectionString;
				cadena = value;
			}
		}

		public int ConnectionTimeout { get { return conexion.ConnectionTimeout; } }

		public string Database { get { return conexion.Database; } }

		public ConnectionState State { get { return conexion.State; } }

		public void Open() { conexion.Open(); }

		public void Close() { conexion.Close(); }

		public void ChangeDatabase(string p_base) { conexion.ChangeDatabase(p_base); }

		public IDbTransaction BeginTransaction() { return new OleDbTransaction(this, conexion.BeginTransaction()); }

		public IDbTransaction BeginTransaction(IsolationLevel p_nivel) { return new OleDbTransaction(this, conexion.BeginTransaction(p_nivel)); }

		public IDbCommand CreateCommand() { return new OleDbCommand { Connection = this }; }

		public void Dispose() { conexion.Dispose(); }
	}
}
