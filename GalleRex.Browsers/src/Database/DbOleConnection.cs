/*
 * Opens a Jet OLE DB connection to an existing database file in the constructor and keeps it open;
 * every query, command and schema call runs on that one connection. Each constructor checks that
 * the file exists before touching OLE DB and throws DatabaseNotFoundException carrying the path if
 * it does not. Adapters and commands are handed back to the caller unexecuted, while
 * ExecuteNonQuery and ExecuteCommand run their statement immediately and return the affected row
 * count.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Data;

namespace GalleRex.Browsers.Database
{
	public class DbOleConnection
	{
		/// <summary>
		/// The password variant takes the path as {0} and the password as {1}.
		/// </summary>
		private const string DB_CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0};"+
													"Jet OLEDB:Database Password={1}";
		private const string DB_CONNECTION_STRING_NO_PWD = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source={0}";

		private OleDbConnection _connection;
		private string _dbPath = String.Empty;
		private string _connString = String.Empty;

		public DbOleConnection(string dbPath)
		{
			// The check comes first so that a missing file raises DatabaseNotFoundException with
			// the path, not an OLE DB open error.
			if ( false == File.Exists(dbPath) ) {
				throw new DatabaseNotFoundException(dbPath);
			}
			_dbPath = dbPath;
			_connString = String.Format(DB_CONNECTION_STRING_NO_PWD, dbPath);
			_connection = new OleDbConnection(_connString);
			// The connection stays open after construction, and every other method uses it as it
			// is.
			_connection.Open();
		}

		public DbOleConnection(string dbPath, string password)
		{
			if ( false == File.Exists(dbPath) ) {
				throw new DatabaseNotFoundException(dbPath);
			}
			_dbPath = dbPath;
			_connString = String.Format(DB_CONNECTION_STRING, dbPath, password);
			_connection = new OleDbConnection(_connString);
			_connection.Open();
		}

		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			return _connection.GetOleDbSchemaTable(schema, restrictions);
		}

		public DataTable GetSchema(string collectionName, string[] restrictionValues)
		{
			return _connection.GetSchema(collectionName, restrictionValues);
		}

		public OleDbDataAdapter PerformOleDBQuery(string dbQuery)
		{
			// The adapter is not filled here; the query runs only when the caller calls Fill on
			// it.
			return new OleDbDataAdapter(dbQuery, _connection);
		}

		/// <summary>
		/// Esegue la query di comando specificato. 
		/// </summary>
		/// <param name="dbQuery">La query</param>
		public int ExecuteNonQuery(string dbQuery)
		{
			OleDbCommand command = new OleDbCommand(dbQuery, _connection);
			return command.ExecuteNonQuery();
		}

		public int ExecuteCommand(string commandQuery, params OleDbParameter[] parameters)
		{
			OleDbCommand cmd = new OleDbCommand(commandQuery, _connection);
			// Parameters are added in array order, and OLE DB binds positional placeholders by
			// that order, not by name.
			for ( int i = 0; i < parameters.Length; ++i ) {
				cmd.Parameters.Add(parameters[i]);
			}
			return cmd.ExecuteNonQuery();
		}

		public OleDbCommand CreateCommand(string query)
		{
			return new OleDbCommand(query, _connection);
		}

		public OleDbCommand RecoverLastId()
		{
			// @@Identity gives the last identity value generated on this connection, so the
			// command must run after the insert on this same connection.
			return new OleDbCommand("Select @@Identity", _connection);
		}
	}

	#region DatabaseNotFoundException

	[Serializable]
	public class DatabaseNotFoundException : Exception
	{
		private string _dbPath;

		public DatabaseNotFoundException(string dbPath)
			:base()
		{
			_dbPath = dbPath;
		}

		/// <summary>
		/// The serialization constructor does not set _dbPath, so DatabasePath is null on a
		/// deserialized instance.
		/// </summary>
		protected DatabaseNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			:base(info, context)
		{
		}

		public string DatabasePath
		{
			get { return _dbPath; }
		}
	}

	#endregion
}
