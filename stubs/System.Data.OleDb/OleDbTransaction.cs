// Sustituto de System.Data.OleDb.OleDbTransaction fuera de Windows: una transacción de PostgreSQL
// que lleva de vuelta a su OleDbConnection.
using Npgsql;

namespace System.Data.OleDb
{
	public sealed class OleDbTransaction : IDbTransaction
	{
		internal readonly NpgsqlTransaction transaccion;
		private readonly OleDbConnection conexion;

		internal OleDbTransaction(OleDbConnection p_conexion, NpgsqlTransaction p_transaccion)
		{
			conexion = p_conexion;
			transaccion = p_transaccion;
		}

		public IDbConnection Connection { get { return conexion; } }

		public IsolationLevel IsolationLevel { get { return transaccion.IsolationLevel; } }

		public void Commit() { transaccion.Commit(); }

		public void Rollback() { transaccion.Rollback(); }

		public void Dispose() { transaccion.Dispose(); }
	}
}
