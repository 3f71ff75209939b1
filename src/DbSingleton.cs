using System.Windows.Forms;
using MySql.Data.MySqlClient;
using System.Data;

namespace myVideoDB
{
	/// <summary>
	/// Data base singleton for database connection handling.
	/// </summary>
	public sealed class DbSingleton
	{
		private MySqlConnection dbConn = null;
		
		private static DbSingleton instance = null;
		/// <summary>
		/// padlock guards only the creation of the instance. usageLock is the lock that callers
		/// must hold around any use of the connection.
		/// </summary>
		private static readonly object padlock = new object();

		public static readonly object usageLock = new object();


		/// <summary>
		/// Private constructor prevents instantiation.
		/// </summary>
		DbSingleton() {}


		/// <summary>
		/// Gains access to the singleton.
		/// </summary>
		public static DbSingleton Instance
		{
			get
			{
				lock(padlock)
				{
					if (instance == null)
					{
						instance = new DbSingleton();
					}
					return instance;
				}
			}
		}


		/// <summary>
		/// Returns a connection to the data base.
		/// </summary>
		/// <returns>Returns a MySQLConnection.</returns>
		public MySqlConnection getConnection()
		{
			// Test if dbConn has a working connection to the data base.
			if(dbConn == null || (dbConn.State != ConnectionState.Open))
			{
				string conn_string;

				// A closed or broken connection is released before it is replaced.
				if(dbConn != null)
				{
					dbConn.Dispose();
				}

				// Test if db connection properties where specified in the settings.
				if(Properties.Settings.Default.dbHost.Length == 0 || Properties.Settings.Default.dbUser.Length == 0 || Properties.Settings.Default.dbName.Length == 0)
				{
					MessageBox.Show("Using default connection parameters");

					conn_string = "server=db.example; user id=test; password=DB_PASSWORD; database=myvideodb";

					dbConn = new MySqlConnection(conn_string);

					// Open throws when the server cannot be reached; nothing here catches it, so
					// the caller gets the exception.
					dbConn.Open();
				}
				else
				{
					conn_string = "server=" + Properties.Settings.Default.dbHost +
					              "; user id=" + Properties.Settings.Default.dbUser +
					              "; password=" + Properties.Settings.Default.dbPass +
					              "; database=" + Properties.Settings.Default.dbName;

					dbConn = new MySqlConnection(conn_string);

					dbConn.Open();	
				}
			}

			return dbConn;
		}
	}
}
